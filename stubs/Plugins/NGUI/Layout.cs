// Stand-in for NGUI's layout and scrolling components: UIGrid, UITable, UIScrollView, UIDragScrollView, UIProgressBar, UISlider.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow;
    public Comparison<Transform> onCustomSort;

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        Transform t = transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            if (child.gameObject.activeSelf) list.Add(child);
        }
        if (onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }

    public bool RemoveChild(Transform t)
    {
        if (t == null || t.parent != transform) return false;
        t.parent = null;
        Reposition();
        return true;
    }

    public void Reposition()
    {
        repositionNow = false;
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; ++i)
        {
            int line = maxPerLine > 0 ? i / maxPerLine : 0;
            int pos = maxPerLine > 0 ? i % maxPerLine : i;
            list[i].localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * pos, -cellHeight * line, 0f)
                : new Vector3(cellWidth * line, -cellHeight * pos, 0f);
        }
    }

    void Start() { Reposition(); }

    void Update()
    {
        if (repositionNow) Reposition();
    }
}

public class UITable : MonoBehaviour
{
    public Vector2 padding = Vector2.zero;

    /// <summary>
    /// Stacks active children in one column by each child's own UIWidget height; NGUI's UITable
    /// measures each child's full widget bounds and supports columns.
    /// </summary>
    public void Reposition()
    {
        float y = 0f;
        Transform t = transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform child = t.GetChild(i);
            if (!child.gameObject.activeSelf) continue;
            child.localPosition = new Vector3(padding.x, y - padding.y, 0f);
            UIWidget w = child.GetComponent<UIWidget>();
            y -= (w != null ? w.height : 0) + padding.y * 2f;
        }
    }

    void Start() { Reposition(); }
}

public class UIScrollView : MonoBehaviour
{
    public UIProgressBar verticalScrollBar;

    /// <summary>
    /// True whenever there is a child; NGUI compares the content bounds with the panel's clip
    /// region.
    /// </summary>
    public bool shouldMove { get { return transform.childCount > 0; } }

    public void ResetPosition()
    {
        if (verticalScrollBar != null) verticalScrollBar.value = 0f;
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

public class UIProgressBar : MonoBehaviour
{
    [SerializeField] float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}

public class UISlider : UIProgressBar
{
}
