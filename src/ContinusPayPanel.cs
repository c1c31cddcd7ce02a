/*
 * Shows a consecutive-recharge activity as a grid of reward rows built from the activity data
 * passed to show, then marks each row claimable or claimed once the server replies. show builds
 * the rows, registers listeners for both dispatcher events, starts a loading indicator and sends
 * the info request. ShowReward fills in the day count and remaining time, flags the rows and ends
 * loading. UpdateReward later marks one newly claimed row, and both exit paths, OpenPayUI and
 * OnClosed, remove the listeners before hiding. Rows are named "1", "2" and so on, so the handlers
 * can find them by position.
 */
using UnityEngine;
using System.Collections.Generic;

public class ContinusPayPanel : KUIContent
{
    public const string NAME = "ContinusPay";
    public const string UPDATE = "ContinuePayUpdate";
    UILabel lastTimeValue;
    UILabel payDayCount;
    UIGrid grid;
    public GameObject item;

    ActivityMainItemData data;

    int havepayday = 0;

    public ContinusPayPanel() 
    {
    }

    void Awake()
    {
        lastTimeValue = transform.Find("contents/Container/timevalue").GetComponent<UILabel>();
        payDayCount = transform.Find("contents/Container/daycount").GetComponent<UILabel>();
        grid = transform.Find("contents/Scroll View/Grid").GetComponent<UIGrid>();
        lastTimeValue.text = string.Empty;
    }   

    public override void show(Params param)
    {
        base.show();
        // data must be set before AddRewardItem runs, because AddRewardItem iterates data.items.
        data = param.Get("ActivityMaindata") as ActivityMainItemData;

        ModelManager.Instance.kDispatcher.AddEventListener(NAME, ShowReward);
        ModelManager.Instance.kDispatcher.AddEventListener(UPDATE, UpdateReward);

        AddRewardItem();
        IteraterUILabel(transform);

        // Loading ends only in ShowReward, so the indicator stays up until the server's reply
        // arrives.
        LoadingMCManager.Instance.StartLoading(NAME);
        // Puts the scroll view's panel one depth above this panel so the rows draw on top of it.
        grid.transform.parent.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;

        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_CONTINUERECHARGEC, new Activity.HPContinueRechargeInfo());
    }

    public void AddRewardItem()
    {
        // Removes earlier rows so that showing the panel again does not stack duplicate rows.
        ClearGrid(grid);

        // Row names start at 1 and follow position, so the third entry of data.items becomes child
        // "3". ShowReward and UpdateReward look rows up by these names.
        int i = 1;
        foreach (string str in data.items)
        {
            // Each entry of data.items is parsed as an ActivityRewardData id, so a non-numeric
            // entry throws here.
            ActivityRewardData activityReward = DataManager.Instance.GetData<ActivityRewardData>(int.Parse(str));
            GameObject obj = NGUITools.AddChild(grid.gameObject, item);
            obj.GetComponent<ActivityItem>().UpdateContent(activityReward, i, NAME);
            obj.name = i.ToString();
            i++;
        }
        grid.Reposition();
    }

    public void ShowReward(KBaseEvent<string, KEventArgs> args)
    {
        // havepayday is kept for UpdateReward, which scans only that many rows.
        havepayday = int.Parse( args.data.Get("day").ToString());
        int lasttime = int.Parse(args.data.Get("time").ToString());
        // list holds the reward ids that have already been claimed.
        List<int> list = args.data.Get("list") as List<int>;

        payDayCount.text = havepayday + "@Day";
        lastTimeValue.text = DateUtil.FormatDayHourAndMin(lasttime);

        // Only the first havepayday rows are touched, and never more rows than data.items
        // holds.
        for (int i = 1; i <= havepayday && i <= data.items.Length; i++)
        {
            // Example: havepayday 2, items {"10","11","12"} and list {10}: row 1 is marked
            // claimed, row 2 claimable, and row 3 is left as built.
            if (!list.Contains(int.Parse(data.items[i - 1])))
            {
                Transform trans = grid.transform.FindChild(i.ToString());
                if (trans != null)
                {
                    trans.GetComponent<ActivityItem>().SetIsCanGetReward(true);
                }
            }
            else
            {
                Transform trans = grid.transform.FindChild(i.ToString());
                if (trans != null)
                {
                    trans.GetComponent<ActivityItem>().SetIsHaveGetReward();
                }
            }
        }

        ReplaceUILabel(payDayCount.transform);

        LoadingMCManager.Instance.EndLoading(NAME);
    }

    public void UpdateReward(KBaseEvent<string, KEventArgs> args)
    {
        int lasttime = int.Parse(args.data.Get("time").ToString());
        int gotID = int.Parse(args.data.Get("gotid").ToString());

        lastTimeValue.text = DateUtil.FormatDayHourAndMin(lasttime);

        // Only rows up to havepayday are searched, so a gotID outside that range marks nothing.
        // Before ShowReward has run, havepayday is 0 and the loop does nothing.
        for (int i = 1; i <= havepayday; i++)
        {
            Transform trans = grid.transform.FindChild(i.ToString());
            // Matches on the reward data id held by the row, not on the row's name.
            if (trans != null && trans.GetComponent<ActivityItem>().data.id == gotID)
            {
                trans.GetComponent<ActivityItem>().SetIsHaveGetReward();
            }
        }
    }

    public void OpenPayUI()
    {
        // Listeners are removed before hiding so that no handler stays registered after this panel
        // is gone.
        ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, ShowReward);
        ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATE, UpdateReward);
        UIManager.Instance.HidePop(this.gameObject, true);
  
        // Opens the recharge view in place of this panel.
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RechargeView], false);
        UIManager.Instance.PopUI(go, null);
    }

    public void OnClosed()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, ShowReward);
        ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATE, UpdateReward);
        UIManager.Instance.HidePop(this.gameObject, true);

        // Returns to the activity main popup.
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
        UIManager.Instance.PopUI(go, null); 
    }

    void ClearGrid(UIGrid grid)
    {
        while (grid.transform.childCount > 0)
        {
            Transform t = grid.transform.GetChild(0);
            // Destroy only takes effect at the end of the frame, so detaching first is what lowers
            // childCount. Without it, the loop would keep reading the same child forever.
            t.parent = null;
            GameObject.Destroy(t.gameObject);
        }
    }
}
