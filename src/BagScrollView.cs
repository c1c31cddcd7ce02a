/*
 * Lets other code request a grid re-layout by setting IsReposition. The request is served on the
 * next Update, or when the object is enabled again if it is inactive and gets no Update. Awake
 * finds the child UIGrid and logs an error when there is none.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 背包控件的滚动组件，如果是子物体隐藏的方式那update不会执行。
/// 需要重新排序在外部类中直接定义<BagScrollView>().IsReposition=true;即可。
/// </summary>
public class BagScrollView : MonoBehaviour
{
    /// <summary>
    /// 是否重新排序
    /// </summary>
    public bool IsReposition;
    /// <summary>
    /// grid组件
    /// </summary>
    public UIGrid grid;
    /// <summary>
    /// scrollView组件
    /// </summary>
    public UIScrollView scrollView;

    void Awake()
    {
        //获取字物体Grid组件
        this.grid = transform.GetComponentInChildren<UIGrid>();

        this.scrollView = transform.GetComponent<UIScrollView>();
        if (this.grid == null)
        {
            Debug.LogError("ScrollView下必须挂载Grid");
        }
    }

    void OnEnable()
    {
        if (IsReposition)
        {
            grid.Reposition();
            // Reposition lays the grid out immediately, and repositionNow makes it repeat on the
            // grid's next update. Clearing the flag means each request runs only once.
            grid.repositionNow = true;
            IsReposition = false;
        }
    }
    void Update()
    {
        if (IsReposition)
        {
            grid.Reposition();
            grid.repositionNow = true;
            IsReposition = false;
        }
    }
}
