// Jobs 80-84 (the shop, coin purchases, the VIP gift shop, recharge and the VIP privileges), each
// run from scene 0 against the server stand-in with the commands a user types.
using System;
using Shop;
using Xunit;

public class ShopJobTests : JobTests
{
    /// <summary>
    /// Path prefixes of the goods and pack grids. A child index is appended, so Goods + "5" is the
    /// sixth slot.
    /// </summary>
    const string Goods = "ShopId/middle/ShopBuy/Scroll View/Grid/";
    const string Packs = "ShopId/middle/VipShop/Scroll View/Grid/";

    /// <summary>
    /// The model is fetched on each use, so every read sees the current model.
    /// </summary>
    static PlayerBasicInfoModel Player { get { return ModelManager.Instance.GetModel<PlayerBasicInfoModel>(); } }

    /// <summary>
    /// Takes one look at the notice panel; pass it to Until to wait for the text.
    /// </summary>
    static bool Notice(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    // A role of the given VIP level and diamonds, signed in anew so that the login tells of them.
    void PlayVip(int vipLevel, int gold)
    {
        // Play runs first so the account exists on the server. The fields are then changed under
        // server.Lock, and a second EnterGame lets the login carry them.
        Play("alice", "Aldric");
        lock (server.Lock)
        {
            server.Accounts["alice"].Player.vipLevel = vipLevel;
            server.Accounts["alice"].Player.gold = gold;
        }
        EnterGame("alice");
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    void OpenShop()
    {
        Harness.Run("click MainPage/middle_buttons/shop");
        // Slot 0 showing marks the goods list as loaded.
        Until(() => Shown(Goods + "0"));
    }

    [Fact]
    public void Job80_BrowseBuyRefreshAndBuyAll()
    {
        Play("alice", "Aldric");
        OpenShop();
        // At VIP 0 there are six slots, 0 to 5.
        Assert.True(Shown(Goods + "5") && !Shown(Goods + "6"));
        Assert.Equal("[00ff00]Strengthening Stone", Label(Goods + "0/Name"));
        Assert.Equal("x5", Label(Goods + "0/ItemCount"));
        Assert.Equal("2500", Label(Goods + "0/Price"));

        // Two goods bought one by one leave the list and reach the bag.
        Harness.Run("click " + Goods + "0/BuyBtn");
        // A bought slot leaves the list, so slot 5 vanishing means five remain. The 15 of item
        // 60001 counts the five bought on top of what the role already held.
        Until(() => !Shown(Goods + "5"));
        Assert.Equal(15, ModelManager.Instance.GetModel<ItemModel>().getItemCount(60001));
        Assert.Equal("[00ff00]Ruby Lv1", Label(Goods + "0/Name"));
        Harness.Run("click " + Goods + "0/BuyBtn");
        Until(() => !Shown(Goods + "4"));
        // Coins after two purchases, the first of which cost 2500.
        Assert.Equal("6500", Label("ShopId/Up/Gold"));

        // Buy all takes the four left for 5000 coins and 50 diamonds.
        Harness.Run("click ShopId/Down/ShopBuy/BuyAll");
        Until(() => !Shown(Goods + "0"));
        // 6500 minus the 5000 for the four left gives 1500, and the 50 diamonds take 100 down to
        // 50.
        Assert.Equal(1500, Player.getCoin());
        Assert.Equal("50", Label("ShopId/Up/Diamond"));

        // A refresh asks first what it costs, then brings the next goods.
        Harness.Run("click ShopId/Down/ShopBuy/Refresh");
        Until(() => Shown("Confirm Panel(Clone)"));
        // The first refresh of the day costs 50 diamonds; after it the diamonds are at 0.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@ShopRefreshContent"), "50"), Label("Confirm Panel(Clone)/Text Background/Label"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Shown(Goods + "5"));
        Assert.Equal("[00ff00]Fine Armor", Label(Goods + "0/Name"));
        Assert.Equal("0", Label("ShopId/Up/Diamond"));

        // Buying them all needs 6000 coins: the server refuses and nothing changes.
        Harness.Run("click ShopId/Down/ShopBuy/BuyAll");
        // 6000 is more than the 1500 held, so the list stays full and the coins stay at 1500.
        Until(() => Notice("Coins not enough"));
        Assert.True(Shown(Goods + "5"));
        Assert.Equal(1500, Player.getCoin());
    }

    [Fact]
    public void Job81_BuyCoinsOnceOrAll()
    {
        Play("alice", "Aldric");
        OpenShop();
        Harness.Run("click ShopId/Menu/BuyGold");
        Until(() => Shown("ShopId/middle/buyGold"));
        // Each coin purchase gives 5000, and five purchases are left today.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@ShopCoins"), "5000"), Label("ShopId/middle/buyGold/Coin"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@ShopCount"), "[00ffff]5"), Label("ShopId/middle/buyGold/CanBuyNums"));
        Assert.False(Shown(Goods + "0"));

        Harness.Run("click ShopId/Down/buyGold/BuyOne");
        Until(() => Label("ShopId/middle/buyGold/CanBuyNums").EndsWith("4"));
        // 15000 is the 10000 held plus 5000, and the diamonds drop from 100 to 90.
        Assert.Equal(15000, Player.getCoin());
        Assert.Equal("90", Label("ShopId/Up/Diamond"));

        Harness.Run("click ShopId/Down/buyGold/BuyAll");
        Until(() => Label("ShopId/middle/buyGold/CanBuyNums").EndsWith("0"));
        // Buy all takes the four left: 15000 plus 20000 coins, and 40 diamonds take 90 down to 50.
        Assert.Equal(35000, Player.getCoin());
        Assert.Equal(50, Player.getGold());

        // VIP 0 allows five purchases a day.
        Harness.Run("click ShopId/Down/buyGold/BuyOne");
        // The sixth try is refused with the VIP notice, and the coins stay at 35000.
        Until(() => Notice("Vip not enough"));
        Assert.Equal(35000, Player.getCoin());
    }

    [Fact]
    public void Job82_TheVipGiftShop()
    {
        PlayVip(6, 100);
        OpenShop();
        // VIP 6 has eight shop slots.
        Assert.True(Shown(Goods + "7"));
        Harness.Run("click ShopId/Menu/VipShop");
        // The VIP tab swaps the grids: the packs show and the goods grid hides.
        Until(() => Shown(Packs + "2") && !Shown(Goods + "0"));
        Assert.Equal("[ff00ff]vip6礼包", Label(Packs + "0/Name"));
        Assert.Equal("60", Label(Packs + "0/Price"));
        Assert.Equal("200", Label(Packs + "0/Price2"));
        Assert.Equal("x1", Label(Packs + "0/ItemCount"));

        Harness.Run("click " + Packs + "0/BuyBtn");
        Until(() => Label(Packs + "0/ItemCount") == "x0");
        // The pack costs 60 of the 100 diamonds, which leaves 40, and its count drops to x0.
        Assert.Equal(40, Player.getGold());
        Assert.Equal(30000, Player.getCoin());

        // The VIP 7 pack is for VIP 7.
        Harness.Run("click " + Packs + "1/BuyBtn");
        Until(() => Notice("Vip not enough"));
        // The refused pack keeps its x1, and the diamonds stay at 40.
        Assert.Equal("x1", Label(Packs + "1/ItemCount"));
        Assert.Equal(40, Player.getGold());
    }

    [Fact]
    public void Job83_RechargeListAndAnUnpaidPurchase()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/Head_buttons/info1/Recharge");
        // Slot 3 showing means four recharge entries have loaded; slot 0 is 60 for 6 and slot 3 is
        // the month card.
        Until(() => Shown("Recharge(Clone)/Container/ScrollView/Grid/3"));
        Assert.Equal("60", Label("Recharge(Clone)/Container/ScrollView/Grid/0/Name"));
        Assert.Equal(Lang("@RMB") + "6", Label("Recharge(Clone)/Container/ScrollView/Grid/0/Price"));
        Assert.Equal(Lang("@MonthCard"), Label("Recharge(Clone)/Container/ScrollView/Grid/3/Name"));
        Assert.Equal("VIP1", Label("Recharge(Clone)/Container/contents/VIPLabel3"));

        Harness.Run("click Recharge(Clone)/Container/ScrollView/Grid/0/Icon");
        Until(() => Notice("unpaid"));
        lock (server.Lock)
        {
            Assert.Equal("gold60", server.Accounts["alice"].Orders[0]["product_id"]);
            Assert.Equal("unpaid", server.Accounts["alice"].Orders[0]["status"]);
            Assert.Equal(100, server.Accounts["alice"].Player.gold);
        }
        Assert.Equal(100, Player.getGold());
    }

    [Fact]
    public void Job84_TheVipPrivilegesLevelByLevel()
    {
        Play("alice", "Aldric");
        Harness.Run("click MainPage/Head_buttons/info2/Head");
        Until(() => Shown("AccountView(Clone)/VIP"));
        Harness.Run("click AccountView(Clone)/VIP");
        Until(() => Shown("VIPContent(Clone)"));
        Assert.Equal("VIP0等级特权", Label("VIPContent(Clone)/down/VIPLabel4"));
        Assert.Equal("VIP1", Label("VIPContent(Clone)/midel/VIPLabel3"));
        Assert.StartsWith("累计充值[ffab00]0钻石", Label("VIPContent(Clone)/down/Content"));
        Assert.Contains("普通培养", Label("VIPContent(Clone)/down/Content"));

        Harness.Run("click VIPContent(Clone)/down/Next");
        // Checked straight after the click with no Until, so the page must turn within the click;
        // VIP1 needs 10 diamonds charged in all.
        Assert.Equal("VIP1等级特权", Label("VIPContent(Clone)/down/VIPLabel4"));
        Assert.StartsWith("累计充值[ffab00]10钻石", Label("VIPContent(Clone)/down/Content"));
        Harness.Run("click VIPContent(Clone)/down/Previous");
        // The second Previous, at VIP0, leaves the page at VIP0.
        Harness.Run("click VIPContent(Clone)/down/Previous");
        Assert.Equal("VIP0等级特权", Label("VIPContent(Clone)/down/VIPLabel4"));

        Harness.Run("click VIPContent(Clone)/down/Recharge");
        // Recharge from here replaces the VIP page with the recharge list.
        Until(() => Shown("Recharge(Clone)/Container/ScrollView/Grid/0") && !Shown("VIPContent(Clone)"));
    }

    // Rules the jobs rest on

    [Fact]
    public void EachRefreshOfTheDayCostsMoreAndTheDaysCountsStartAnew()
    {
        // 200 diamonds cover two refreshes.
        PlayVip(0, 200);
        OpenShop();
        Harness.Run("click ShopId/Down/ShopBuy/Refresh");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // Waiting on refreshCount rather than on the panel makes sure the first refresh has
        // finished before the second one starts.
        Until(() => ModelManager.Instance.GetModel<ShopModel>().refreshCount == 1);
        Harness.Run("click ShopId/Down/ShopBuy/Refresh");
        Until(() => Shown("Confirm Panel(Clone)"));
        // The second prompt quotes REFRESH_COST[1], so the price follows the day's refresh count.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@ShopRefreshContent"), "" + ShopCommand.REFRESH_COST[1]), Label("Confirm Panel(Clone)/Text Background/Label"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => ModelManager.Instance.GetModel<ShopModel>().refreshCount == 2);
        // Both costs come out of the 200.
        Assert.Equal(200 - ShopCommand.REFRESH_COST[0] - ShopCommand.REFRESH_COST[1], Player.getGold());

        // Coin purchases too are counted by the day.
        Harness.Run("click ShopId/Menu/BuyGold");
        Until(() => Shown("ShopId/middle/buyGold"));
        Harness.Run("click ShopId/Down/buyGold/BuyOne");
        Until(() => Label("ShopId/middle/buyGold/CanBuyNums").EndsWith("4"));
        // Moving ShopDay back to yesterday on the server makes the next shop request start a new
        // day.
        lock (server.Lock) server.Accounts["alice"].ShopDay = DateTime.Today.AddDays(-1);
        Harness.Run("click ShopId/Menu/BuyGold");
        // Reopening the coin page brings the count back to 5, and the server's refresh count is
        // reset to 0 as well.
        Until(() => Label("ShopId/middle/buyGold/CanBuyNums").EndsWith("5"));
        lock (server.Lock) Assert.Equal(0, server.Accounts["alice"].ShopRefreshes);
    }

    [Fact]
    public void TheVipShopIsHiddenBelowTheLevelThatOpensIt()
    {
        // VIP 2 is below the level that opens the pack shop, so the tab is hidden and no packs
        // reach the model.
        PlayVip(2, 100);
        OpenShop();
        Assert.False(Shown("ShopId/Menu/VipShop"));
        Assert.Empty(ModelManager.Instance.GetModel<ShopModel>().VipShopItems);
    }
}
