/*
 * A spinning-wheel lottery popup. show fills the wheel's prize slots from the first reward id in
 * the activity data, registers three dispatcher events and requests the wheel info. refreshInfo
 * fills in time left, today's recharge, spin counts and credits, and starts a countdown. A spin
 * click sends a request and disables its button. Lottery_Draw_Callback then sets the spin length,
 * and Update turns the arrow each frame until that count reaches zero, re-enables the button and
 * shows the rewards. hide removes all three listeners.
 */
using UnityEngine;
using System.Collections.Generic;
using Reward;
using Activity;

public class CrazyTurntable : BaseUIContent
{

    public const string CRAZY_TURN_REFRESH = "CRAZY_TURN_REFRESH";
    public const string LOTTERY_DRAW = "LOTTERY_DRAW";
    public const string REFRESH_CREDITS = "REFRESH_CREDITS";
    public Transform arrow;
    int selectangle = 7;
    int lastSelectIndex;
    int rewardIndex;
    public UILabel timeLeft;
    public UILabel recharge;
    public UILabel left_total;
    public UILabel counts;
    public UILabel currentCredits;
    public GameObject rubTenBtn;
    public GameObject rubOneBtn;
    bool isRunTen;
    ActivityMainItemData data;

    public Transform[] rewardPostion;

    int timeLeft_int;

    public CrazyTurntable()
    {
        
    }

    int runCount;
    int runAngle;

    List<RewardItem> rewardsList;
    bool isRewardReturn = false;
    Params tmpParam;
    int currentCredits_int;
    int count_int;

    public override void show(Params param)
    {
        // Kept so the credits shop receives the same params, including the activity data, with
        // current credits added.
        tmpParam = param;
        base.show(param);
        data = param.Get("ActivityMaindata") as ActivityMainItemData;
        setRewardsInfo(data);

        ModelManager.Instance.kDispatcher.AddEventListener(CRAZY_TURN_REFRESH, refreshInfo);
        ModelManager.Instance.kDispatcher.AddEventListener(LOTTERY_DRAW, Lottery_Draw_Callback);
        ModelManager.Instance.kDispatcher.AddEventListener(REFRESH_CREDITS, Refresh_Credits_Callback);


        LoadingMCManager.Instance.StartLoading("ActivityMainPanel");
        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_CRAZY_TURN_INFO, null);


    }

    //设置大转盘上的所有展示物品
    private void setRewardsInfo(ActivityMainItemData _Data)
    {
        int i = 0;
        // Only the first entry of items feeds the wheel; CreditsShop reads the second.
        int id = int.Parse(_Data.items[0]);
        ActivityRewardData activityReward = DataManager.Instance.GetData<ActivityRewardData>(id);
        Item.ItemInfo iteminfo;
        foreach (GameItem item in activityReward.rewards)
        {
            iteminfo = new Item.ItemInfo();
            iteminfo.id = 99999;
            iteminfo.itemId = item.itemId;
            iteminfo.count = item.itemCount;
            // Slots are filled in reward order, so rewardPostion needs at least as many entries as
            // the reward list.
            rewardPostion[i].GetComponent<ActivityRewardItem>().InitItem(iteminfo, item.itemType);

            rewardPostion[i].name = item.itemId.ToString();
            i++;

        }
    }


    private void refreshInfo(KBaseEvent<string, KEventArgs> args)
    {
        // Stops any earlier countdown so that a repeated refresh never runs two timers at once.
        CancelInvoke("UpdateTimer");
        LoadingMCManager.Instance.EndLoading("ActivityMainPanel");

        Activity.CrazyTurntableInfo info = (Activity.CrazyTurntableInfo)args.data.Get("info");

        timeLeft_int = info.leftTime;
        if (timeLeft_int > 0)
        {
            if (!IsInvoking("UpdateTimer"))
            {
                // Ticks immediately and then every 20 seconds; UpdateTimer subtracts 20 on each
                // tick to match.
                InvokeRepeating("UpdateTimer", 0, 20);
            }
        }
        else
        {
            timeLeft.text = "抽奖活动已经结束";
        }
        // Integer division, so 125 is shown as 12.
        recharge.text = (info.todayRachargeNum / 10).ToString();

        // Shows spins used against a fixed total of 100.
        left_total.text = info.hasTurnTimes.ToString() + "/" + 100;

        count_int = info.leftTurnTimes;
        counts.text = info.leftTurnTimes.ToString();

        currentCredits_int = info.leftIntegration;
        currentCredits.text = currentCredits_int.ToString();

    }

    void Update()
    {
        // Runs only once a draw reply has set runCount and isRewardReturn.
        if (runCount > 0 && isRewardReturn)
        {
            // Each frame the arrow turns clockwise by runCount degrees, so the spin slows down as
            // runCount falls.
            runAngle = runCount;
            selectangle += runAngle;
            arrow.Rotate(0, 0, -runAngle);
            // selectangle counts degrees since the last step. Each time it reaches 52 it loses 45
            // and runCount drops by one. Example: from 7 with runCount 59, one frame brings it to
            // 66, which becomes 21 with runCount 58.
            if (selectangle >= 52)
            {
                runCount--;
                selectangle -= 45;
                if (runCount == 0)
                {
                    // Reset to its starting value for the next spin.
                    selectangle = 7;
                    if (isRunTen)
                    {
                        rubTenBtn.GetComponent<BoxCollider>().enabled = true;


                        // A ten-spin opens the rewards window, while a single spin only pushes a
                        // notice with the first reward's name and count.
                        ShowRewardWindows(rewardsList);

                    }
                    else
                    {
                        rubOneBtn.GetComponent<BoxCollider>().enabled = true;
                        NoticeManager.Instance.pushNotice(GameItem.getItemName(rewardsList[0].itemType, rewardsList[0].itemId) + "*" + rewardsList[0].itemCount.ToString());
                    }
                }
            }
        }

    }

    //显示获得奖励的物品列表
    public void ShowRewardWindows(List<RewardItem> _RewardsList)
    {

        Params param = new Params();

        param.Set("showItems", _RewardsList);

        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RewardsWindow], false);
        UIManager.Instance.PopUI(go, param);
    }

    private void Refresh_Credits_Callback(KBaseEvent<string, KEventArgs> args)
    {
        CrazyTurnExchangeRet info = args.data.Get("info") as CrazyTurnExchangeRet;
        currentCredits_int = info.leftIntegration;
        currentCredits.text = currentCredits_int.ToString();
    }
    private void Lottery_Draw_Callback(KBaseEvent<string, KEventArgs> args)
    {
        Activity.CrazyTurnGetRet info = (Activity.CrazyTurnGetRet)args.data.Get("info");
        // droppoint is 1-based, while rewardIndex is 0-based.
        rewardIndex = info.droppoint - 1;
        rewardsList = info.showItems.showItems;

        // The spin length depends on where the previous draw stopped. Example: lastSelectIndex 2
        // and rewardIndex 5 give 45 + 11 - 2 + 5 = 59.
        runCount = 45 + (11 - lastSelectIndex + rewardIndex);
        isRewardReturn = true;
        lastSelectIndex = rewardIndex;
    }

    public void On_RunTen_Click()
    {

        CrazyTurnGet info = new CrazyTurnGet();
        info.turnType = 10;
        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_CRAZY_TURN_DO, info);

        // The button is disabled only if enough spins remain locally, though the request is sent
        // either way; Update re-enables the button when the spin ends.
        if (count_int >= 10)
        {
            rubTenBtn.GetComponent<BoxCollider>().enabled = false;
        }
  
        // Read by Update when the spin finishes, to choose between the rewards window and a
        // notice.
        isRunTen = true;
    }

    public void On_RunOne_Click()
    {
        CrazyTurnGet info = new CrazyTurnGet();
        info.turnType = 1;
        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_CRAZY_TURN_DO, info);

        if (count_int >= 1)
        {
            rubOneBtn.GetComponent<BoxCollider>().enabled = false;
        }
  
        isRunTen = false;
    }

    public void On_Close_Click()
    {
        UIManager.Instance.HidePop(this.gameObject, true);

    }

    public override void hide()
    {
        base.hide();
        ModelManager.Instance.kDispatcher.RemoveEventListener(CRAZY_TURN_REFRESH, refreshInfo);
        ModelManager.Instance.kDispatcher.RemoveEventListener(LOTTERY_DRAW, Lottery_Draw_Callback);
        ModelManager.Instance.kDispatcher.RemoveEventListener(REFRESH_CREDITS, Refresh_Credits_Callback);

    }



    //显示充值界面
    public void On_Recharge_Click()
    {
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RechargeView], false);
        UIManager.Instance.PopUI(go, null);
    }

    public void On_CreditsShop_Click()
    {


        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.CreditsShop], false);
        // tmpParam is the param given to show, so CreditsShop also finds ActivityMaindata in it.
        tmpParam.Set("CurrentCredits", currentCredits_int);
        UIManager.Instance.PopUI(go, tmpParam);



    }
    public void UpdateTimer()
    {

        if (timeLeft_int > 0)
        {
            // Matches the 20-second interval. The value can drop below zero, and the next tick
            // then shows the ended text and stops the timer.
            timeLeft_int-=20;
            timeLeft.text = DateUtil.FormatDayHourAndMin(timeLeft_int);
        }
        else
        {
            timeLeft.text = "抽奖活动已经结束";
            CancelInvoke("UpdateTimer");
        }
    }


}
