// Jobs 17-25 (the bag and its items), each run from scene 0 against the server stand-in with the
// commands a user types.
using UnityEngine;
using Xunit;

/// <summary>
/// Exercises the bag screen end to end: each fact starts a character with Play, drives the UI
/// through Harness commands and widget paths, then checks the client's item and player models and,
/// under server.Lock, the server's account. Stock changes the server-side bag first and re-enters
/// the game so the client picks the change up. TapItem is the common path from the item tab to the
/// ToolUse pop-up, whose submit and cancel buttons trigger each item's action. The assertions lean
/// on a baseline of three pieces of equipment in a 50-slot bag, ten Strengthening Stones (60001)
/// and 10000 coins.
/// </summary>
public class BagJobTests : JobTests
{
    // Adds items (id, count, ...) to alice's bag on the server and enters the game again, so that
    // the login sync brings them.
    void Stock(params int[] items)
    {
        // The facts take this same lock before reading server.Accounts, so these edits do not
        // interleave with other holders of the lock.
        lock (server.Lock)
        {
            GameServer.Account acc = server.Accounts["alice"];
            // items must have an even length, since each step reads both items[i] and items[i +
            // 1].
            for (int i = 0; i < items.Length; i += 2)
            {
                int itemId = items[i];
                Item.ItemInfo item = acc.Items.Find(x => x.itemId == itemId);
                // An id not yet in the bag gets a new entry with a fresh server id from NextId;
                // TapItem later names the tile by that id, not by the item id.
                if (item == null) acc.Items.Add(item = new Item.ItemInfo { id = server.NextId(), itemId = itemId });
                // Counts add up, so Stock(70002, 12) on an item already held 3 times leaves 15.
                item.count += items[i + 1];
            }
        }
        EnterGame("alice");
        // Waiting for the main page means later Count and TapItem calls read the model after the
        // login sync.
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    /// <summary>
    /// Reads the client's ItemModel, which holds only what has reached the client so far; this is
    /// why the facts poll it inside Until rather than assert once.
    /// </summary>
    static int Count(int itemId) { return ModelManager.Instance.GetModel<ItemModel>().getItemCount(itemId); }

    /// <summary>
    /// True when the notice panel's dump contains the text anywhere, so the match is by substring.
    /// </summary>
    static bool Toast(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    // Opens the item tab and taps the item's tile.
    static void TapItem(int itemId)
    {
        Harness.Run("click Bag/middle_contant/Tips/wupin");
        // Tiles in the item grid are named by the entry's instance id from getItemInfo, so the
        // item must already be in the client model when this runs.
        string tile = "ItemScrollView/Grid/" + ModelManager.Instance.GetModel<ItemModel>().getItemInfo(itemId).id;
        Until(() => Shown(tile));
        Harness.Run("click " + tile);
        // Returns only once the pop-up's submit button is up, so the caller can click bt_submit or
        // bt_cancel straight away.
        Until(() => Shown("ToolUse(Clone)/bt_submit"));
    }

    /// <summary>
    /// The label reads used/capacity, e.g. "3/50" for three pieces in a 50-slot bag.
    /// </summary>
    static string BagSize() { return Label("Bag/middle_contant/Container/GridNumLabel"); }

    /// <summary>
    /// Counts the BaseEquip components under the equipment grid, that is, the tiles the current
    /// filter leaves.
    /// </summary>
    static int EquipTiles() { return Commands.Find("Bag/middle_contant/EquipScrollView/Grid").GetComponentsInChildren<BaseEquip>().Length; }

    [Fact]
    public void Job17_TheEquipmentAndItemTabs()
    {
        Play("alice", "Aldric");
        OpenBag();
        Assert.Equal(3, EquipTiles());
        Assert.Equal("3/50", BagSize());
        Harness.Run("click Bag/middle_contant/Tips/wupin");
        // The stone's tile is found by instance id, as in TapItem.
        string stone = "ItemScrollView/Grid/" + ModelManager.Instance.GetModel<ItemModel>().getItemInfo(60001).id;
        Until(() => Shown(stone));
        Assert.Equal("Strengthening Stone", Label(stone + "/NameLabel"));
        Assert.Equal("10", Label(stone + "/NumLabel"));
        // The item tab hides both the capacity container and the equipment list.
        Assert.False(Shown("Bag/middle_contant/Container") || Shown("Bag/middle_contant/EquipScrollView"));
        // Back on the equipment tab (two more refreshes), one tap opens one pop-up.
        Harness.Run("click Bag/middle_contant/Tips/zhuangbei");
        Assert.False(Shown("Bag/middle_contant/ItemScrollView"));
        Harness.Run("click EquipScrollView/Grid/BagEquipItem(Clone)");
        Until(() => Shown("EquipOpContent(Clone)"));
        // The "#2" suffix asks for a second match, and none may exist after a single click.
        Assert.False(Shown("EquipOpContent(Clone)#2"));
    }

    [Fact]
    public void Job18_FilterTheBagByPartQualityOrGodly()
    {
        Play("alice", "Aldric");
        OpenBag();
        Harness.Run("click Bag/foot_buttons/ClassSpec");
        Until(() => Shown("EquipClassSpec(Clone)"));
        // The filter menu counts one helmet in the bag.
        Assert.Equal("Helmet*1", Label("EquipClassSpec(Clone)/items/equipPart2/Label"));
        Harness.Run("click EquipClassSpec(Clone)/items/equipPart2");
        Until(() => EquipTiles() == 1 && !Shown("EquipClassSpec(Clone)"));
        Assert.Equal("40201", Commands.Find("EquipScrollView/Grid/BagEquipItem(Clone)/equip_pic/Icon").GetComponent<UISprite>().spriteName);
        Harness.Run("click Bag/foot_buttons/ClassSpec");
        Until(() => Shown("EquipClassSpec(Clone)"));
        Harness.Run("click EquipClassSpec(Clone)/items/equipGodly");
        // The godly filter matches none of the three pieces, so the grid is emptied.
        Until(() => EquipTiles() == 0);
    }

    [Fact]
    public void Job19_ExtendTheBagAndRunOutOfDiamonds()
    {
        Play("alice", "Aldric");
        OpenBag();
        Harness.Run("click Bag/foot_buttons/ExtendBag");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // One extension adds 10 slots, from 3/50 to 3/60, and leaves 0 diamonds on the head bar.
        Until(() => BagSize() == "3/60");
        Assert.Equal("0", Label("MainPage/Head_buttons/info1/Diamond"));
        Harness.Run("click Bag/foot_buttons/ExtendBag");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // The second extension has nothing to pay with; the refusal arrives as a notice, and the
        // capacity stays 60.
        Until(() => Toast("Gold not enough"));
        Assert.Equal(60, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCurrentEquipBagSize());
    }

    [Fact]
    public void Job20_BatchSellByQuality()
    {
        Play("alice", "Aldric");
        OpenBag();
        Harness.Run("click Bag/foot_buttons/BatchSell");
        Until(() => Shown("EquipBatchSell(Clone)"));
        Assert.Equal("White装备*3", Label("EquipBatchSell(Clone)/items/txt/txtQuality1"));
        Harness.Run("click EquipBatchSell(Clone)/items/sell1");
        // sell1 removes all three white pieces, so 3/50 becomes 0/50 and the server's Equips list
        // is emptied as well.
        Until(() => EquipTiles() == 0 && BagSize() == "0/50");
        lock (server.Lock) Assert.Empty(server.Accounts["alice"].Equips);
        Harness.Run("click Bag/foot_buttons/BatchSell");
        Until(() => Shown("EquipBatchSell(Clone)"));
        Harness.Run("click EquipBatchSell(Clone)/items/sell2");
        // With the bag empty, selling the next quality gets an error notice back.
        Until(() => Toast("Equip not found"));
    }

    [Fact]
    public void Job21_ClaimAGiftAndOpenTenTickets()
    {
        Play("alice", "Aldric");
        Stock(70001, 2, 70002, 12);
        OpenBag();
        TapItem(70001);
        Assert.Equal("领取", Label("ToolUse(Clone)/bt_submit/Label"));
        Harness.Run("click ToolUse(Clone)/bt_submit");
        // Claiming uses one of the two (2 to 1) and adds one stone (10 to 11), which the notice
        // also names.
        Until(() => Count(70001) == 1 && Count(60001) == 11 && Toast("Strengthening Stone"));
        PlayerBasicInfoModel player = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        // The fight count is captured before opening, so the +10 can be checked against it.
        int fights = player.BossFightTimes;
        TapItem(70002);
        Assert.Equal("打开十个", Label("ToolUse(Clone)/bt_cancel/Label"));
        Harness.Run("click ToolUse(Clone)/bt_cancel");
        // Opening ten takes the 12 tickets down to 2 and adds ten boss fights.
        Until(() => Count(70002) == 2 && player.BossFightTimes == fights + 10);
        TapItem(70002);
        Harness.Run("click ToolUse(Clone)/bt_cancel");
        Until(() => Toast("Item not enough"));
        // With only 2 left, a second open-ten is refused and nothing is spent.
        Assert.Equal(2, Count(70002));
    }

    [Fact]
    public void Job22_UpgradeAGem()
    {
        Play("alice", "Aldric");
        OpenBag();
        TapItem(20101);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("GemLevelUp(Clone)"));
        // The gem starts with 0 of the 100 exp its upgrade needs.
        Assert.Equal("0/100", Label("GemLevelUp(Clone)/cost/expLevelInfo"));
        Harness.Run("click GemLevelUp(Clone)/LevelUpButton");
        // The first attempt fails, but it still raises the exp to 10.
        Until(() => Toast(Lang("@UpgradeGemFail")) && Label("GemLevelUp(Clone)/cost/expLevelInfo") == "10/100");
        // The server entry is set to 90 directly, under the lock, so the next attempt succeeds.
        lock (server.Lock) server.Accounts["alice"].Items.Find(x => x.itemId == 20101).exp = 90;
        Harness.Run("click GemLevelUp(Clone)/LevelUpButton");
        Until(() => Toast(Lang("@UpgradeGemSuccess")) && Count(20102) == 1);
        Assert.Equal("Ruby Lv2", Label("GemLevelUp(Clone)/content/BagItem/NameLabel"));
        Assert.Equal(1, Count(20101));
        // The two attempts together took 2 of the 10 stones.
        Assert.Equal(8, Count(60001));
    }

    [Fact]
    public void Job23_SynthesizeSoulBooksAndRunes()
    {
        Play("alice", "Aldric");
        Stock(95001, 3);
        OpenBag();
        // Only 2 of the tier 90003 books are held, against the 3 that the synthesis needs.
        TapItem(90003);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("BookSynthesisView(Clone)"));
        Assert.Equal("Needs Soul Book I 3 (you have 2)", Label("BookSynthesisView(Clone)/cost/BookLabel"));
        Harness.Run("click BookSynthesisView(Clone)/SynthesisButton");
        // The synthesis is refused for the missing book.
        Until(() => Toast(Lang("@ItemNumberNotEnough")));
        Harness.Run("click BookSynthesisView(Clone)/CloseButton");
        TapItem(95001);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("RuneSynthesisView(Clone)"));
        Harness.Run("click RuneSynthesisView(Clone)/SynthesisButton");
        // The rune synthesis turns the three 95001 runes into one 95002.
        Until(() => Count(95002) == 1 && Label("RuneSynthesisView(Clone)/list/95002/NumLabel") == "1");
        Assert.Equal(0, Count(95001));
        // Coins fall from 10000 to 9700, so the rune synthesis cost 300.
        Assert.Equal(9700, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin());
    }

    [Fact]
    public void Job24_RecycleAWordItem()
    {
        Play("alice", "Aldric");
        Stock(10007, 1);
        OpenBag();
        TapItem(10007);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("RecycleToolPanel(Clone)"));
        Assert.Equal("Give this word back for 10 coins?", Label("RecycleToolPanel(Clone)/contents/Label"));
        Harness.Run("click RecycleToolPanel(Clone)/bt_Confi");
        // The recycle pays the 10 coins named in the prompt, 10000 to 10010, and removes the word.
        Until(() => Count(10007) == 0 && ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin() == 10010);
        Assert.False(Shown("RecycleToolPanel(Clone)"));
    }

    [Fact]
    public void Job25_ExchangeCollectedWords()
    {
        Play("alice", "Aldric");
        // One each of 10002 to 10006 and two of 10007.
        Stock(10002, 1, 10003, 1, 10004, 1, 10005, 1, 10006, 1, 10007, 2);
        OpenBag();
        TapItem(10007);
        Harness.Run("click ToolUse(Clone)/bt_cancel");
        Until(() => Shown("ExchangeWordPanel(Clone)"));
        // With no earlier login days on record, the account counts 1 day.
        Assert.Equal("Words collected for 1 days", Label("ExchangeWordPanel(Clone)/middle_contant/Up_star_Content/collect"));
        Harness.Run("click ExchangeWordPanel(Clone)/middle_contant/RoleAttribute/Grid/1/exchangeBt");
        // Row 1 uses up 10002, takes 10007 from 2 to 1 and adds one stone, 10 to 11.
        Until(() => Count(10002) == 0 && Count(10007) == 1 && Count(60001) == 11);
        // The exchange also pays 500 coins, 10000 to 10500.
        Assert.Equal(10500, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin());
    }

    [Fact]
    public void TheWordExchangeGivesTheLastTierFromDay20()
    {
        Play("alice", "Aldric");
        lock (server.Lock)
        {
            // Adds the 19 days before today; with today's session this gives 20 login days, the
            // count that row 11 needs in this fact.
            for (int day = 1; day < 20; day++) server.Accounts["alice"].LoginDays.Add(System.DateTime.Today.AddDays(-day));
        }
        // Only one 10007 is stocked this time, so the exchange leaves none.
        Stock(10002, 1, 10003, 1, 10004, 1, 10005, 1, 10006, 1, 10007, 1);
        OpenBag();
        TapItem(10007);
        Harness.Run("click ToolUse(Clone)/bt_cancel");
        Until(() => Shown("ExchangeWordPanel(Clone)"));
        Harness.Run("click ExchangeWordPanel(Clone)/middle_contant/RoleAttribute/Grid/11/exchangeBt");
        // Tier 11: 11 strengthening stones besides the kit's 10.
        Until(() => Count(10007) == 0 && Count(60001) == 21);
    }

    [Fact]
    public void AnExpCardGivesTheExpItsRowNames()
    {
        Play("alice", "Aldric");
        Stock(70003, 1);
        OpenBag();
        TapItem(70003);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        // 1000 exp: level 2 for 100, level 3 for 400, and 500 of the 900 that level 4 needs.
        Until(() => Count(70003) == 0 && ModelManager.Instance.GetModel<RoleModel>().mainRole.exp == 500);
        Assert.Equal(3, ModelManager.Instance.GetModel<RoleModel>().GetMainRoleLevel());
    }

    [Fact]
    public void Job25_DonateAnExpeditionItem()
    {
        Play("alice", "Aldric");
        Stock(10017, 2);
        OpenBag();
        TapItem(10017);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        // One of the two items is donated, and the pop-up closes.
        Until(() => Count(10017) == 1 && !Shown("ToolUse(Clone)"));
        // The server's first expedition exp entry must equal the reward value of data row 10017
        // for that single donation.
        lock (server.Lock) Assert.Equal(DataManager.Instance.GetData<ContributionMaterialData>(10017).rewardvalue, server.Accounts["alice"].ExpeditionExp[0]);
    }

    // The rules the jobs rest on

    [Fact]
    public void OpeningAllGivesEachContainedItemAndTooFewShardsAreRefused()
    {
        Play("alice", "Aldric");
        Stock(94002, 3, 94001, 5);
        OpenBag();
        TapItem(94002);
        // On this item bt_cancel opens all three at once.
        Harness.Run("click ToolUse(Clone)/bt_cancel");
        // All three are gone, and item 20201 stands at 3.
        Until(() => Count(94002) == 0 && Count(20201) == 3);
        TapItem(94001);
        Assert.Equal("合成", Label("ToolUse(Clone)/bt_submit/Label"));
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Toast("Item not enough"));
        // Five shards are not enough, and all five remain.
        Assert.Equal(5, Count(94001));
    }

    [Fact]
    public void ASynthesisOpensOnTheTierOfTheTappedBook()
    {
        Play("alice", "Aldric");
        Stock(90004, 3);
        OpenBag();
        TapItem(90004);
        Harness.Run("click ToolUse(Clone)/bt_submit");
        Until(() => Shown("BookSynthesisView(Clone)"));
        // The list entry for the tapped tier, 90004, is the selected toggle.
        Assert.True(Commands.Find("BookSynthesisView(Clone)/list/90004").GetComponent<UIToggle>().value);
        Assert.Equal("Needs Diamonds 1000 (you have 100)", Label("BookSynthesisView(Clone)/cost/CoinLabel"));
        Harness.Run("click BookSynthesisView(Clone)/SynthesisButton");
        Until(() => Toast("Gold not enough"));
        // The refused synthesis keeps all three books.
        Assert.Equal(3, Count(90004));
    }
}
