/*
 * Shows a daily task list and a rotating activity banner. show registers dispatcher listeners for
 * the task-list, activity-list and CDKey events, starts a loading indicator, and sends requests
 * 12001 and 80001. The task reply rebuilds the grid rows in ShowMissionReward, and the activity
 * reply starts the banner rotation in ShowActivityReward. The banner rotation skips activities
 * that have no table row or no known pop-up, and clicking the banner opens the current activity's
 * pop-up. OnClosed removes all three listeners and hides the panel.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Mission;
using Activity;

public class DailyGiftPanel : KUIContent
{
    /// <summary>
    /// Event name for the task-list reply, also used as the loading-indicator key, so StartLoading
    /// and EndLoading must use this same string.
    /// </summary>
    public static string MissionUpdata = "DailyGiftPanel.MissionUpdata";

    /// <summary>
    /// Event name on which ShowActivityReward receives the activity list.
    /// </summary>
    public static string UPDATAITEM = "DailyGiftPanel.ActUpdata";

    /// <summary>
    /// Event name on which showCDKeyReward shows its mail notice; here it serves only as a
    /// dispatcher key.
    /// </summary>
    public static string CDKey = "asdfmjdslkjsadlfjsadf;lkjsadflkjs";

    /// <summary>
    /// Prefab cloned once per task row; it must carry a DailyGiftItem component.
    /// </summary>
    public GameObject missionItem;

    /// <summary>
    /// Banner sprite; its child "Label" shows the activity name, and its UIButton normal sprite is
    /// kept equal to the banner image.
    /// </summary>
    UISprite activityItem;

    UILabel loginDays;
    
    UIGrid grid;

    /// <summary>
    /// Latest list from ShowActivityReward, indexed by curShowActNum in ChangeActivityReward.
    /// </summary>
    List<OpenActivity> actList;

    /// <summary>
    /// Table row of the activity on the banner, handed to the pop-up by OpenActivityUI; null until
    /// a banner entry is shown.
    /// </summary>
    ActivityMainItemData curActData = null;

    /// <summary>
    /// Pop-up opened by OpenActivityUI; it stays ActivityMain until a banner entry is shown.
    /// </summary>
    UIManager.PopName curActUIName = UIManager.PopName.ActivityMain;

    Dictionary<int, BaseData> missionDatas;

    /// <summary>
    /// Index into actList of the entry the next ChangeActivityReward call shows; it wraps modulo
    /// the list length.
    /// </summary>
    int curShowActNum = 0;


    /// <summary>
    /// Caches children by fixed hierarchy paths; if a child is renamed, Find returns null and the
    /// GetComponent call throws.
    /// </summary>
    void Awake()
    {
        loginDays = transform.Find("Panel/LoginDay/Label").GetComponent<UILabel>();
        grid = transform.Find("Panel/middle_contant/Scroll View/Grid").GetComponent<UIGrid>();
        missionDatas = DataManager.Instance.GetAllData<MissionData>();
        activityItem = transform.Find("Panel/middle_contant/AD").GetComponent<UISprite>();

    }

    public override void show()
    {
        base.show();
        // The scroll view's panel is drawn one depth above "Panel" so the rows render over the
        // background.
        grid.transform.parent.GetComponent<UIPanel>().depth = transform.FindChild("Panel").GetComponent<UIPanel>().depth + 1;
        ModelManager.Instance.kDispatcher.AddEventListener(MissionUpdata, ShowMissionReward);
        ModelManager.Instance.kDispatcher.AddEventListener(CDKey, showCDKeyReward);

        HPMissionListC hpMCmd = new HPMissionListC();
        hpMCmd.type = 1;
        IteraterUILabel(transform);

        // The loading indicator started here is ended in ShowMissionReward once the list arrives.
        LoadingMCManager.Instance.StartLoading(MissionUpdata);
        PacketManager.getInstance().sendProto(12001, hpMCmd);
        
        //欢迎界面 活动跳转

        ModelManager.Instance.kDispatcher.AddEventListener(UPDATAITEM, ShowActivityReward);
        HPGetActivityList getAct = new HPGetActivityList();
        PacketManager.getInstance().sendProto(80001, getAct);
        
    }

    private void showCDKeyReward(KBaseEvent<string, KEventArgs> args)
    {
        NoticeManager.Instance.PushNoticeList(new List<string>() { "奖励已发送至邮箱，请查收" });
    }

    //返回任务列表信息显示
    public void ShowMissionReward(KBaseEvent<string, KEventArgs> args)
    {
        // The "as" cast yields null if the entry holds another type.
        List<HPMissionInfo> list = args.data.Get("itemlist") as List<HPMissionInfo>;
                // An empty list keeps the previous rows.
                if (list.Count <= 0)
                {
                    LoadingMCManager.Instance.EndLoading(MissionUpdata);
                    return;
                }
                ClearGrid(grid);
                // After sorting, tagged tasks come first, then higher ids before lower ones.
                list.Sort(CompareMissionInfo);
                foreach (HPMissionInfo vo in list)
                {
                    GameObject obj = NGUITools.AddChild(grid.gameObject, missionItem);
                    DailyGiftItem item = obj.GetComponent<DailyGiftItem>();
                    item.UpdataContent(vo);
                }
                // Reposition lays out the rows added above in one pass.
                grid.Reposition();
        LoadingMCManager.Instance.EndLoading(MissionUpdata);
    }

    public void ShowActivityReward(KBaseEvent<string, KEventArgs> args)
    {
        // An empty list returns early, leaving the banner and any pending Invoke as they were.
        actList = args.data.Get("list") as List<OpenActivity>;
        if (actList.Count == 0)
        {
            return;
        }
        // A new list restarts the rotation from its first entry.
        curShowActNum = 0;
        ChangeActivityReward();
    }


    /// <summary>
    /// Looks up activityId * 1000, plus stageId when the stage is above 1: activity 12 stage 3
    /// gives 12003, stage 0 or 1 gives 12000. A displayable entry is shown and the next one follows
    /// after three seconds; any other entry is skipped with a zero-delay Invoke. If no entry is
    /// displayable, the index keeps cycling through the list.
    /// </summary>
    public void ChangeActivityReward()
    {
        int findID = actList[curShowActNum].activityId * 1000;

        if (actList[curShowActNum].stageId > 1)
        {
            findID += (actList[curShowActNum].stageId);
        }

        curActData = DataManager.Instance.GetData<ActivityMainItemData>(findID);

        if (curActData != null && ActivityMainPanel.ActivityPopNames.ContainsKey(curActData.id))
        {
            activityItem.spriteName = curActData.image;
            activityItem.transform.FindChild("Label").GetComponent<UILabel>().text = DataManager.Instance.parseLanSymbol("@" + curActData.name);
            activityItem.GetComponent<UIButton>().normalSprite = activityItem.spriteName;
            curActUIName = ActivityMainPanel.ActivityPopNames[curActData.id];
            // The index advances before scheduling, so with three entries it goes 0, 1, 2, 0.
            curShowActNum = (curShowActNum + 1) % (actList.Count);
            //遍历活动列表，如果其在客户端定义活动列表中，则显示轮播
            Invoke("ChangeActivityReward", 3f);


        }
        else 
        {
            curShowActNum = (curShowActNum + 1) % (actList.Count);
            Invoke("ChangeActivityReward", 0f);
        }

    }

    /// <summary>
    /// Sends "mainPage" false and curActData to the pop-up, then closes this panel; before any
    /// banner was shown it opens ActivityMain with null data.
    /// </summary>
    public void OpenActivityUI()
    {

        Params a = new Params();
        a.Set("mainPage", false);
        a.Set("ActivityMaindata", curActData);

        GameObject maskPanel = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[curActUIName]);

        UIManager.Instance.PopUI(maskPanel, a);

        OnClosed();

    }

    /// <summary>
    /// The panel stays open, so its CDKey listener is still registered when that event fires.
    /// </summary>
    public void OpenCDkeyUI()
    {

        GameObject maskPanel = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.CDKeyUI]);
        UIManager.Instance.PopUI(maskPanel);
    }



    //未完成>已完成并可领取>已领取
    public int CompareMissionInfo(HPMissionInfo a,HPMissionInfo b)
    {
        // -1 puts a before b, so tasks with tag set sort first; ties fall back to descending id,
        // so ids 5 and 9 give 9 first.
        if (a.tag && !b.tag)
        {
            return -1;
        }
        else if (!a.tag && b.tag)
        {

            return 1;
        }
        else
        {
            if (a.id > b.id)
            {
                return -1;
            }
            else if (a.id < b.id)
            {
                return 1;
            }
            else 
            {
                return 0;
            }
        }

    }

    /// <summary>
    /// Removes the same three handlers that show added, then hides and releases the pop-up.
    /// </summary>
    public void OnClosed()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(MissionUpdata, ShowMissionReward);
        ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATAITEM, ShowActivityReward);

        ModelManager.Instance.kDispatcher.RemoveEventListener(CDKey, showCDKeyReward);
        UIManager.Instance.HidePop(gameObject, true);
    }

    /// <summary>
    /// Each child is detached before Destroy because Destroy only takes effect at frame end;
    /// without detaching, childCount would never drop and the loop would not end.
    /// </summary>
    void ClearGrid(UIGrid grid)
    {
        while (grid.transform.childCount > 0)
        {
            Transform child = grid.transform.GetChild(0);
            child.parent = null;
            Destroy(child.gameObject);
        }
    }   
}
