// Jobs 26-35 (equipment, gems, the godly pop-ups and another player's gear) and the smelting jobs
// S1-S4, each run from scene 0 against the server stand-in with the commands a user types; a
// state that play would take long to reach is set in the server.
using System;
using GameServer;
using Player;
using Xunit;

public class EquipmentJobTests : JobTests
{
    // Taps the bag's tile of the piece with that equip id and waits for its detail.
    static void TapPiece(int equipId)
    {
        string tile = null;
        for (int i = 1; tile == null; i++)
        {
            string path = "EquipScrollView/Grid/BagEquipItem(Clone)#" + i;
            if (Commands.Find(path).GetComponent<BaseEquip>().GetEquipInfo().equipId == equipId) tile = path;
        }
        Harness.Run("click " + tile);
        Until(() => Shown("EquipOpContent(Clone)"));
    }

    // A label's text, or null while it is hidden.
    static string Text(string path) { return Shown(path) ? Label(path) : null; }

    static bool Notice(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    [Fact]
    public void Job26_ViewAPiecesDetail()
    {
        Play("alice", "Aldric");
        OpenBag();
        TapPiece(40101);
        Assert.Contains("Lv1 Rusty Sword", Label("EquipOpContent(Clone)/txt/LevelAndNameLabel"));
        Assert.Contains("Damage 10 - 20", Label("EquipOpContent(Clone)/txt/DescribeLabel"));
        Assert.Contains("Score: 30", Label("EquipOpContent(Clone)/txt/DescribeLabel"));
        // A plain piece in the bag offers selling, but no unloading and no baptizing.
        Assert.True(Shown("EquipOpContent(Clone)/CellBtn") && !Shown("EquipOpContent(Clone)/UnloadBtn") && !Shown("EquipOpContent(Clone)/BaptizeBtn"));
    }

    const string Op = "EquipOpContent(Clone)";

    /// <summary>
    /// Finds a piece by its template equipId, not its instance id. Setting equipId turns a piece
    /// into another kind, and the later lookup must then use the new id.
    /// </summary>
    static Equip.EquipInfo Kit(Account acc, int equipId) { return acc.Equips.Find(e => e.equipId == equipId); }

    /// <summary>
    /// The warrior is the role with itemId 7.
    /// </summary>
    static RoleInfo Warrior(Account acc) { return acc.Roles.Find(r => r.itemId == 7); }

    static int Count(int itemId) { return ModelManager.Instance.GetModel<ItemModel>().getItemCount(itemId); }

    static int Coin() { return ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin(); }

    /// <summary>
    /// Counts the BaseEquip tiles under the bag's grid.
    /// </summary>
    static int BagTiles() { return Commands.Find("Bag/middle_contant/EquipScrollView/Grid").GetComponentsInChildren<BaseEquip>().Length; }

    static string Sprite(string path) { return Commands.Find(path).GetComponent<UISprite>().spriteName; }

    // A slot's tap clears its new-piece mark, which the equipment check a second after the login
    // sync has set.
    void OpenScene(string scene)
    {
        Harness.Run("wait 1.2");
        Harness.Run("click SceneBar/" + scene);
        Until(() => Shown("MainMenu(Clone)/" + scene));
    }

    [Fact]
    public void Job27_StrengthenAPiece()
    {
        Play("alice", "Aldric");
        OpenBag();
        TapPiece(40101);
        Harness.Run("click " + Op + "/StrengthBtn");
        Until(() => Shown("BaptizeContent(Clone)"));
        Assert.Equal("装备强化", Label("BaptizeContent(Clone)/title_bg/Label"));
        Assert.Contains("强化精化： 1（当前拥有：10）", Label("BaptizeContent(Clone)/ButtomContents/txt/Label"));
        Harness.Run("click BaptizeContent(Clone)/OpenBtn");
        // One strengthening takes one 60001 stone, from 10 down to 9, and leaves 8000 coins; the
        // next level asks for 2 stones.
        Until(() => Label("BaptizeContent(Clone)/EquipItem/StrengthLabel") == "+1" && Count(60001) == 9);
        Assert.Equal(8000, Coin());
        Assert.Contains("强化精化： 2（当前拥有：9）", Label("BaptizeContent(Clone)/ButtomContents/txt/Label"));
    }

    [Fact]
    public void Job28_BaptizeAPiece()
    {
        PlayWith("alice", acc => Kit(acc, 40201).equipId = 40202);
        OpenBag();
        TapPiece(40202);
        Harness.Run("click " + Op + "/BaptizeBtn");
        Until(() => Shown("BaptizeContent(Clone)"));
        Assert.Equal("装备洗炼", Label("BaptizeContent(Clone)/title_bg/Label"));
        // Before the first baptize, the label has no "name : value" attribute.
        Assert.DoesNotContain(" : ", Label("BaptizeContent(Clone)/txt/AttributeLabel"));
        Harness.Run("click BaptizeContent(Clone)/OpenBtn");
        Until(() => Label("BaptizeContent(Clone)/txt/AttributeLabel").Contains(" : ") && Coin() == 9600);
        // After it, the label holds one of the four attributes with a number.
        Assert.Matches("(Strength|Agility|Intellect|Stamina) : [0-9]+", Label("BaptizeContent(Clone)/txt/AttributeLabel"));
    }

    [Fact]
    public void Job29_SellOnePiece()
    {
        Play("alice", "Aldric");
        OpenBag();
        TapPiece(40101);
        Harness.Run("click " + Op + "/CellBtn");
        // After selling, two tiles are left, and the piece is gone on the server too.
        Until(() => !Shown(Op) && BagTiles() == 2);
        lock (server.Lock) Assert.Null(Kit(server.Accounts["alice"], 40101));
    }

    [Fact]
    public void Job30_WearAndReplaceAPiece()
    {
        // 40201 becomes a second Fine Sword, 40104, so both swords are offered.
        PlayWith("alice", acc => Kit(acc, 40201).equipId = 40104);
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/equips/1");
        Until(() => Shown("ChangeEquipContent(Clone)/ScrollView2/Grid/SelectBox(Clone)#2"));
        // Slot 1 is empty, so the picker has no current box.
        Assert.False(Shown("ChangeEquipContent(Clone)/CurrBox"));
        Assert.Contains("Lv10 Fine Sword", Label("ChangeEquipContent(Clone)/ScrollView2/Grid/SelectBox(Clone)/NameLabel#1"));
        // The second box holds 40101, which the slot icon then shows.
        Harness.Run("click ChangeEquipContent(Clone)/ScrollView2/Grid/SelectBox(Clone)/ChangeBtn#2");
        Until(() => !Shown("ChangeEquipContent(Clone)") && Shown("MercenaryId/middle_content/equips/1/equip_pic"));
        Assert.Equal("40101", Sprite("MercenaryId/middle_content/equips/1/equip_pic/Icon"));
        Harness.Run("click MercenaryId/middle_content/equips/1");
        Until(() => Shown(Op + "/ChangeBtn"));
        Harness.Run("click " + Op + "/ChangeBtn");
        Until(() => Shown("ChangeEquipContent(Clone)/CurrBox") && Shown("ChangeEquipContent(Clone)/ScrollView1/Grid/SelectBox(Clone)"));
        // Replacing from a worn slot shows the current piece in CurrBox and the other sword in
        // ScrollView1.
        Harness.Run("click ChangeEquipContent(Clone)/ScrollView1/Grid/SelectBox(Clone)/ChangeBtn");
        Until(() => Sprite("MercenaryId/middle_content/equips/1/equip_pic/Icon") == "40104" && !Shown(Op));
        EquipModel model = ModelManager.Instance.GetModel<EquipModel>();
        Assert.Contains(model.getAllEquip(), e => e.equipId == 40101);
        // The server's part 1 holds the instance id of piece 40104, and 40101 is back in the
        // client's bag.
        lock (server.Lock) Assert.Equal(Kit(server.Accounts["alice"], 40104).id, Warrior(server.Accounts["alice"]).equips.Find(w => w.part == 1).equipId);
    }

    [Fact]
    public void Job31_TakeAPieceOff()
    {
        // The warrior starts with 40101 worn in part 1.
        PlayWith("alice", acc => Warrior(acc).equips.Add(new RoleEquip { part = 1, equipId = Kit(acc, 40101).id }));
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/equips/1");
        Until(() => Shown(Op + "/UnloadBtn"));
        // A worn piece offers no selling.
        Assert.False(Shown(Op + "/CellBtn"));
        Harness.Run("click " + Op + "/UnloadBtn");
        // The role's push and the reply come one after the other: the piece is back in the bag
        // once both are read.
        Until(() => !Shown("MercenaryId/middle_content/equips/1/equip_pic") && ModelManager.Instance.GetModel<EquipModel>().getFreeEquipCount() == 3);
        lock (server.Lock) Assert.Empty(Warrior(server.Accounts["alice"]).equips);
    }

    // A level 10 sword (its gem button shows from level 10 on), set up by setUp, on a role of the
    // level given; its gem slots shown.
    void PlayWithFineSword(int level, Action<Equip.EquipInfo> setUp)
    {
        PlayWith("alice", acc =>
        {
            acc.MainRole.level = level;
            Kit(acc, 40101).equipId = 40104;
            // The piece is looked up under 40104, so this must come after the retyping above.
            setUp(Kit(acc, 40104));
        });
        OpenBag();
        TapPiece(40104);
        Harness.Run("click " + Op + "/StoneBtn");
        Until(() => Shown("StoneDressView(Clone)"));
    }

    const string Stones = "StoneDressView(Clone)/bg/";

    [Fact]
    public void Job32_PunchGemSlotsInOrder()
    {
        PlayWithFineSword(10, sword => { });
        Assert.Equal(Lang("@ClickToPunch"), Label(Stones + "item1/Label"));
        // Slot 3 is tapped before slot 2 is punched; the confirm asks for slot 2 first and only
        // closes.
        Harness.Run("click " + Stones + "item3");
        Until(() => Shown("Confirm Panel(Clone)"));
        Assert.Contains(HTMLTextParser.FillParams(Lang("@PlzPunchPreSlot"), "2"), Harness.Run("show Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Harness.Run("click " + Stones + "item1");
        Until(() => Shown("Confirm Panel(Clone)") && Harness.Run("show Confirm Panel(Clone)").Contains("Coins x1000"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // Punching slot 1 costs 1000 coins.
        Until(() => Shown(Stones + "item1/equip_pic/unlock") && Coin() == 9000);
        lock (server.Lock)
        {
            // On the server an open slot holds 0 and a closed one -1.
            Assert.Equal(0, Kit(server.Accounts["alice"], 40104).gemInfos[0].gemItemId);
            Assert.Equal(-1, Kit(server.Accounts["alice"], 40104).gemInfos[2].gemItemId);
        }
    }

    [Fact]
    public void Job33_InlayAndRemoveGems()
    {
        // Slots 1 and 2 are opened in advance.
        PlayWithFineSword(10, sword => { sword.gemInfos[0].gemItemId = 0; sword.gemInfos[1].gemItemId = 0; });
        Harness.Run("click " + Stones + "item1");
        Until(() => Shown("GemSelect(Clone)/ScrollView/Grid/GemItem(Clone)"));
        Assert.Equal("Ruby Lv1", Label("GemSelect(Clone)/ScrollView/Grid/GemItem(Clone)/NameLabel"));
        Harness.Run("click GemSelect(Clone)/ScrollView/Grid/GemItem(Clone)");
        // Each inlay takes one Ruby Lv1 (20101): two rubies go 1, then 0.
        Until(() => !Shown("GemSelect(Clone)") && Text(Stones + "item1/Label") == "Ruby Lv1" && Count(20101) == 1);
        Assert.Equal("Strength:10", Label(Stones + "item1/AttributeLabel"));
        Harness.Run("click " + Stones + "item2");
        Until(() => Shown("GemSelect(Clone)/ScrollView/Grid/GemItem(Clone)"));
        Harness.Run("click GemSelect(Clone)/ScrollView/Grid/GemItem(Clone)");
        Until(() => Text(Stones + "item2/Label") == "Ruby Lv1" && Count(20101) == 0);
        Harness.Run("click " + Stones + "item1");
        // Tapping a filled slot takes its gem back, and TakeAllBtn takes the rest, so both rubies
        // return.
        Until(() => !Shown(Stones + "item1/Label") && Count(20101) == 1);
        Harness.Run("click StoneDressView(Clone)/TakeAllBtn");
        Until(() => !Shown(Stones + "item2/Label") && Count(20101) == 2);
        // The server's slot 2 is open and empty again.
        lock (server.Lock) Assert.Equal(0, Kit(server.Accounts["alice"], 40104).gemInfos[1].gemItemId);
    }

    [Fact]
    public void Job34_TheGodlyButtonsOpenTheirPopUps()
    {
        // godlyAttrId 1009 shows as "Life Regen+5%".
        PlayWith("alice", acc => Kit(acc, 40101).godlyAttrId = 1009);
        OpenBag();
        TapPiece(40101);
        Assert.Contains("Life Regen+5%", Label(Op + "/txt/ArtifactLabel"));
        // Each button's view opens on top of the last; none is closed in between.
        foreach (string[] pop in new[] { new[] { "GodlyAnnexationBtn", "GodlySwallowView" }, new[] { "GodlyInheritanceBtn", "GodlyExtendView" }, new[] { "GodlyCompountBtn", "GodlyCompoundView" } })
        {
            Harness.Run("click " + Op + "/" + pop[0]);
            Until(() => Shown(pop[1] + "(Clone)"));
        }
    }

    [Fact]
    public void Job35_SeeAnAllianceMembersGear()
    {
        // Both accounts are signed in once, so both exist before the server is changed.
        Play("bob", "Brenna");
        Play("alice", "Aldric");
        lock (server.Lock)
        {
            Account alice = server.Accounts["alice"], bob = server.Accounts["bob"];
            // The mercenary that fights wears what the mercenary screen dresses it in.
            Warrior(bob).equips.Add(new RoleEquip { part = 2, equipId = Kit(bob, 40201).id });
            Guild dawn = new Guild { Id = server.NextId(), Name = "Dawn" };
            server.Guilds.Add(dawn);
            // Both join one guild, with alice as its leader.
            alice.Guild = bob.Guild = dawn;
            alice.Position = (int)Alliance.AlliancPosition.LEADER;
            dawn.Members.Add(alice);
            dawn.Members.Add(bob);
        }
        // Alice signs in again so the client gets the guild set up above.
        EnterGame("alice");
        Until(() => Shown("MainMenu(Clone)/MainPage"));
        Harness.Run("click MainPage/middle_buttons/alliance");
        Until(() => Shown("MainMenu(Clone)/AllianceId"));
        Harness.Run("click AllianceId/Head_buttons/Members");
        Until(() => Shown("AllianceMembersView(Clone)/contents/Grid/AllianceMemberItem(Clone)#2"));
        // The second member tile is bob's.
        Harness.Run("click AllianceMembersView(Clone)/contents/Grid/AllianceMemberItem(Clone)#2");
        Until(() => Shown("MemberOperationView(Clone)"));
        Harness.Run("click MemberOperationView(Clone)/Content/Icon");
        Until(() => Shown("OtherPlayerView(Clone)"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@LevelName"), "1", "Warrior"), Label("OtherPlayerView(Clone)/Info/LevelAndNameLabel"));
        Assert.Equal("40201", Sprite("OtherPlayerView(Clone)/equips/2/equip_pic/Icon"));
        Assert.False(Shown("OtherPlayerView(Clone)/equips/1/equip_pic"));
        Harness.Run("click OtherPlayerView(Clone)/equips/2");
        Until(() => Shown(Op));
        Assert.Contains("Lv1 Rusty Helmet", Label(Op + "/txt/LevelAndNameLabel"));
        // Another player's piece offers no unloading, changing or strengthening.
        Assert.False(Shown(Op + "/UnloadBtn") || Shown(Op + "/ChangeBtn") || Shown(Op + "/StrengthBtn"));
    }

    const string Slots = "SmeltView(Clone)/SmeltView/Container/items";

    static int SmeltValue() { return ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getSmeltValue(); }

    /// <summary>
    /// A null button opens the smelting view only.
    /// </summary>
    static void OpenSmelt(string button)
    {
        Harness.Run("click MainPage/button_s/smelt");
        Until(() => Shown("SmeltView(Clone)"));
        if (button != null) Harness.Run("click SmeltView(Clone)/SmeltView/" + button);
    }

    [Fact]
    public void JobS1_SmeltChosenPieces()
    {
        Play("alice", "Aldric");
        OpenSmelt(null);
        // Slots 0 to 2 are filled and slot 3 is empty.
        Until(() => Shown(Slots + "2/equip_pic"));
        Assert.False(Shown(Slots + "3/equip_pic"));
        Assert.Equal("40101", Sprite(Slots + "0/equip_pic/Icon"));
        // A filled slot empties on a tap; an empty one opens the picker with the others checked.
        Harness.Run("click " + Slots + "0");
        // Emptying a slot is the client's alone: the tile hides with no wait.
        Assert.False(Shown(Slots + "0/equip_pic"));
        Harness.Run("click " + Slots + "0");
        Until(() => Shown("ChangeEquipContent(Clone)/ScrollView2/Grid/SelectBox(Clone)/Toggle#3"));
        // In the picker, the removed piece is unchecked and the pieces still in slots are checked.
        Assert.False(Commands.Find("SelectBox(Clone)/Toggle#1").GetComponent<UIToggle>().value);
        Assert.True(Commands.Find("SelectBox(Clone)/Toggle#2").GetComponent<UIToggle>().value);
        Harness.Run("click ChangeEquipContent(Clone)/ScrollView2/Grid/SelectBox(Clone)/Toggle#1");
        Harness.Run("click ChangeEquipContent(Clone)/SubmitBtn");
        Until(() => !Shown("ChangeEquipContent(Clone)") && Shown(Slots + "2/equip_pic"));
        // The re-picked 40101 lands in slot 2.
        Assert.Equal("40101", Sprite(Slots + "2/equip_pic/Icon"));
        Harness.Run("click SmeltView(Clone)/SmeltView/Smelt");
        // Smelting all three brings 21 smelting points and leaves no piece on the client or the
        // server.
        Until(() => Label("SmeltView(Clone)/SmeltView/txt/Label") == "当前熔炼值 [00ff00]21" && !Shown(Slots + "0/equip_pic"));
        Assert.Equal(0, ModelManager.Instance.GetModel<EquipModel>().getFreeEquipCount());
        lock (server.Lock) Assert.Empty(server.Accounts["alice"].Equips);
    }

    [Fact]
    public void JobS2_BatchSmeltByQuality()
    {
        PlayWith("alice", acc => Kit(acc, 40201).equipId = 40202);
        OpenSmelt("BatchSmelt");
        Until(() => Shown("EquipBatchSmelt(Clone)") && !Shown("SmeltView(Clone)"));
        Harness.Run("click EquipBatchSmelt(Clone)/Confirm");
        // Confirming with no quality chosen only shows a notice.
        Until(() => Notice("请至少选择一个品质熔炼"));
        Harness.Run("click EquipBatchSmelt(Clone)/items/quality1");
        Assert.True(Shown("EquipBatchSmelt(Clone)/items/quality1/Hook"));
        Harness.Run("click EquipBatchSmelt(Clone)/Confirm");
        // Smelting quality 1 brings 14 points and leaves only 40202.
        Until(() => SmeltValue() == 14);
        EquipModel model = ModelManager.Instance.GetModel<EquipModel>();
        Assert.Equal(40202, Assert.Single(model.getAllEquip()).equipId);
    }

    [Fact]
    public void JobS3_ForgeAPiece()
    {
        PlayWith("alice", acc => acc.Player.smeltValue = 150);
        OpenSmelt("EquipBuilding");
        Until(() => Shown("EquipBuildingView(Clone)") && Label("EquipBuildingView(Clone)/RefreshTimes/Count") == "3");
        // The cost of 100 against 150 owned shows in green.
        Assert.Equal("[00ff00]" + HTMLTextParser.FillParams(Lang("@CurrentOwnInfo"), "100", "150"), Label("EquipBuildingView(Clone)/SmeltValue"));
        Harness.Run("click EquipBuildingView(Clone)/RefreshBtn");
        // One of three free refreshes is used.
        Until(() => Label("EquipBuildingView(Clone)/RefreshTimes/Count") == "2");
        // The offer is of the role's level.
        Assert.Contains("Lv1 ", Label("EquipBuildingView(Clone)/txt/LevelAndNameLabel"));
        Harness.Run("click EquipBuildingView(Clone)/BuildBtn");
        // Forging costs 100, from 150 down to 50, and adds a fourth piece.
        Until(() => !Shown("EquipBuildingView(Clone)") && SmeltValue() == 50);
        Assert.Equal(4, ModelManager.Instance.GetModel<EquipModel>().getFreeEquipCount());
        OpenSmelt("EquipBuilding");
        // With 50 left, the cost shows in red and forging is refused.
        Until(() => Shown("EquipBuildingView(Clone)") && Label("EquipBuildingView(Clone)/SmeltValue").StartsWith("[ff0000]"));
        Harness.Run("click EquipBuildingView(Clone)/BuildBtn");
        Until(() => Notice("Equip create smelt value not enough"));
    }

    [Fact]
    public void JobS4_ForgeAGodlyPiece()
    {
        PlayWith("alice", acc =>
        {
            acc.MainRole.level = 10;
            acc.Player.reputationValue = 1500;
            acc.Player.smeltValue = 9000;
        });
        OpenSmelt("SpecialBuilding");
        Until(() => Shown("SpecialBuildingView(Clone)/ScrollView/Grid/SpecialItem(Clone)#3"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@MyReputation"), "1500"), Label("SpecialBuildingView(Clone)/ReputationLabel"));
        Assert.Equal("Lv10 Fine Sword", Label("SpecialItem(Clone)/LevelAndNameLabel#1"));
        Assert.Equal("Physical Defense Bonus+5%\n", Label("SpecialItem(Clone)/GodlyLabel#1"));
        Harness.Run("click SpecialItem(Clone)/BuildBtn#1");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        EquipModel model = ModelManager.Instance.GetModel<EquipModel>();
        Until(() => model.getEquipInfosByGoldy().Count == 1);
        // The first special piece costs 1000 reputation (1500 to 500) and 8000 smelting points
        // (9000 to 1000).
        Assert.Equal(HTMLTextParser.FillParams(Lang("@MyReputation"), "500"), Label("SpecialBuildingView(Clone)/ReputationLabel"));
        Equip.EquipInfo godly = model.getEquipInfosByGoldy()[0];
        // It is a Fine Sword, 40104, with godlyAttrId2 2001.
        Assert.Equal(40104, godly.equipId);
        Assert.Equal(2001, godly.godlyAttrId2);
        Assert.Equal(1000, SmeltValue());
        // Too little reputation and smelting points are left for another.
        Harness.Run("click SpecialItem(Clone)/BuildBtn#2");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Notice(Lang("@LackItem")));
        // The refused second forge leaves the server with four pieces.
        lock (server.Lock) Assert.Equal(4, server.Accounts["alice"].Equips.Count);
    }

    // The rules the jobs rest on

    [Fact]
    public void StrengtheningStopsWithoutStonesAndAtTheTopLevel()
    {
        PlayWith("alice", acc =>
        {
            // Only one strengthening stone is left.
            acc.Items.Find(i => i.itemId == 60001).count = 1;
            // 40201 starts at strength 20, where the server answers with the top-level notice.
            Kit(acc, 40201).strength = 20;
        });
        OpenBag();
        TapPiece(40101);
        Harness.Run("click " + Op + "/StrengthBtn");
        Until(() => Shown("BaptizeContent(Clone)"));
        Harness.Run("click BaptizeContent(Clone)/OpenBtn");
        Until(() => Label("BaptizeContent(Clone)/EquipItem/StrengthLabel") == "+1" && Count(60001) == 0);
        Harness.Run("click BaptizeContent(Clone)/OpenBtn");
        Until(() => Notice("Item not enough"));
        Harness.Run("click BaptizeContent(Clone)/CloseButton");
        Harness.Run("click " + Op + "/CloseButton");
        TapPiece(40201);
        Harness.Run("click " + Op + "/StrengthBtn");
        Until(() => Shown("BaptizeContent(Clone)"));
        Harness.Run("click BaptizeContent(Clone)/OpenBtn");
        Until(() => Notice("Equip strength max level"));
        // The failed attempts change nothing on the server: strengths stay 1 and 20.
        lock (server.Lock) Assert.Equal(new[] { 1, 20 }, new[] { Kit(server.Accounts["alice"], 40101).strength, Kit(server.Accounts["alice"], 40201).strength });
    }

    [Fact]
    public void GemSlotsNeedRoleLevelTenAndHammers()
    {
        PlayWithFineSword(9, sword => { });
        Harness.Run("click " + Stones + "item1");
        // At role level 9 a notice names level 10 and no confirm opens.
        Until(() => Notice(HTMLTextParser.FillParams(Lang("@EmbedGemMsg"), "10")));
        Assert.False(Shown("Confirm Panel(Clone)"));
        // Slot 1 is opened on the server, and a new sign-in brings the change to the client.
        lock (server.Lock) Kit(server.Accounts["alice"], 40104).gemInfos[0].gemItemId = 0;
        Harness.Run("click StoneDressView(Clone)/CloseButton");
        Harness.Run("click " + Op + "/CloseButton");
        EnterGame("alice");
        Until(() => Shown("MainMenu(Clone)/MainPage"));
        OpenBag();
        TapPiece(40104);
        Harness.Run("click " + Op + "/StoneBtn");
        Until(() => Shown("StoneDressView(Clone)"));
        Harness.Run("click " + Stones + "item2");
        // Punching slot 2 asks for one Bronze Hammer; with none, the server refuses and the slot
        // stays -1.
        Until(() => Shown("Confirm Panel(Clone)") && Harness.Run("show Confirm Panel(Clone)").Contains("Bronze Hammer x1"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Notice("Item not enough"));
        lock (server.Lock) Assert.Equal(-1, Kit(server.Accounts["alice"], 40104).gemInfos[1].gemItemId);
    }

    [Fact]
    public void AnEmptySlotOffersOnlyWhatTheRoleMayWear()
    {
        Play("alice", "Aldric");
        OpenScene("MercenaryId");
        // With role 1002 picked, slot 1 offers only DontChoose and slot 2 offers pieces.
        Harness.Run("click MercenaryId/Head_buttons/heads/1002");
        Harness.Run("click MercenaryId/middle_content/equips/1");
        Until(() => Shown("ChangeEquipContent(Clone)/DontChoose"));
        Assert.False(Shown("SelectBox(Clone)"));
        Harness.Run("click ChangeEquipContent(Clone)/CloseButton");
        Harness.Run("click MercenaryId/middle_content/equips/2");
        Until(() => Shown("ChangeEquipContent(Clone)/ScrollView2/Grid/SelectBox(Clone)"));
        Assert.False(Shown("ChangeEquipContent(Clone)/DontChoose"));
    }

    [Fact]
    public void SmeltingAHighLevelPieceAsksFirstAndGodlyPiecesStayOut()
    {
        PlayWith("alice", acc =>
        {
            // 40201 becomes 40204, and 40301 gets a godly attribute.
            Kit(acc, 40201).equipId = 40204;
            Kit(acc, 40301).godlyAttrId = 1004;
        });
        OpenSmelt(null);
        Until(() => Shown(Slots + "1/equip_pic"));
        // Only two slots fill, so the godly piece is kept out.
        Assert.False(Shown(Slots + "2/equip_pic"));
        Harness.Run("click SmeltView(Clone)/SmeltView/Smelt");
        // The higher-level piece brings a confirm before smelting.
        Until(() => Shown("Confirm Panel(Clone)") && Harness.Run("show Confirm Panel(Clone)").Contains(Lang("@SmeltConfirm_LvMsg")));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // Smelting gives 252 points, and only the godly piece is left on the server.
        Until(() => SmeltValue() == 252);
        lock (server.Lock) Assert.Equal(1004, Assert.Single(server.Accounts["alice"].Equips).godlyAttrId);
    }

    [Fact]
    public void ForgeRefreshesCostDiamondsOnceTheFreeOnesAreUsed()
    {
        PlayWith("alice", acc =>
        {
            acc.RefreshDay = DateTime.Today;
            // Today's free refreshes are all used.
            acc.FreeRefreshes = 0;
        });
        OpenSmelt("EquipBuilding");
        Until(() => Shown("EquipBuildingView(Clone)") && Label("EquipBuildingView(Clone)/RefreshTimes/Count") == "0");
        Harness.Run("click EquipBuildingView(Clone)/RefreshBtn");
        // The confirm names a price of 20; after the OK, gold ends at 80 and the free count stays
        // at 0.
        Until(() => Shown("Confirm Panel(Clone)") && Harness.Run("show Confirm Panel(Clone)").Contains(HTMLTextParser.FillParams(Lang("@ConfirmToRefresh_Msg"), "20")));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold() == 80);
        Assert.Equal("0", Label("EquipBuildingView(Clone)/RefreshTimes/Count"));
    }
}
