// Jobs 85-93 (mercenaries and skills), each run from scene 0 against the server stand-in with the
// commands a user types; a state that play would take long to reach is set in the server.
using System;
using GameServer;
using Player;
using Xunit;

/// <summary>
/// Each test enters through Play or PlayWith. States that would take long to reach by playing
/// (levels, stars, items, coins) are written into the server account before the client enters
/// again.
/// </summary>
public class MercenariesJobTests : JobTests
{
    /// <summary>
    /// Returns null when no role has that itemId, so a setUp touching a missing role throws inside
    /// PlayWith.
    /// </summary>
    static RoleInfo Role(Account acc, int itemId) { return acc.Roles.Find(r => r.itemId == itemId); }

    void OpenScene(string scene)
    {
        Harness.Run("click SceneBar/" + scene);
        Until(() => Shown("MainMenu(Clone)/" + scene));
    }

    /// <summary>
    /// The asserts below expect icon sprite names to be item or skill ids, for example the equipped
    /// 40101 at 403.
    /// </summary>
    static string Sprite(string path) { return Commands.Find(path).GetComponent<UISprite>().spriteName; }

    /// <summary>
    /// Used inside Until, because the notice panel's text can appear some frames after the click.
    /// </summary>
    static bool Notice(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    [Fact]
    public void Job85_ViewARoleAndSwitchHeroes()
    {
        PlayWith("alice", acc =>
        {
            // The equip is found by its equipId among the account's equips, and its instance id is
            // what RoleEquip stores. If the account had no 40101, Find would return null and the
            // .id would throw.
            Role(acc, 7).equips.Add(new RoleEquip { part = 1, equipId = acc.Equips.Find(e => e.equipId == 40101).id });
            // A chained assignment: both roles get star level 1.
            Role(acc, 7).starLevel = Role(acc, 8).starLevel = 1;
        });
        OpenScene("MercenaryId");
        Assert.Equal("Warrior", Label("MercenaryId/middle_content/RoleInfo/nameLabel"));
        // The damage its fights use: 20 + 6 a level.
        Assert.Equal("26~26", Label("MercenaryId/middle_content/Damage/Damage"));
        // The icon in equip slot 1 is the equip put on in setUp.
        Assert.Equal("40101", Sprite("MercenaryId/middle_content/equips/1/equip_pic/Icon"));
        Assert.Equal("7101", Sprite("MercenaryId/middle_content/skills/skill1/equip_pic/Icon"));
        Assert.True(Shown("3Droles/1001"));
        Harness.Run("click MercenaryId/Head_buttons/heads/1002");
        Assert.Equal("Archer", Label("MercenaryId/middle_content/RoleInfo/nameLabel"));
        Assert.Equal("8101", Sprite("MercenaryId/middle_content/skills/skill1/equip_pic/Icon"));
        // The second hero has no equip, so its slot shows no picture.
        Assert.False(Shown("MercenaryId/middle_content/equips/1/equip_pic"));
        // Only the chosen hero's 3D model is shown; switching heroes swaps it.
        Assert.True(Shown("3Droles/1002") && !Shown("3Droles/1001"));
        Harness.Run("click MercenaryId/middle_content/skills/skill1");
        Until(() => Shown("SkillInfo(Clone)") && Label("SkillInfo(Clone)/skillName") == "Quick Shot");
    }

    [Fact]
    public void Job86_SetTheFightingMercenary()
    {
        Play("alice", "Aldric");
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/Head_buttons/heads/1002");
        // The second hero's button first reads @InBreak and changes to @State once the server has
        // answered; the change is polled for at 423.
        Assert.Equal(Lang("@InBreak"), Label("MercenaryId/middle_content/Buttons/bt4/Label"));
        Harness.Run("click MercenaryId/middle_content/Buttons/bt4");
        Until(() => Label("MercenaryId/middle_content/Buttons/bt4/Label") == Lang("@State"));
        Harness.Run("click MercenaryId/Head_buttons/heads/1001");
        // After the switch, the first hero's button reads @InBreak again, so only one hero holds
        // the fighting state at a time.
        Assert.Equal(Lang("@InBreak"), Label("MercenaryId/middle_content/Buttons/bt4/Label"));
    }

    [Fact]
    public void Job87_RaiseAMercenarysStarsWithSoulStones()
    {
        // Adds a stack of two 90004 items under instance id 900. These are the 75-exp books in the
        // comment below.
        PlayWith("alice", acc => acc.Items.Add(new Item.ItemInfo { id = 900, itemId = 90004, count = 2 }));
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/Buttons/StarUp");
        Until(() => Shown("MercenaryUpstartView(Clone)"));
        // Before any book is staged, the hero is at 0 of the 100 exp that star 1 takes.
        Assert.Equal("0/100", Label("MercenaryUpstartView(Clone)/exp/Label"));
        Harness.Run("click MercenaryUpstartView(Clone)/OneKeyFull");
        // Two books of 75 and two of 30 exp: star 1 (100 exp) and 110 towards star 2.
        Assert.Equal("110/200", Label("MercenaryUpstartView(Clone)/exp/Label"));
        // While books are staged, star 1 shows as a preview before StartUpStar is clicked.
        Assert.True(Shown("MercenaryUpstartView(Clone)/stars/1/Icon"));
        Harness.Run("click MercenaryUpstartView(Clone)/StartUpStar");
        // Confirming fills star 1 in the mercenary view and empties the staging slot.
        Until(() => Shown("MercenaryId/middle_content/infos/star/stars/1/Icon") && !Shown("MercenaryUpstartView(Clone)/use/1/equip_pic/Icon"));
        Assert.Equal("110/200", Label("MercenaryUpstartView(Clone)/exp/Label"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@TodaySurplusNum"), "1", "5"), Label("MercenaryUpstartView(Clone)/UseInfoLabel"));
        // No soul stone is left to choose.
        Harness.Run("click MercenaryUpstartView(Clone)/OneKeyFull");
        // A second OneKeyFull has nothing left to stage and shows a notice instead.
        Until(() => Notice(Lang("@NoItemToSelect")));
    }

    [Fact]
    public void Job88_ActivateAHalo()
    {
        // Star 3 is set on the server; the halo view below then offers halo 1 for activation,
        // while halo 2 at 457 stays unactivated with its button disabled.
        PlayWith("alice", acc => Role(acc, 7).starLevel = 3);
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/Buttons/Halo");
        Until(() => Shown("MercenaryHaloView(Clone)"));
        Assert.Equal("Halo of Might", Label("MercenaryHaloView(Clone)/halos/1/NameLabel"));
        Harness.Run("click MercenaryHaloView(Clone)/halos/2");
        Assert.Equal(Lang("@NotActivationHalo"), Label("MercenaryHaloView(Clone)/info/ActiveLabel"));
        Assert.False(Commands.Find("MercenaryHaloView(Clone)/ActiveButton").GetComponent<UIButton>().isEnabled);
        Harness.Run("click MercenaryHaloView(Clone)/halos/1");
        Assert.Equal(Lang("@ActivationHalo"), Label("MercenaryHaloView(Clone)/info/ActiveLabel"));
        Harness.Run("click MercenaryHaloView(Clone)/ActiveButton");
        // The halo effect shows and the label changes only after the server confirms, so both are
        // polled.
        Until(() => Shown("MercenaryHaloView(Clone)/halos/1/Effect") && Label("MercenaryHaloView(Clone)/info/ActiveLabel") == Lang("@HasActivationHalo"));
        // Read from the client's model after the activation has gone through.
        Assert.Equal(0, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getCoin());
    }

    [Fact]
    public void Job89_OrderAndReplaceAMercenarysSkills()
    {
        // Star 2 opens two slots, as the slots' own texts tell.
        PlayWith("alice", acc => Role(acc, 7).starLevel = 2);
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/Buttons/Skills");
        Until(() => Shown("MercenarySkillView(Clone)"));
        string grid = "MercenarySkillView(Clone)/Scroll View/Grid/";
        // Slot 0 holds Cleave, slot 1 shows the prompt for an empty slot and slot 2 is still
        // locked.
        Assert.Equal("Cleave", Label(grid + "0/Unlock/txt/name"));
        Assert.Equal(Lang("@SkillBaankPrompt"), Label(grid + "1/LockDesc"));
        Assert.True(Shown(grid + "2/Lock"));
        Harness.Run("click " + grid + "1");
        Until(() => Shown("ChangeSkillPop(Clone)"));
        Harness.Run("click ChangeSkillPop(Clone)/Container/Scroll View/Grid/1");
        Harness.Run("click ChangeSkillPop(Clone)/Container/Save");
        // The chosen skill fills slot 1 once the save has gone through.
        Until(() => Shown(grid + "1/Unlock") && Label(grid + "1/Unlock/txt/name") == "Taunt");
        Harness.Run("click " + grid + "1/Unlock/MoveUpBtn");
        // MoveUpBtn swaps slot 1 with slot 0.
        Until(() => Label(grid + "0/Unlock/txt/name") == "Taunt" && Label(grid + "1/Unlock/txt/name") == "Cleave");
        // The mercenary view's first skill icon follows the new order: 7102 now, where Job85 saw
        // 7101.
        Assert.Equal("7102", Sprite("MercenaryId/middle_content/skills/skill1/equip_pic/Icon"));
    }

    [Fact]
    public void Job90_TheBaptizeButtonOpensItsPopUp()
    {
        Play("alice", "Aldric");
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/Buttons/Baptize");
        Until(() => Shown("MercenaryBaptizeView(Clone)"));
        Harness.Run("click MercenaryBaptizeView(Clone)/CloseButton");
        Until(() => !Shown("MercenaryBaptizeView(Clone)"));
    }

    [Fact]
    public void Job91_ViewAndReorderTheSkillLineUps()
    {
        PlayWith("alice", acc => acc.MainRole.level = 15);
        OpenScene("SkillId");
        string grid = "SkillId/middle/Scroll View/Grid/";
        // The attack line-up is open by default with @Explain2, and the hook tab at 513 shows
        // @Explain1.
        Assert.Equal(Lang("@Explain2"), Label("SkillId/down/SkillDesc"));
        Assert.Equal("Heavy Strike", Label(grid + "0/Unlock/txt/name"));
        Assert.Equal("Shield Wall", Label(grid + "1/Unlock/txt/name"));
        Assert.True(Shown(grid + "2/Lock"));
        // Moves Shield Wall above Heavy Strike in the attack line-up; 516 and 517 show the order
        // still holds after visiting the hook tab.
        Harness.Run("click " + grid + "1/Unlock/MoveUpBtn");
        Until(() => Label(grid + "0/Unlock/txt/name") == "Shield Wall");
        // The hook line-up keeps its own order.
        Harness.Run("click SkillId/menu/Hook");
        Assert.Equal(Lang("@Explain1"), Label("SkillId/down/SkillDesc"));
        Assert.Equal("Heavy Strike", Label(grid + "0/Unlock/txt/name"));
        Harness.Run("click SkillId/menu/Attack");
        Assert.Equal("Shield Wall", Label(grid + "0/Unlock/txt/name"));
    }

    [Fact]
    public void Job92_ChooseTheCarriedSkills()
    {
        PlayWith("alice", acc => acc.MainRole.level = 15);
        OpenScene("SkillId");
        string grid = "SkillId/middle/Scroll View/Grid/";
        Harness.Run("click SkillId/down/ChangeSkill");
        Until(() => Shown("ChangeSkillPop(Clone)"));
        string items = "ChangeSkillPop(Clone)/Container/Scroll View/Grid/";
        // Both unlocked skills start out selected in the pop-up.
        Assert.True(Shown(items + "0/Select/Selected") && Shown(items + "1/Select/Selected"));
        Harness.Run("click " + items + "0");
        Assert.False(Shown(items + "0/Select/Selected"));
        Harness.Run("click ChangeSkillPop(Clone)/Container/Save");
        // After the save only Shield Wall is carried: it moves to slot 0 and slot 1 no longer
        // shows an unlocked skill.
        Until(() => !Shown("ChangeSkillPop(Clone)") && Label(grid + "0/Unlock/txt/name") == "Shield Wall" && !Shown(grid + "1/Unlock"));
        Assert.Equal("已开启新技能空间", Label(grid + "1/LockDesc"));
        // The saved line-up grows with the level: level 25 opens a third slot.
        lock (server.Lock) server.Accounts["alice"].MainRole.level = 25;
        // The client has to enter the game again to read the level changed on the server.
        EnterGame("alice");
        Until(() => Shown("MainMenu(Clone)/MainPage"));
        OpenScene("SkillId");
        Assert.Equal("已开启新技能空间", Label(grid + "2/LockDesc"));
    }

    [Fact]
    public void Job93_SkillSpecializationAndUpgrade()
    {
        Play("alice", "Aldric");
        OpenScene("SkillId");
        Harness.Run("click SkillId/down/Specialization");
        // At the starting level the specialization button shows only this notice, and at 550 no
        // pop-up opens.
        Until(() => Notice("等级需要达到55级才能开启技能专精"));
        Assert.False(Shown("SkillSpecialization(Clone)"));

        int heavyStrike;
        lock (server.Lock)
        {
            server.Accounts["alice"].MainRole.level = 55;
            // The skill with itemId 101 is Heavy Strike; its instance id names its row at 563.
            heavyStrike = server.Accounts["alice"].Skills.Find(s => s.itemId == 101).id;
        }
        EnterGame("alice");
        Until(() => Shown("MainMenu(Clone)/MainPage"));
        OpenScene("SkillId");
        Harness.Run("click SkillId/down/Specialization");
        Until(() => Shown("SkillSpecialization(Clone)"));
        string item = "SkillSpecialization(Clone)/Container/Scroll View/Grid/" + heavyStrike + "/";
        Assert.Equal("Heavy Strike", Label(item + "Content/txt/name"));
        Harness.Run("click " + item + "Upgrade");
        Until(() => Shown("SkillUpgradeContent(Clone)"));
        // Heavy Strike starts at 0 of the 200 exp its next level takes.
        Assert.Equal("0/200", Label("SkillUpgradeContent(Clone)/exp/Label"));
        Harness.Run("click SkillUpgradeContent(Clone)/ButtomContents/Grid/Item1/Icon");
        Harness.Run("click SkillUpgradeContent(Clone)/UpgradeOne");
        // One item gives 100 exp, and at 571 the stack left reads x2.
        Until(() => Label("SkillUpgradeContent(Clone)/exp/Label") == "100/200");
        Assert.Equal("x2", Label("SkillUpgradeContent(Clone)/ButtomContents/Grid/Item1/Label"));
        Harness.Run("click SkillUpgradeContent(Clone)/UpgradeMore");
        // UpgradeMore spends both remaining items: 100 + 2 × 100 = 300 exp, level 2 takes 200,
        // which leaves 100 of the next 300. The row then shows Lv.2 at 574.
        Until(() => Label("SkillUpgradeContent(Clone)/exp/Label") == "100/300");
        Until(() => Label(item + "Content/txt/level") == "Lv.2");
    }

    // Rules the jobs rest on

    // A level-55 hero whose Heavy Strike has the given level and exp opens its upgrade pop-up.
    void OpenHeavyStrikeUpgrade(int skillLevel, int skillExp)
    {
        // Filled in by the setUp lambda, which PlayWith runs under server.Lock before the client
        // enters again. The value is therefore set before it is used at 594.
        int heavyStrike = 0;
        PlayWith("alice", acc =>
        {
            acc.MainRole.level = 55;
            // Find returns null if the account has no skill with itemId 101, and then the next
            // line throws.
            Skill.SkillInfo skill = acc.Skills.Find(s => s.itemId == 101);
            skill.skillLevel = skillLevel;
            skill.skillExp = skillExp;
            heavyStrike = skill.id;
        });
        OpenScene("SkillId");
        Harness.Run("click SkillId/down/Specialization");
        Until(() => Shown("SkillSpecialization(Clone)"));
        Harness.Run("click SkillSpecialization(Clone)/Container/Scroll View/Grid/" + heavyStrike + "/Upgrade");
        Until(() => Shown("SkillUpgradeContent(Clone)"));
    }

    [Fact]
    public void AnUpgradeNeedsTheSpecializationLevelItsPopUpNames()
    {
        // Heavy Strike at level 2 is the only level gained: specialization level 1 of the 2 that
        // level 3 needs.
        OpenHeavyStrikeUpgrade(2, 0);
        // The pop-up names the specialization level the next skill level needs, here filled with
        // 2.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@NeedSpecialSkillLevelLimit"), "2"), Label("SkillUpgradeContent(Clone)/contents/afterSkillDesc/needLevel/Label2"));
        Harness.Run("click SkillUpgradeContent(Clone)/ButtomContents/Grid/Item1/Icon");
        Harness.Run("click SkillUpgradeContent(Clone)/UpgradeOne");
        // The server refuses with LEVEL_NOT_LIMIT, which the client shows as a notice.
        Until(() => Notice(DataManager.Instance.getErrorCode((int)Status.error.LEVEL_NOT_LIMIT)));
        // Read on the server: the refused upgrade leaves the item count at 3.
        lock (server.Lock) Assert.Equal(3, server.Accounts["alice"].Items.Find(i => i.itemId == 92002).count);
    }

    [Fact]
    public void TheLastSkillLevelsPopUpOpensWithNoNextLevel()
    {
        // Level 11 is the last that skillLevelExp and SpecialSkillParam hold.
        OpenHeavyStrikeUpgrade(11, 6500);
        // The current level's text is filled with 11 and 32 even though no next level exists.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@SpecialLevelAndMpCost"), "11", "32"), Label("SkillUpgradeContent(Clone)/contents/preUpgrade/txt/DescribeLabel"));
        // Log holds all console output since Harness.Start, so an exception printed while the
        // pop-up was built fails the test even though no label shows it.
        Assert.DoesNotContain("Exception", Harness.Log);
    }

    [Fact]
    public void BooksStagedBeforeASynthesisGoBackWithTheirPreview()
    {
        // The kit's two Soul Books I and one more make the three that a synthesis takes.
        PlayWith("alice", acc => acc.Items.Find(i => i.itemId == 90003).count = 3);
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/Buttons/StarUp");
        Until(() => Shown("MercenaryUpstartView(Clone)"));
        Harness.Run("click MercenaryUpstartView(Clone)/OneKeyFull");
        // Three books of 30 exp are staged: 3 × 30 = 90 of 100.
        Assert.Equal("90/100", Label("MercenaryUpstartView(Clone)/exp/Label"));
        Harness.Run("click MercenaryUpstartView(Clone)/Synthesis");
        Until(() => Shown("BookSynthesisView(Clone)"));
        Harness.Run("click BookSynthesisView(Clone)/SynthesisButton");
        Until(() => !Shown("MercenaryUpstartView(Clone)/use/1/equip_pic/Icon"));
        // The synthesis uses up the staged books, so their slot empties and the preview goes back
        // to 0/100.
        Assert.Equal("0/100", Label("MercenaryUpstartView(Clone)/exp/Label"));
    }

    [Fact]
    public void StarUpStopsAtTheVipLevelsDailyUses()
    {
        // mercenaryRefreshNum is raised to 4 on the server; the use label at 644 then reads 1 and
        // 5.
        PlayWith("alice", acc => acc.Player.mercenaryRefreshNum = 4);
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/Buttons/StarUp");
        Until(() => Shown("MercenaryUpstartView(Clone)"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@TodaySurplusNum"), "1", "5"), Label("MercenaryUpstartView(Clone)/UseInfoLabel"));
        Harness.Run("click MercenaryUpstartView(Clone)/books/1");
        // The wait lets the first staged book settle before the second click, which is refused at
        // 648.
        Harness.Run("wait 0.3");
        Harness.Run("click MercenaryUpstartView(Clone)/books/1");
        Until(() => Notice(Lang("@PromptTimesOut")));
        // The refused book never reaches staging slot 2.
        Assert.False(Shown("MercenaryUpstartView(Clone)/use/2/equip_pic/Icon"));
        Harness.Run("click MercenaryUpstartView(Clone)/StartUpStar");
        Until(() => Label("MercenaryUpstartView(Clone)/UseInfoLabel") == HTMLTextParser.FillParams(Lang("@TodaySurplusNum"), "0", "5"));
        // Checked on the server: the star-up added only the one staged book's 30 exp.
        lock (server.Lock) Assert.Equal(30, Role(server.Accounts["alice"], 7).starExp);
    }

    [Fact]
    public void TheServerRefusesAHaloWithoutCoinsAndAnUpgradeWithoutMaterial()
    {
        PlayWith("alice", acc =>
        {
            Role(acc, 7).starLevel = 3;
            acc.Player.coin = 0;
            acc.MainRole.level = 55;
        });
        OpenScene("MercenaryId");
        Harness.Run("click MercenaryId/middle_content/Buttons/Halo");
        Until(() => Shown("MercenaryHaloView(Clone)"));
        Harness.Run("click MercenaryHaloView(Clone)/ActiveButton");
        // The server refuses with COINS_NOT_ENOUGH, and at 669 no halo effect appears.
        Until(() => Notice(DataManager.Instance.getErrorCode((int)Status.error.COINS_NOT_ENOUGH)));
        Assert.False(Shown("MercenaryHaloView(Clone)/halos/1/Effect"));
        Harness.Run("click MercenaryHaloView(Clone)/CloseButton");

        OpenScene("SkillId");
        Harness.Run("click SkillId/down/Specialization");
        Until(() => Shown("SkillSpecialization(Clone)"));
        string grid = "SkillSpecialization(Clone)/Container/Scroll View/Grid";
        // Takes whatever skill sits in the grid's first row, by its name, instead of a known id.
        Harness.Run("click " + grid + "/" + Commands.Find(grid).transform.GetChild(0).name + "/Upgrade");
        Until(() => Shown("SkillUpgradeContent(Clone)"));
        // The third material (92004) is chosen at first, and the kit has none.
        Assert.Equal("x0", Label("SkillUpgradeContent(Clone)/ButtomContents/Grid/Item3/Label"));
        Harness.Run("click SkillUpgradeContent(Clone)/UpgradeOne");
        Until(() => Notice(DataManager.Instance.getErrorCode((int)Status.error.ITEM_NOT_ENOUGH)));
        // The refused upgrade leaves the exp at 0/200.
        Assert.Equal("0/200", Label("SkillUpgradeContent(Clone)/exp/Label"));
    }
}
