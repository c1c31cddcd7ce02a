/*
 * Shows a waiting overlay while named requests are pending. If the overlay stays up past its
 * deadline, it is hidden and a timeout notice is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadingMCManager : MonoBehaviour
{
    /// <summary>
    /// Seconds added to DateUtil.NowSec to form the deadline.
    /// </summary>
    private const int timeout = 10;
    /// <summary>
    /// loading等待对象
    /// </summary>
    private List<string> loadingNames;
    private int endTime = 0;
    private bool isRun = false;
    public static LoadingMCManager Instance;
    private GameObject loadingMC;

    void Awake()
    {
        loadingMC = transform.Find("LoadingMC").gameObject;
        loadingNames = new List<string>();
    }
    void Update()
    {
        
        // Once the deadline passes while the overlay is shown, the overlay is hidden and the
        // localized @ReceivedTimeout text is pushed as a notice. Pending names are cleared.
        if (loadingMC.activeSelf && endTime < DateUtil.NowSec && loadingMC.activeSelf)
        {
            loadingNames.Clear();
            GameUtil.UpdateActive2Object(loadingMC, false);
            NoticeManager.Instance.pushNotice(DataManager.Instance.parseLanSymbol("@ReceivedTimeout"));
        }
    }


    /// <summary>
    /// 开始loading加载
    /// </summary>
    /// <param name="name"></param>
    public void StartLoading(string name)
    {
        // Each call restarts the ten-second deadline: a start at 100 sets 110, and a later start
        // at 105 moves it to 115.
        endTime = DateUtil.NowSec + timeout;
        if (!loadingNames.Contains(name))
        {
            loadingNames.Add(name);
        }
        if (!loadingMC.activeSelf)
        {
            //打开Loading
            GameUtil.UpdateActive2Object(loadingMC, true);
        }
    }
    public void EndLoading(string name)
    {
        if (loadingNames.Contains(name))
        {
            loadingNames.Remove(name);
        }
        if (loadingNames.Count <= 0)
        {
            EndLoading();
        }
    }
    public void EndLoading()
    {
        if (loadingMC.activeSelf)
        {
            GameUtil.UpdateActive2Object(loadingMC, false);
        }
    }

}
