// Jobs 58-79 (daily gifts, missions, codes and the activities), each run from scene 0 against the
// server stand-in with the commands a user types; then the rules the jobs rest on.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ActivitiesJobTests : JobTests
{
    /// <summary>
    /// Path prefix of the activity hub's grid. Each tile is a child named by its ActivityCfg id, so
    /// Hub + 3000 is the tile that opens ContinuePayPanel.
    /// </summary>
    const string Hub = "ActivityMainPanel(Clone)/contents/Scroll View/Grid/";

    GameServer.Account Account(string name) { return server.Accounts[name]; }

    /// <summary>
    /// Whatever the harness prints for the notice panel; tests wait on it containing a message from
    /// the server or the client.
    /// </summary>
    static string Notices() { return Harness.Run("show NoticePanel"); }

    /// <summary>
    /// Counts the rows a UIGrid lists, finding the grid by its full path.
    /// </summary>
    static int Rows(string grid) { return Commands.Find(grid).GetComponent<UIGrid>().GetChildList().Count; }

    /// <summary>
    /// True only when the label is shown and holds exactly this text, so a wait on it cannot pass
    /// on a hidden label left over from before.
    /// </summary>
    static bool LabelIs(string path, string text) { return Shown(path) && Label(path) == text; }

    /// <summary>
    /// The client's item model, used to check item counts after a donation or a gem combine.
    /// </summary>
    static ItemModel Items { get { return ModelManager.Instance.GetModel<ItemModel>(); } }

    // The hub from the main page, then the tile of an ActivityCfg row.
    void OpenActivity(int cfgId, string panel)
    {
        Harness.Run("click MainPage/Head_buttons/buttons_s/Activity");
        // The wait keeps the click from landing before the hub's grid holds the tile.
        Until(() => Shown(Hub + cfgId));
        Harness.Run("click " + Hub + cfgId);
        // Panels appear under their prefab name plus (Clone), so callers pass the bare name.
        Until(() => Shown(panel + "(Clone)"));
    }

    /// <summary>
    /// Adds a recharge of gold dated daysAgo days before today, where 0 means today. So
    /// Recharge(acc, 1, 60) and Recharge(acc, 0, 60) fall on two consecutive days.
    /// </summary>
    static void Recharge(GameServer.Account acc, int daysAgo, int gold)
    {
        acc.Recharges.Add(new KeyValuePair<DateTime, int>(DateTime.Today.AddDays(-daysAgo), gold));
    }

    // Daily gifts, missions and codes: jobs 58-62

    [Fact]
    public void Job58_TheDailyTasksPopAtLoginWithTheSignInToClaim()
    {
        Play("alice", "Aldric");
        const string grid = "DailyGiftPanel(Clone)/Panel/middle_contant/Scroll View/Grid";
        // The panel pops up by itself after login. The wait needs all five task rows and a
        // non-empty banner label before the rows are checked.
        Until(() => Shown(grid) && Rows(grid) == 5 && Label("DailyGiftPanel(Clone)/Panel/middle_contant/AD/Label") != "");
        Assert.True(Shown("MainPage/Head_buttons/buttons_s/Gift/new_mc"));
        Assert.Equal("Daily Sign-in", Label(grid + "/DailyGiftItem(Clone)/txt/dayinfo"));
        Assert.True(Shown(grid + "/DailyGiftItem(Clone)/GetButton"));
        Assert.Equal(Lang("@NotFinished"), Label(grid + "/DailyGiftItem(Clone)/NotEnable"));
        Assert.Equal("Diamonds*50", Label(grid + "/DailyGiftItem(Clone)/txt/content#2"));
    }

    [Fact]
    public void Job59_ClaimTheSignIn()
    {
        Play("alice", "Aldric");
        const string grid = "DailyGiftPanel(Clone)/Panel/middle_contant/Scroll View/Grid";
        Until(() => Shown(grid) && Rows(grid) == 5);
        // Coins are read before the claim so that the check below can expect exactly 1000 more.
        int coin = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin();
        Harness.Run("click " + grid + "/DailyGiftItem(Clone)/GetButton");
        // The claimed sign-in row leaves the grid, taking it from 5 rows to 4, and the notice
        // names 1000 coins.
        Until(() => Rows(grid) == 4 && Notices().Contains("Coins * 1000"));
        Assert.Equal(coin + 1000, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin());
        Assert.False(Shown(grid + "/DailyGiftItem(Clone)/GetButton"));
        // With nothing left to claim, the marker under the Gift button is hidden.
        Assert.False(Shown("MainPage/Head_buttons/buttons_s/Gift/new_mc"));
    }

    [Fact]
    public void Job60_JumpToTheBanneredActivity()
    {
        Play("alice", "Aldric");
        // Waits until the banner label is the AccRecharge1 activity's name, because that is the
        // panel the click is expected to open.
        Until(() => Shown("DailyGiftPanel(Clone)/Panel/middle_contant/AD/Label") && Label("DailyGiftPanel(Clone)/Panel/middle_contant/AD/Label") == Lang("@AccRecharge1"));
        Harness.Run("click DailyGiftPanel(Clone)/Panel/middle_contant/AD");
        Until(() => Shown("AccRecharge1Panel(Clone)"));
        Assert.False(Shown("DailyGiftPanel(Clone)"));
    }

    [Fact]
    public void Job61_RedeemACdKeyAndAnEmptyKeyIsRefused()
    {
        // Creating bob's account makes bob a code that can be redeemed: the code typed below is
        // his account name. This is held under server.Lock, as is every direct change to server
        // state made here.
        lock (server.Lock) server.GetAccount("bob");
        Play("alice", "Aldric");
        Until(() => Shown("DailyGiftPanel(Clone)/Panel/CDKey"));
        Harness.Run("click DailyGiftPanel(Clone)/Panel/CDKey");
        Until(() => Shown("CDKeyPanel(Clone)"));
        // Pressing OK with the field empty is refused with a notice, and the panel stays open.
        Harness.Run("click CDKeyPanel(Clone)/Panel/OK");
        Until(() => Notices().Contains(Lang("@PleaseEnterCDKFirst")));
        Assert.True(Shown("CDKeyPanel(Clone)"));
        Harness.Run("type CDKeyPanel(Clone)/Panel/txt/CDkey bob");
        Harness.Run("click CDKeyPanel(Clone)/Panel/OK");
        // After the awaited notice the panel is closed, and the server holds bob as alice's
        // inviter plus an Invite reward mail for her.
        Until(() => Notices().Contains("奖励已发送至邮箱，请查收"));
        Assert.False(Shown("CDKeyPanel(Clone)"));
        Assert.Equal("bob", Account("alice").InvitedBy);
        Assert.Contains(Account("alice").Mails, m => m.title == "Invite reward");
    }

    [Fact]
    public void Job62_TheInviteCardCountsInvitesAndClaimsAtFive()
    {
        Play("alice", "Aldric");
        // Five invitees dated today are added before the card is opened. The card therefore shows
        // the five-invite reward at 5/5 and the ten-invite one at 5/10 with no Get button.
        lock (server.Lock) for (int i = 0; i < 5; i++) Account("alice").Invitees.Add(DateTime.Today);
        // Nothing in the game opens the invite card yet: it is opened as its caller would.
        UIManager.Instance.PopUI(AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.InviteCard]));
        Until(() => LabelIs("InviteCard(Clone)/Rewards/5/Progress", "완성도：5/5"));
        Assert.Equal("완성도：5/10", Label("InviteCard(Clone)/Rewards/10/Progress"));
        Assert.False(Shown("InviteCard(Clone)/Rewards/10/Get"));
        Harness.Run("click InviteCard(Clone)/Rewards/5/Get");
        Until(() => LabelIs("InviteCard(Clone)/Rewards/5/Unfinished/Label", "[ff0000]已领取"));
        Harness.Run("click InviteCard(Clone)/Share");
        // Share still gets the awaited notice after the five-invite claim.
        Until(() => Notices().Contains("发送成功,人数未达奖励人数要求"));
    }

    // The activity hub and its panels: jobs 63-79

    [Fact]
    public void Job63_TheHubHasATilePerOpenActivity()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/Head_buttons/buttons_s/Activity");
        // Tile 37000 is awaited before the rows are counted. The count must equal
        // ActivityMainPanel.ActivityPopNames.Count, one tile per entry.
        Until(() => Shown(Hub + "37000"));
        Assert.Equal(ActivityMainPanel.ActivityPopNames.Count, Rows("ActivityMainPanel(Clone)/contents/Scroll View/Grid"));
        Assert.Equal(Lang("@ContinuePay"), Label(Hub + "3000/Label"));
        Harness.Run("click " + Hub + "3000");
        Until(() => Shown("ContinuePayPanel(Clone)"));
        // Opening an activity's panel closes the hub.
        Assert.False(Shown("ActivityMainPanel(Clone)"));
    }

    [Fact]
    public void Job64_ContinuousRechargeClaimsTheDaysPaid()
    {
        // The account is made two days ago, with 60 gold recharged yesterday and 60 today. The
        // panel counts 2 days paid, so day 2's button is enabled and day 3's is not.
        PlayWith("alice", acc => { acc.Created = DateTime.Now.AddDays(-2); Recharge(acc, 1, 60); Recharge(acc, 0, 60); });
        OpenActivity(3000, "ContinuePayPanel");
        const string grid = "ContinuePayPanel(Clone)/contents/Scroll View/Grid/";
        Until(() => LabelIs("ContinuePayPanel(Clone)/contents/Container/daycount", "2" + Lang("@Day")));
        Assert.True(Commands.Find(grid + "2/bt").GetComponent<UIButton>().isEnabled);
        Assert.False(Commands.Find(grid + "3/bt").GetComponent<UIButton>().isEnabled);
        Harness.Run("click " + grid + "1/bt");
        Until(() => LabelIs(grid + "1/bt/Label", Lang("@HaveReceive")));
        // Claiming day 1 is stored on the server as claim 1 under key 3000.
        Assert.Contains(1, Account("alice").ActivityClaims[3000]);
    }

    [Fact]
    public void Job65_AccumulatedConsumptionClaimsWhatIsReached()
    {
        // 1500 gold spent shows as 5 x 300 diamonds. Tier 2 reads as claimable, while tier 3 is
        // not reached and its button leads to the Recharge panel, closing this one.
        PlayWith("alice", acc => acc.GoldSpent = 1500);
        OpenActivity(6000, "AccConsumePanel");
        const string grid = "AccConsumePanel(Clone)/contents/Scroll View/Grid/";
        Until(() => Shown(grid + "3") && Label(grid + "3/bt/Label") == "前往充值");
        Assert.Equal("Spent so far: 5 x 300 diamonds", Label("AccConsumePanel(Clone)/contents/Label"));
        Assert.Equal("领取", Label(grid + "2/bt/Label"));
        Harness.Run("click " + grid + "1/bt");
        Until(() => LabelIs(grid + "1/bt/Label", "已领取"));
        Harness.Run("click " + grid + "3/bt");
        Until(() => Shown("Recharge(Clone)") && !Shown("AccConsumePanel(Clone)"));
    }

    [Fact]
    public void Job66_LimitedRechargeOrdersATierAndTheSdkAnswersUnpaid()
    {
        Play("alice", "Aldric");
        OpenActivity(9000, "LimitedrechargeWelfPanel");
        // The welfare page counts as ready once its lasttime label is non-empty.
        Until(() => Label("LimitedrechargeWelfPanel(Clone)/contents/items/lasttime") != "");
        Harness.Run("click LimitedrechargeWelfPanel(Clone)/contents/bt");
        Until(() => Shown("LimitedrechargeListPanel(Clone)/contents/Scroll View/Grid/LimitedrechargeItem(Clone)#3"));
        Assert.Equal("充值300", Label("LimitedrechargeListPanel(Clone)/contents/Scroll View/Grid/LimitedrechargeItem(Clone)/Label#2"));
        // Buys the second tier's row. The server records an order with product_id 2 and status
        // unpaid, which matches the unpaid answer SdkActivity gives to every _buyTGameSDK call.
        Harness.Run("click LimitedrechargeListPanel(Clone)/contents/Scroll View/Grid/LimitedrechargeItem(Clone)#2");
        Until(() => Notices().Contains("unpaid"));
        lock (server.Lock)
        {
            Assert.Equal("2", Account("alice").Orders[0]["product_id"]);
            Assert.Equal("unpaid", Account("alice").Orders[0]["status"]);
        }
    }

    [Fact]
    public void Job67_NewPlayerWelfareShowsTheWordsAndOpensTheGiftCode()
    {
        // One of item 10003 is owned, so that row reads 1/1, while 10002 is not owned and reads
        // 0/1.
        PlayWith("alice", acc => acc.Items.Add(new Item.ItemInfo { id = 99, itemId = 10003, count = 1 }));
        OpenActivity(11000, "NewPlayerWelfPanel");
        const string table = "NewPlayerWelfPanel(Clone)/contents/RechargeWelFareItem/Table/";
        Until(() => Shown(table + "10007"));
        Assert.Equal("0/1", Label(table + "10002/Name"));
        Assert.Equal("1/1", Label(table + "10003/Name"));
        Harness.Run("click NewPlayerWelfPanel(Clone)/contents/CDkeyBt");
        Until(() => Shown("CDKeyPanel(Clone)"));
    }

    [Fact]
    public void Job68_TheExpeditionArmoryTakesDonationsAndRanksTheDonors()
    {
        // Twenty of item 10017 are owned to donate, and the stage bar starts at 0/800.
        PlayWith("alice", acc => acc.Items.Add(new Item.ItemInfo { id = 99, itemId = 10017, count = 20 }));
        OpenActivity(25000, "ExpeditionWelfarePanel");
        const string ban = "ExpeditionWelfarePanel(Clone)/contents/Welfare_ban/";
        Until(() => LabelIs(ban + "severstagevalue", "0/800"));
        Assert.Equal(Lang("@ExpeditionStage01"), Label(ban + "topWelFareItem/stage"));
        Harness.Run("click " + ban + "bt");
        const string row = "ExpeditionContributionPanel(Clone)/Scroll View/Grid/10017/";
        Until(() => Shown(row + "itemCount"));
        Assert.Equal("20", Label(row + "itemCount"));
        // Ten, then One, donates eleven of the twenty, leaving 9 in the row's count.
        Harness.Run("click " + row + "Ten");
        Harness.Run("click " + row + "One");
        Assert.Equal("9", Label(row + "itemCount"));
        Harness.Run("click ExpeditionContributionPanel(Clone)/CloseButton");
        // After the donation panel closes, the server and player totals both read 110, and the
        // item model holds 9.
        Until(() => LabelIs(ban + "severstagevalue", "110/800") && Label(ban + "playstagevalue") == "110");
        Assert.Equal(9, Items.getItemCount(10017));
        Harness.Run("click " + ban + "rank");
        // The rank list names its rows by player id, so alice's own row is looked up by her
        // playerId.
        Until(() => Shown("ExpeditionRankPanel(Clone)/contentRank/Scroll View/Grid/" + Account("alice").Player.playerId));
        Assert.Equal("110", Label("ExpeditionRankPanel(Clone)/contentRank/MyContribution/Value"));
        Harness.Run("click ExpeditionRankPanel(Clone)/RewardTab");
        Assert.Equal(4, Rows("ExpeditionRankPanel(Clone)/contentReward/Scroll View/Grid"));
        Assert.Equal("2~3", Label("ExpeditionRankPanel(Clone)/contentReward/Scroll View/Grid/2/Label"));
    }

    [Fact]
    public void Job69_SingleRechargeClaimsTheTiersReachedToday()
    {
        // 600 gold recharged today in a single entry passes tier 2, labelled 500 diamonds, but not
        // tier 3, so only tier 2's button is enabled.
        PlayWith("alice", acc => Recharge(acc, 0, 600));
        OpenActivity(21000, "SingleRechargeWelfPanel");
        const string grid = "SingleRechargeWelfPanel(Clone)/contents/Scroll View/Grid/";
        Until(() => Commands.Find(grid + "2/bt").GetComponent<UIButton>().isEnabled);
        Assert.False(Commands.Find(grid + "3/bt").GetComponent<UIButton>().isEnabled);
        Assert.Equal("Recharge 500 diamonds at once today", Label(grid + "2/Label"));
        Harness.Run("click " + grid + "2/bt");
        Until(() => LabelIs(grid + "2/bt/Label", Lang("@HaveReceive")));
    }

    [Fact]
    public void Job70_TheSevenDayLoginRewardClaimsDayOne()
    {
        Play("alice", "Aldric");
        OpenActivity(27000, "LoginRewardPanel");
        const string grid = "LoginRewardPanel(Clone)/contents/Scroll View/Grid/";
        // A fresh account is on day 1 of seven rows, and only day 1 can be claimed. The claim is
        // stored as LoginAwards [1], and its notice names one Strengthening Stone.
        Until(() => LabelIs("LoginRewardPanel(Clone)/contents/Container/daycount", "1" + Lang("@Day")));
        Assert.Equal(7, Rows("LoginRewardPanel(Clone)/contents/Scroll View/Grid"));
        Assert.False(Commands.Find(grid + "2/bt").GetComponent<UIButton>().isEnabled);
        Harness.Run("click " + grid + "1/bt");
        Until(() => LabelIs(grid + "1/bt/Label", Lang("@HaveReceive")) && Notices().Contains("Strengthening Stone[-] * 1"));
        Assert.Equal(new List<int> { 1 }, Account("alice").LoginAwards);
    }

    [Fact]
    public void Job71_VipWelfareOnceADayForAVip()
    {
        // With VIP level 2, the first claim's notice names two Strengthening Stones. A second
        // claim gets the @VipWelfareAlreadyReceive text.
        PlayWith("alice", acc => acc.Player.vipLevel = 2);
        OpenActivity(23000, "VipWelfarePanel");
        const string grid = "VipWelfarePanel(Clone)/contents/Scroll View/Grid/";
        Until(() => Shown(grid + "15"));
        Assert.Equal("VIP 2", Label(grid + "2/Label"));
        Harness.Run("wait 0.5");
        Harness.Run("click VipWelfarePanel(Clone)/GetButton");
        Until(() => Notices().Contains("Strengthening Stone[-] * 2"));
        Harness.Run("wait 0.5");
        Harness.Run("click VipWelfarePanel(Clone)/GetButton");
        // That text is looked for in the whole show output, not only in the notice panel.
        Until(() => Harness.Run("show").Contains(Lang("@VipWelfareAlreadyReceive")));
    }

    [Fact]
    public void Job72_TheTimeLimitedShopSellsWithinItsLimits()
    {
        // The account has 500 gold, and the first good costs 50, leaving 450. Its buy count then
        // reads 1/2.
        PlayWith("alice", acc => acc.Player.gold = 500);
        OpenActivity(26000, "LimitShopPanel");
        const string grid = "LimitShopPanel(Clone)/Scroll View/Grid/";
        Until(() => Shown(grid + "LimitShopItem(Clone)#2"));
        Assert.Equal("Strengthening Stone x5", Label(grid + "LimitShopItem(Clone)/Name"));
        Assert.Equal("特价:50钻石", Label(grid + "LimitShopItem(Clone)/SpecialPrice"));
        Assert.Equal("全服剩余数量：[ff0000]100", Label(grid + "LimitShopItem(Clone)/LeftBuyTimes#2"));
        Harness.Run("click " + grid + "LimitShopItem(Clone)/Buy");
        Until(() => Notices().Contains("Strengthening Stone[-] * 5"));
        Assert.Equal(450, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold());
        Until(() => Label(grid + "LimitShopItem(Clone)/BuyTimes").Contains("1/2"));
        Harness.Run("click " + grid + "LimitShopItem(Clone)/Buy#2");
        // The second good is refused with Vip not enough for this account, which is given no VIP
        // level.
        Until(() => Notices().Contains("Vip not enough"));
    }

    [Fact]
    public void Job73_TheNewServerRanking()
    {
        // bob plays first so that a second player, Brenna, is on the ranking. alice's main role at
        // level 5 is expected first and Brenna second.
        Play("bob", "Brenna");
        PlayWith("alice", acc => acc.MainRole.level = 5);
        OpenActivity(29000, "NewServerRankingsRewardPanel");
        const string grid = "NewServerRankingsRewardPanel(Clone)/Scroll View/Grid/";
        Until(() => LabelIs("NewServerRankingsRewardPanel(Clone)/myRank", "您当前排名：1"));
        Assert.Equal("Aldric", Label(grid + "Rank1/playerName"));
        Assert.Equal("Brenna", Label(grid + "Rank2/playerName"));
        Assert.Equal("排名：第2名", Label(grid + "Rank2/rank"));
    }

    [Fact]
    public void Job74_AccumulatedRechargeOneAndTwo()
    {
        PlayWith("alice", acc => Recharge(acc, 0, 300));
        OpenActivity(2000, "AccRecharge1Panel");
        // AccRecharge1Panel is only checked to open and close; the claim is made on
        // AccRecharge2Panel.
        Harness.Run("click AccRecharge1Panel(Clone)/CloseButton");
        Assert.False(Shown("AccRecharge1Panel(Clone)"));
        OpenActivity(2002, "AccRecharge2Panel");
        // The 300 gold recharged today shows as the accumulated total, and one claim is stored as
        // claim 4 under key 2002.
        Until(() => LabelIs("AccRecharge2Panel(Clone)/accGold", "300"));
        Harness.Run("click AccRecharge2Panel(Clone)/giftBtn");
        Until(() => Notices().Contains("Soul Book I[-] * 2"));
        Assert.Equal(new List<int> { 4 }, Account("alice").ActivityClaims[2002]);
    }

    [Fact]
    public void Job75_TheGemPalaceCombinesTwoGemsOfLevelFour()
    {
        // The account has 1000 gold and two level-four gems, 20104 (Ruby Lv4) and 20204. Combining
        // them costs 160, leaving 840, and yields one 20105 while 20104 drops to 0.
        PlayWith("alice", acc =>
        {
            acc.Player.gold = 1000;
            acc.Items.Add(new Item.ItemInfo { id = 98, itemId = 20104, count = 1 });
            acc.Items.Add(new Item.ItemInfo { id = 99, itemId = 20204, count = 1 });
        });
        OpenActivity(31000, "GemPalacePanel");
        Harness.Run("click GemPalacePanel(Clone)/Slots/Up");
        Until(() => Shown("GemPalacePanel(Clone)/SelectPanel/Scroll View/Grid/GemPalaceSelectPanelItem(Clone)#2"));
        Harness.Run("click GemPalacePanel(Clone)/SelectPanel/Scroll View/Grid/GemPalaceSelectPanelItem(Clone)/Icon");
        Assert.Equal("Ruby Lv4", Label("GemPalacePanel(Clone)/Slots/Up/Name"));
        Assert.Equal("Ruby Lv5", Label("GemPalacePanel(Clone)/Slots/Result/Name"));
        Harness.Run("click GemPalacePanel(Clone)/Slots/20204");
        Assert.Equal("升级费用:160钻石", Label("GemPalacePanel(Clone)/CombineCost"));
        Harness.Run("click GemPalacePanel(Clone)/Combine");
        Until(() => Notices().Contains(Lang("@UpgradeGemSuccess")));
        Assert.Equal(1, Items.getItemCount(20105));
        Assert.Equal(0, Items.getItemCount(20104));
        Assert.Equal("840", Label("GemPalacePanel(Clone)/goldvalue"));
    }

    [Fact]
    public void Job76_TheDragonTreasureDrawsOnceFreeThenTenForABox()
    {
        // The account has 500 gold, and the single draw is free once. Ten draws then cost 180,
        // leaving 340, and their results fill TreasureBox, which is still hidden after the free
        // draw.
        PlayWith("alice", acc => acc.Player.gold = 500);
        OpenActivity(32000, "DragonTreasurePanel");
        Until(() => LabelIs("DragonTreasurePanel(Clone)/freeTimes", "免费寻宝次数[31F211]1次"));
        Assert.Equal("消耗180钻石", Label("DragonTreasurePanel(Clone)/tenTimeCost"));
        Harness.Run("click DragonTreasurePanel(Clone)/OneTime");
        Until(() => LabelIs("DragonTreasurePanel(Clone)/freeTimes", "免费寻宝次数[31F211]0次"));
        Assert.False(Shown("DragonTreasurePanel(Clone)/TreasureBox"));
        Harness.Run("click DragonTreasurePanel(Clone)/TenTime");
        Until(() => Shown("DragonTreasurePanel(Clone)/TreasureBox/Grid/GemPalaceSelectPanelItem(Clone)#2"));
        Assert.Equal("剩余寻宝次数[31F211]19次", Label("DragonTreasurePanel(Clone)/leftTreasureTimes"));
        Assert.Equal("340", Label("DragonTreasurePanel(Clone)/goldValue"));
        Harness.Run("click DragonTreasurePanel(Clone)/PreView");
        Assert.True(Shown("DragonTreasurePanel(Clone)/RewardPanel/Scroll View/Grid/4"));
    }

    [Fact]
    public void Job77_TheCrazyTurntableSpinsOnceAndTenTimes()
    {
        // 1100 gold recharged today shows as 110 with 11 turns. One spin gives 1 credit, and the
        // ten-spin uses the other 10 turns, so the count ends at 0 (11 - 1 - 10).
        PlayWith("alice", acc => Recharge(acc, 0, 1100));
        OpenActivity(37000, "CrazyTurntable");
        Until(() => LabelIs("CrazyTurntable(Clone)/counts", "11"));
        Assert.Equal("110", Label("CrazyTurntable(Clone)/recharge"));
        Assert.Equal("Coins", Label("CrazyTurntable(Clone)/Wheel/1002/Name"));
        Harness.Run("click CrazyTurntable(Clone)/RunOne");
        Until(() => Notices().Contains("Coins*1000"));
        Assert.Equal("1", Label("CrazyTurntable(Clone)/currentCredits"));
        Harness.Run("click CrazyTurntable(Clone)/RunTen");
        // The ten-spin results come up in a RewardsWindow that closes on Sure.
        Until(() => Shown("RewardsWindow(Clone)/Grid/CrazyTurntableRewardItem(Clone)#10"));
        Assert.Equal("0", Label("CrazyTurntable(Clone)/counts"));
        Harness.Run("click RewardsWindow(Clone)/Sure");
        Assert.False(Shown("RewardsWindow(Clone)"));
    }

    [Fact]
    public void Job78_TheCreditsShopExchangesCredits()
    {
        // The account has 150 credits, and the first exchange costs 100. That leaves 50 both in
        // the shop and on the wheel panel.
        PlayWith("alice", acc => acc.Credits = 150);
        OpenActivity(37000, "CrazyTurntable");
        Until(() => LabelIs("CrazyTurntable(Clone)/currentCredits", "150"));
        Harness.Run("click CrazyTurntable(Clone)/CreditsShop");
        Until(() => Shown("Credits Shop(Clone)/Grid/CreditsShopItem(Clone)#4"));
        Assert.Equal("100", Label("Credits Shop(Clone)/Grid/CreditsShopItem(Clone)/credits"));
        Harness.Run("click Credits Shop(Clone)/Grid/CreditsShopItem(Clone)/Exchange");
        Until(() => LabelIs("Credits Shop(Clone)/credits", "50") && Notices().Contains("兑换成功"));
        Assert.Equal("50", Label("CrazyTurntable(Clone)/currentCredits"));
    }

    [Fact]
    public void Job79_TheNewPlayerActivityPage()
    {
        Play("alice", "Aldric");
        OpenActivity(20000, "NewPlayerActivityPanel");
        // The page only has to open with its title and then close back to the hub, where tile
        // 20000 is shown again.
        Assert.Equal(Lang("@NewPlayerActivity"), Label("NewPlayerActivityPanel(Clone)/Title"));
        Harness.Run("click NewPlayerActivityPanel(Clone)/CloseButton");
        Until(() => Shown(Hub + "20000") && !Shown("NewPlayerActivityPanel(Clone)"));
    }

    // Rules the jobs rest on

    [Fact]
    public void OnlyADoneMissionIsClaimedAndACodeIsTakenOnce()
    {
        lock (server.Lock) server.GetAccount("bob");
        Play("alice", "Aldric");
        // A bonus claim for mission 2 on a fresh account goes straight to the server through
        // PacketManager, and it must be answered with Mission bonus error.
        PacketManager.getInstance().sendProto(12003, new Mission.HPMissionBonusC { id = 2 });
        Until(() => Notices().Contains("Mission bonus error"));
        Until(() => Shown("DailyGiftPanel(Clone)/Panel/CDKey"));
        // Each pair is a code to type and the notice it must bring. An unknown name is invalid,
        // bob's name works once, and the second use of it is refused.
        foreach (string[] code in new[] { new[] { "nobody", "Invalid code" }, new[] { "bob", "奖励已发送至邮箱，请查收" }, new[] { "bob", "Code already used" } })
        {
            Harness.Run("click DailyGiftPanel(Clone)/Panel/CDKey");
            Until(() => Shown("CDKeyPanel(Clone)/Panel/txt/CDkey"));
            Harness.Run("type CDKeyPanel(Clone)/Panel/txt/CDkey " + code[0]);
            Harness.Run("click CDKeyPanel(Clone)/Panel/OK");
            Until(() => Notices().Contains(code[1]));
        }
        // After the refused repeat, the inviter is still bob.
        Assert.Equal("bob", Account("alice").InvitedBy);
    }

    [Fact]
    public void TheNextStageOpensWhenTheServerReachesTheNeedAndAShortDonationIsRefused()
    {
        PlayWith("alice", acc => acc.Items.Add(new Item.ItemInfo { id = 99, itemId = 10017, count = 5 }));
        // bob's 790 in the first slot puts the server bar at 790/800 before alice donates
        // anything.
        lock (server.Lock) server.GetAccount("bob").ExpeditionExp[0] = 790;
        OpenActivity(25000, "ExpeditionWelfarePanel");
        const string ban = "ExpeditionWelfarePanel(Clone)/contents/Welfare_ban/";
        Until(() => LabelIs(ban + "severstagevalue", "790/800"));
        Harness.Run("click " + ban + "bt");
        Until(() => Shown("ExpeditionContributionPanel(Clone)/Scroll View/Grid/10017/Ten"));
        Harness.Run("click ExpeditionContributionPanel(Clone)/Scroll View/Grid/10017/Ten");
        // Ten is refused because only 5 items are held. One is then accepted and lifts the server
        // total to the 800 need, which opens stage 2 at 0/1200.
        Until(() => Notices().Contains("Item not enough"));
        Harness.Run("click ExpeditionContributionPanel(Clone)/Scroll View/Grid/10017/One");
        Harness.Run("click ExpeditionContributionPanel(Clone)/CloseButton");
        Until(() => LabelIs(ban + "topWelFareItem/stage", Lang("@ExpeditionStage02")) && Label(ban + "severstagevalue") == "0/1200");
        Assert.True(Shown(ban + "bt"));
        // Stepping left shows the finished first stage, where the donate button is hidden; on
        // stage 2 the button is shown.
        Harness.Run("click " + ban + "topWelFareItem/left");
        Assert.Equal(Lang("@ExpeditionStage01") + Lang("@ExpeditionStageFinish"), Label(ban + "topWelFareItem/stage"));
        Assert.False(Shown(ban + "bt"));
    }

    [Fact]
    public void AShopGoodKeepsItsDailyLimitAndTheWheelNeedsTurns()
    {
        PlayWith("alice", acc => acc.Player.gold = 500);
        OpenActivity(26000, "LimitShopPanel");
        const string buy = "LimitShopPanel(Clone)/Scroll View/Grid/LimitShopItem(Clone)/Buy";
        Until(() => Shown(buy));
        // Three buys are made at 50 each against a daily limit of two. Two go through, leaving 500
        // - 2 x 50 = 400, and the third gets the Time limit today notice.
        for (int i = 0; i < 3; i++)
        {
            Harness.Run("click " + buy);
            Harness.Run("wait 0.3");
        }
        Until(() => Notices().Contains("Time limit today buy times limit"));
        Assert.Equal(400, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold());
        Harness.Run("click LimitShopPanel(Clone)/CloseButton");
        Until(() => Shown(Hub + "37000"));
        Harness.Run("click " + Hub + "37000");
        // With no recharge the wheel has 0 turns, and a spin is refused with Recharge num lack.
        Until(() => LabelIs("CrazyTurntable(Clone)/counts", "0"));
        Harness.Run("click CrazyTurntable(Clone)/RunOne");
        Until(() => Notices().Contains("Recharge num lack"));
    }

    [Fact]
    public void TheRechargeRebateNeedsARechargeAndGivesThreeRewards()
    {
        Play("alice", "Aldric");
        OpenActivity(2002, "AccRecharge2Panel");
        // With nothing recharged the total is 0 and a claim is refused. After 60 gold is recharged
        // today, four clicks give three grants, stored as 4, 5 and 6, before the fourth click is
        // refused.
        Until(() => LabelIs("AccRecharge2Panel(Clone)/accGold", "0"));
        Harness.Run("click AccRecharge2Panel(Clone)/giftBtn");
        Until(() => Notices().Contains("Recharge num lack"));
        lock (server.Lock) Recharge(Account("alice"), 0, 60);
        for (int i = 0; i < 4; i++)
        {
            Harness.Run("click AccRecharge2Panel(Clone)/giftBtn");
            Harness.Run("wait 0.3");
        }
        Until(() => Notices().Contains("今日领取奖励次数已满"));
        Assert.Equal(new List<int> { 4, 5, 6 }, Account("alice").ActivityClaims[2002]);
    }
}
