/*
 * Shows short text notices as a stack of labels. A push drops any batch still playing and queues
 * the new strings. While playing, Update turns the next queued string into a label every fourth
 * frame and restacks the shown ones, then destroys them all once the queue is empty and lostTime
 * has passed since the last spawn. Init must run before any push, since it creates the lists and
 * the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Reward;

public class NoticeManager : MonoBehaviour
{
    private long intervalTime = 100;
    /// <summary>
    /// Wait, counted in DateUtil.NowMllSec units, from the last label spawned until the whole batch
    /// is cleared.
    /// </summary>
    private long lostTime = 4000;
    private float offY = 100;
    private float hight = 30;
    private int moveNum = 4;
    private GameObject noticePanel;
    private GameObject noticePrefab;
    private List<UILabel> showList;
    private List<string> cacheList;
    private long endDate;
    private long nextDate;
    private int noticeNum;
    private int playNum;
    private bool IsPlay = false;

    public static NoticeManager Instance;

    private GameObject scriptTip;
    private List<string> simpleNotice;

    public NoticeManager() { }

    private static NoticeManager instance = null;

    /// <summary>
    /// An existing NoticePanel child is reused; otherwise one is built on this object's layer with
    /// a UIPanel at depth 4 and sorting order 10.
    /// </summary>
    public void Init() {
        showList = new List<UILabel>();
        cacheList = new List<string>();
        noticePrefab = AssetManager.GetInstances().GetAsset<GameObject>("UI/Notice/TempNotice");
        scriptTip = AssetManager.GetInstances().GetAsset<GameObject>("UI/Notice/ScriptTips");
        Transform par = this.transform.Find("NoticePanel");
        if (par == null)
        {
            GameObject gObj =  new GameObject();
            gObj.name = "NoticePanel";
            gObj.transform.parent = this.transform;
            gObj.layer = this.gameObject.layer;
            par = gObj.transform;
            UIPanel panel = gObj.AddComponent<UIPanel>();
            panel.depth = 4;
            panel.sortingOrder=10;
            gObj.transform.localScale = new Vector3(1, 1, 1);
        }
        noticePanel = par.gameObject;
    }

    private int interval;
    public void pushNotice(string notice)
    {
       
        simpleNotice = new List<string>();
        simpleNotice.Add(notice);
        PushNoticeList(simpleNotice);
    }

    public void PushNoticeList(List<string> list)
    {
        // A new push replaces rather than appends: labels on screen and strings still queued are
        // dropped.
        if (IsPlay)
        {
            DestroyNotices();
        }
        noticeNum = list.Count;
        if (noticeNum == 0) {
            return;
        }
        cacheList.AddRange(list);
        IsPlay = true;
    }
    /// <summary>
    /// 推送获取物品的消息
    /// </summary>
    /// <param name="rewardItem">奖励物品</param>
    public void pushNotice(RewardItem rewardItem)
    {
        string notice = DataManager.Instance.parseLanSymbol("@GetRewardMSG") + GameItem.getItemName(rewardItem.itemType, rewardItem.itemId) + " * " + rewardItem.itemCount;
        pushNotice(notice);
    }
    private void DestroyNotices()
    {
        if (IsPlay)
        {
            foreach (UILabel label in showList)
            {
                label.transform.parent = null;
                GameObject.Destroy(label.gameObject);
            }
            showList.Clear();
            cacheList.Clear();
            playNum = 0;
            nextDate = 0;
            IsPlay = false;
        }
    }


    void Update()
    {
        if (IsPlay)
        {
             long nowData = DateUtil.NowMllSec;

            if (cacheList.Count > 0)
            {
                // The counter runs 1, 2, 3, 4 and spawns on 4, resetting to 0, so one label
                // appears per four frames; it is not reset when a batch is cleared.
                interval++;
                if (interval%4==0)
                {
                    interval = 0;
                    GameObject itemObj = NGUITools.AddChild(noticePanel, noticePrefab);
                    UILabel label = itemObj.GetComponent<UILabel>();

                    showList.Add(label);
                    playNum++;

                    UpdatePosition();

                    label.text = cacheList[0];
                    cacheList.RemoveAt(0);

                    // Each spawn pushes endDate forward, so clearing waits lostTime after the last
                    // label, not the first.
                    endDate = nowData + lostTime;
                    nextDate = nowData + intervalTime;
                }
                   
            }
            else if (nowData >= endDate && cacheList.Count == 0)
            {
                DestroyNotices();
            }
        }
    }
    private void UpdatePosition()
    {
        float startY = 0;
        if (showList.Count <= moveNum)
        {
            startY = offY;
        }
        else
        {
            // Example: up to four labels start at y 100; six labels give (6-4)/2*30+100 = 130,
            // placing them at 130, 100, 70, 40, 10 and -20, oldest on top.
            startY = ((showList.Count - moveNum) / 2.0f) * hight + offY;
        }

        UILabel label = null;
        for (int i = 0; i < showList.Count; i++)
        {
            label = showList[i];
            label.transform.localPosition = new Vector3(0, startY - i * hight, 0);
        }
    }
}
