// Jobs 94-107 (the idle battles, the world map, map bosses, quick battles, the offline report and the
// elite bosses), each run from scene 0 against the server stand-in with the commands a user types.
using System;
using GameServer;
using Xunit;

/// <summary>
/// Drives the idle battle screen, the world map, map bosses, quick battles, the offline report and
/// elite bosses through Harness commands, checking labels, battle log text, client models and
/// server accounts. Play creates the character; Replay signs back in after a setup has run on the
/// server-side Account while no connection was open, so each fact can start from tailored state
/// such as level, VIP, passed maps or remaining fights. Battles arrive on their own, so waits that
/// span a battle go through UntilBattle with its longer limit, and screens are opened only once
/// BattleScreen has seen the first battle's map name. The assertions rest on a baseline of 100
/// gold, five boss challenges a day and three elite attempts.
/// </summary>
public class BattleJobTests : JobTests
{
    // A battle plays for a few seconds and the next one follows a few seconds later.
    static void UntilBattle(Func<bool> condition) { Assert.True(Harness.RunUntil(condition, 25), Harness.Run("show BattleId")); }

    /// <summary>
    /// Joins the log's paragraphs with newlines, so Contains can match a single line and EndsWith
    /// sees the log's closing lines.
    /// </summary>
    static string BattleLog() { return string.Join("\n", Commands.Find("BattleId/Content/Battle Log").GetComponent<UITextList>().paragraphs); }

    static string Text(string path) { return string.Join("\n", Commands.Find(path).GetComponent<UITextList>().paragraphs); }

    // A new session of an account that Play made, its server state set up while it is signed out.
    void Replay(string account, Action<Account> setup)
    {
        // Setup waits until the server shows no connection for the account, so the edits fall
        // between sessions and the login that follows loads them.
        SignIn(account);
        Until(() => { lock (server.Lock) return server.Accounts[account].Connection == null; });
        lock (server.Lock) setup(server.Accounts[account]);
        Harness.Run("click Login(Clone)/Login");
        // Returns only at the main menu, where Play's callers also start.
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    // The battle screen is up once its first battle has told the map.
    static void BattleScreen() { Until(() => Label("BattleId/Content/Title/Map Name Label") != ""); }

    void OpenMap()
    {
        // Waiting on BattleScreen first keeps the map button from being clicked before the first
        // battle is in.
        BattleScreen();
        Harness.Run("click Action Buttons/Grid/World Map Button");
        Until(() => Shown("BattleId/Map/Scroll View/Table/Map Item(Clone)"));
    }

    // Battle: jobs 94-103

    [Fact]
    public void Job94_WatchTheIdleBattles()
    {
        Play("alice", "Aldric");
        // Waits for a whole fight, so the lines checked below are all in the log.
        UntilBattle(() => BattleLog().Contains("Victory!"));
        Assert.Contains("Lv5 Slime appears with 150 HP!", BattleLog());
        Assert.Contains("Aldric uses Heavy Strike on Slime for 39 damage.", BattleLog());
        Assert.Equal("Green Meadow", Label("BattleId/Content/Title/Map Name Label"));
        Assert.Equal("Aldric Lv.1", Label("HUD/Main Actor Info/Name Label"));
        Assert.Equal("Lv.5 Slime", Label("HUD/Enemy Info 1/Name Label"));
        // The 0/150 and the dead icon show that the Lv5 Slime's 150 HP are all gone.
        Assert.Equal("0/150", Label("HUD/Enemy Info 1/HP/Label"));
        Assert.True(Shown("HUD/Enemy Info 1/Dead Icon"));
        // The enemy info's dump includes the -39 hit text.
        Assert.Contains("+ \"-39\"", Harness.Run("show HUD/Enemy Info 1"));
        Assert.True(Shown("HUD/VS Icon/VS"));
    }

    [Fact]
    public void Job95_TheBattleStatistics()
    {
        Play("alice", "Aldric");
        BattleScreen();
        Harness.Run("click Content/Title/Stat Button");
        UntilBattle(() => Label("Battle Stat/Labels/Label A") != "");
        Assert.Contains("战斗胜率：100%", Label("Battle Stat/Labels/Label A"));
        Assert.Contains("人物升级至LV2还需要50经验", Label("Battle Stat/Labels/Label C"));
        Harness.Run("click BattleId/Battle Stat");
        // Clicking the panel itself closes it.
        Assert.False(Shown("BattleId/Battle Stat"));
        // A win rate of 95 or more offers the world map.
        Harness.Run("click Content/Title/Tip Button");
        Until(() => Shown("Confirm Panel(Clone)") && Label("Confirm Panel(Clone)/Text Background/Label") == Lang("@CurrentMapHasReachLimit"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Shown("BattleId/Map/Scroll View/Table/Map Item(Clone)"));
    }

    [Fact]
    public void Job96_OpenTheWorldMap()
    {
        Play("alice", "Aldric");
        // Yesterday's boss fights were all used; today's are the VIP level's again.
        Replay("alice", a => { a.BattleDay = DateTime.Today.AddDays(-1); a.State.bossFightTimes = 0; });
        OpenMap();
        Assert.Equal("Green Meadow", Label("Map Item(Clone)/Background/Name Label"));
        Assert.Equal(Lang("@BattleInTheMap"), Label("Map Item(Clone)/Fighting Label"));
        // The five challenges are back after the day change; the number follows the [00ff00]
        // colour tag.
        Assert.Equal(Lang("@TodayYouCanChallenge") + " [00ff00]5", Label("BattleId/Map/Times Label"));
        // Only the first map is listed before any map is passed.
        Assert.False(Shown("Map Item(Clone)#2"));
    }

    [Fact]
    public void Job97_ChangeTheIdleMap()
    {
        Play("alice", "Aldric");
        // A passMapId of 1 opens the second map for selection.
        Replay("alice", a => a.Player.passMapId = 1);
        OpenMap();
        Assert.Equal("Dark Forest", Label("Map Item(Clone)/Background/Name Label#2"));
        Harness.Run("click Map Item(Clone)/Background#2");
        // Picking a map closes the world map and retitles the battle screen.
        Until(() => !Shown("BattleId/Map") && Label("BattleId/Content/Title/Map Name Label") == "Dark Forest");
        // A level 1 hero beats the slimes of the first map and loses to the wolves of the second.
        UntilBattle(() => BattleLog().Contains("Wolf appears") && BattleLog().Contains("Defeat."));
    }

    [Fact]
    public void Job98_ChallengeAMapBoss()
    {
        Play("alice", "Aldric");
        // Level 10 is enough to beat the meadow boss, unlike the level 1 hero in the rules fact
        // below.
        Replay("alice", a => a.MainRole.level = 10);
        OpenMap();
        Harness.Run("click Map Item(Clone)/Challenge Boss Button");
        Until(() => !Shown("BattleId/Map") && Shown("BattleId/Content/Tip Label") && Label("BattleId/Content/Tip Label").Contains("The boss Meadow Ogre appears!"));
        // The log ends with the Exp +100 reward line followed by the blank trailing lines.
        UntilBattle(() => Shown("HUD/VS Icon/BOSS") && BattleLog().Contains("Meadow Ogre appears with 900 HP!") && BattleLog().EndsWith("Exp +100\n \n "));
        // The win opens the next map, and a challenge is used.
        OpenMap();
        Assert.Equal("Dark Forest", Label("Map Item(Clone)/Background/Name Label#2"));
        // Challenges went from 5 to 4.
        Assert.Equal(Lang("@TodayYouCanChallenge") + " [00ff00]4", Label("BattleId/Map/Times Label"));
    }

    [Fact]
    public void Job99_BuyBossFights()
    {
        Play("alice", "Aldric");
        // At VIP 1 with no challenges left, a purchase is possible.
        Replay("alice", a => { a.Player.vipLevel = 1; a.State.bossFightTimes = 0; });
        OpenMap();
        // With no challenges left the boss tips offer the gift bag or a purchase.
        Harness.Run("click Map Item(Clone)/Challenge Boss Button");
        Assert.True(Shown("BattleId/Map/BossTips"));
        Harness.Run("click BossTips/BuyFightTimesBtn");
        Until(() => Shown("Confirm Panel(Clone)"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@MapBuyTimeMsg"), "1", "50", "1", "1"), Label("Confirm Panel(Clone)/Text Background/Label"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // The bought fight shows as 1 remaining.
        Until(() => Label("BattleId/Map/Times Label") == Lang("@TodayYouCanChallenge") + " [00ff00]1");
        // The purchase takes the 100 gold down by the 50 price.
        Assert.Equal(50, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold());
        Assert.False(Shown("BattleId/Map/BossTips"));
    }

    [Fact]
    public void Job100_SweepABoss()
    {
        Play("alice", "Aldric");
        // At VIP 1 with the first map passed, the sweep option is on, and only the passed map
        // offers a sweep.
        Replay("alice", a => { a.Player.vipLevel = 1; a.Player.passMapId = 1; });
        OpenMap();
        Assert.True(Shown("BattleId/Map/SweepBossHookOptions/SweepBossBtn/Hook"));
        Assert.False(Shown("Map Item(Clone)/Sweep Boss Button#2"));
        Harness.Run("click Map Item(Clone)/Sweep Boss Button");
        Until(() => Shown("Sweep Boss Result Panel(Clone)"));
        // One sweep gives the boss's 100 exp, enough to take level 1 to 2, plus 50 coins.
        Assert.StartsWith("Sweep done. Exp +100, level 1 to 2, coins +50.", Text("Sweep Boss Result Panel(Clone)/Text Background").Trim());
        Assert.Contains("No drops.", Text("Sweep Boss Result Panel(Clone)/Text Background"));
        Harness.Run("click Sweep Boss Result Panel(Clone)/Grid/OK Button");
        Until(() => !Shown("Sweep Boss Result Panel(Clone)"));
        Assert.Equal(2, ModelManager.Instance.GetModel<RoleModel>().GetMainRoleLevel());
    }

    [Fact]
    public void Job101_QuickBattle()
    {
        Play("alice", "Aldric");
        BattleScreen();
        Harness.Run("click Action Buttons/Grid/Quick Battle Button");
        Until(() => Shown("Battle Result Panel(Clone)"));
        Assert.Equal("快速战斗结果", Label("Battle Result Panel(Clone)/Title/Label"));
        // In the days:hours:minutes form of the offline report, 00:01:5x is an hour and fifty-odd
        // minutes of battles; \1 requires the won count to equal the captured battle count, with
        // none lost.
        Assert.Matches(@"^00:01:5\d of battles in Green Meadow: (\d+) battles, \1 won, 0 lost\. Exp \+\d+, level \d to \d+, coins \+\d+\. No drops\.$", Text("Battle Result Panel(Clone)/Text Background"));
        // The quick battle used here leaves 2.
        Assert.Equal(2, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().GetQuickBattleRemainingTimes());
        // The levels gained raise the fight value (HP + MP + 10 strikes: 450 + 110 a level).
        Player.RoleInfo main = ModelManager.Instance.GetModel<RoleModel>().mainRole;
        // At level 3, for example, this is 450 + 330 = 780.
        Assert.Equal(450 + 110 * main.level, main.fight);
    }

    [Fact]
    public void Job102_TheOfflineBattleReport()
    {
        Play("alice", "Aldric");
        // 3630 seconds is an hour and half a minute, and the report below shows 00:01:00 with the
        // half minute dropped.
        Replay("alice", a => a.BattleSeen = DateTime.Now.AddSeconds(-3630));
        Until(() => Shown("Battle Result Panel(Clone)"));
        Assert.Equal("离线战斗报告", Label("Battle Result Panel(Clone)/Title/Label"));
        // An hour away (days:hours:minutes): the slimes of the first map, every battle won.
        Assert.Matches(@"^00:01:00 of battles in Green Meadow: (\d+) battles, \1 won, 0 lost\. Exp \+\d+, level 1 to \d+", Text("Battle Result Panel(Clone)/Text Background"));
    }

    [Fact]
    public void Job103_SkipAPvPReplay()
    {
        Play("alice", "Aldric");
        BattleScreen();
        // The arena sends a fight between two players' sides as battle type 3.
        lock (server.Lock)
        {
            Account alice = server.Accounts["alice"];
            // Game.Fight pits two teams built from alice's own account against each other.
            Battle.BattleInfo duel = Game.Fight(Game.Team(alice, false), Game.Team(alice, true));
            duel.battleType = 3;
            // Pushed to alice's live session; the client then shows the skip button, which
            // UntilBattle waits for.
            Game.PushBattle(alice, duel);
        }
        UntilBattle(() => Shown("Content/Skip/SkipBtn"));
        Assert.True(Shown("HUD/VS Icon/Arena"));
        Harness.Run("click Content/Skip/SkipBtn");
        // Skipping hides the button at once.
        Assert.False(Shown("Content/Skip/SkipBtn"));
        string log = BattleLog();
        // Only the log from the duel's last Lv1 Aldric appearance is checked, so earlier idle
        // battles cannot satisfy the assertions.
        log = log.Substring(log.LastIndexOf("Lv1 Aldric appears"));
        Assert.Contains("Victory!", log);
        // The skipped duel must show its result without a second round.
        Assert.DoesNotContain("Round 2:", log);
    }

    // Elite bosses: jobs 104-107

    const string Elite = "BattleId/Elite/Content/";

    // The elite detail of the first boss shown, by a level 30 warrior with the server state set up.
    void OpenEliteBoss(Action<Account> setup)
    {
        Play("alice", "Aldric");
        // The caller's setup runs after level 30 is set, inside the same Replay.
        Replay("alice", a => { a.MainRole.level = 30; setup(a); });
        BattleScreen();
        Harness.Run("click Action Buttons/Grid/Elite Button");
        // The same short wait as in the browsing fact, so that a boss item exists to click.
        Harness.Run("wait 0.3");
        Harness.Run("click Elite Boss Item(Clone)");
        Until(() => Shown("Elite Boss Detail(Clone)"));
    }

    /// <summary>
    /// Fills the language string's placeholders in order with the values given.
    /// </summary>
    static string LangParams(string key, params string[] values) { return HTMLTextParser.FillParams(Lang(key), values); }

    [Fact]
    public void Job104_BrowseTheEliteBossesAndOpenOne()
    {
        Play("alice", "Aldric");
        // Nine maps of level 30 passed open the level 35 maps.
        Replay("alice", a => { a.MainRole.level = 30; a.EliteMaps[30] = 103009; });
        BattleScreen();
        Harness.Run("click Action Buttons/Grid/Elite Button");
        // The pages are laid out a moment later, on the last one.
        Harness.Run("wait 0.3");
        // There are exactly two pages: a second page item but no third.
        Assert.True(Shown(Elite + "down_content/Page View/Grid/Elite Boss Page View Item(Clone)#2"));
        Assert.False(Shown(Elite + "down_content/Page View/Grid/Elite Boss Page View Item(Clone)#3"));
        Assert.Equal(LangParams("@EliteLevelTitle", "35"), Label(Elite + "mid_content/Label"));
        Assert.Equal(Lang("@EliteBossProfTitle1"), Label(Elite + "top_content/Label"));
        // The view opens on the last page, so it has no next button.
        Assert.False(Shown(Elite + "down_content/Next Button"));
        // Of the level 35 bosses the first is open and the second locked; all of level 30 are passed.
        Assert.Equal("Elite Warden 2", Commands.Find("Elite Boss Item(Clone)/boss_pic/Lock").transform.parent.parent.Find("boss_name").GetComponent<UILabel>().text);
        // There is only one lock on the page.
        Assert.False(Shown("Elite Boss Item(Clone)/boss_pic/Lock#2"));
        Harness.Run("click " + Elite + "down_content/Prev Button");
        Until(() => Label(Elite + "mid_content/Label") == LangParams("@EliteLevelTitle", "30"));
        // Level 30 is the first page, so it has no previous button.
        Assert.False(Shown(Elite + "down_content/Prev Button"));
        Harness.Run("click Elite Boss Item(Clone)");
        Until(() => Shown("Elite Boss Detail(Clone)"));
        Assert.Equal("Elite Guardian 1", Label("Elite Boss Detail(Clone)/middle_contant/boss_list/Grid/Elite Boss List Item(Clone)/boss_name"));
        Assert.Equal("Strengthening Stone", Label("Elite Boss Detail(Clone)/middle_contant/rewards_list/item_list/Elite Boss Award Item(Clone)/Label"));
        // Three attempts are shown at the default VIP.
        Assert.Equal(LangParams("@EliteBossChallengeNum", "3"), Label("Elite Boss Detail(Clone)/SureBts/Challenge_num"));
        // bt3 is shown because every level 30 map is passed.
        Assert.True(Shown("Elite Boss Detail(Clone)/SureBts/Grid/bt3"));
    }

    [Fact]
    public void Job105_ChallengeAnEliteBoss()
    {
        // No extra setup: level 30 with no elite map passed.
        OpenEliteBoss(a => { });
        // bt3 stays hidden until the map is passed.
        Assert.False(Shown("Elite Boss Detail(Clone)/SureBts/Grid/bt3"));
        Harness.Run("click Elite Boss Detail(Clone)/SureBts/Grid/bt2");
        Assert.False(Shown("Elite Boss Detail(Clone)"));
        // The challenge closes both the detail and the elite screen at once.
        Assert.False(Shown("BattleId/Elite"));
        UntilBattle(() => Shown("Elite Boss Win View(Clone)"));
        Assert.Contains("Elite Guardian 1 appears with 2700 HP!", BattleLog());
        Assert.Equal("1000", Label("Elite Boss Win View(Clone)/middle_contant/Up_content/explabel/Label"));
        Assert.Equal("2000", Label("Elite Boss Win View(Clone)/middle_contant/Up_content/goldlabel/Label"));
        Assert.Equal("Fine Sword", Label("Elite Boss Win View(Clone)/middle_contant/rewards_list/item_list/Elite Boss Award Item(Clone)/Label"));
        // The "#2" and "#3" suffixes pick later matches of the same paths in the award list.
        Assert.Equal("x2", Label("Elite Boss Win View(Clone)/middle_contant/rewards_list/item_list/Elite Boss Award Item(Clone)/num#2"));
        Assert.Equal("Skill Scroll", Label("Elite Boss Win View(Clone)/middle_contant/rewards_list/item_list/Elite Boss Award Item(Clone)/Label#3"));
        // The win passes the map: its boss can be swept now and the next one is open.
        Assert.True(ModelManager.Instance.GetModel<EliteModel>().GetUserEliteBossList()[30][1].passed);
        Assert.False(ModelManager.Instance.GetModel<EliteModel>().GetUserEliteBossList()[30][2].locked);
        Harness.Run("click Elite Boss Win View(Clone)/bt2");
        Assert.False(Shown("Elite Boss Win View(Clone)"));
    }

    [Fact]
    public void Job106_SweepAnEliteBoss()
    {
        // VIP 7 with the first level 30 map passed; the rules fact below shows a sweep refused
        // below VIP 7.
        OpenEliteBoss(a => { a.Player.vipLevel = 7; a.EliteMaps[30] = 103001; });
        Harness.Run("click Elite Boss Detail(Clone)/SureBts/Grid/bt3");
        Until(() => Shown("Elite Boss Win View(Clone)"));
        Assert.Equal("1000", Label("Elite Boss Win View(Clone)/middle_contant/Up_content/explabel/Label"));
        // The sweep uses an attempt (3 to 2), and the detail stays open under the win view.
        Assert.Equal(LangParams("@EliteBossChallengeNum", "2"), Label("Elite Boss Detail(Clone)/SureBts/Challenge_num"));
    }

    [Fact]
    public void Job107_BuyEliteAttempts()
    {
        // VIP 2 may buy elite attempts.
        OpenEliteBoss(a => a.Player.vipLevel = 2);
        Harness.Run("click Elite Boss Detail(Clone)/SureBts/bt2_jia");
        Until(() => Shown("Confirm Panel(Clone)"));
        Assert.Equal(LangParams("@EliteMapBuyTimeMsg", "1", "50", "2", "1"), Label("Confirm Panel(Clone)/Text Background/Label"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // The 3 attempts plus the one bought.
        Until(() => Label("Elite Boss Detail(Clone)/SureBts/Challenge_num") == LangParams("@EliteBossChallengeNum", "4"));
        // The purchase takes the 100 gold down by 50.
        Assert.Equal(50, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold());
    }

    // Rules and error paths

    [Fact]
    public void AMapBossAboveTheHerosLevelWinsAndTheNextMapStaysClosed()
    {
        Play("alice", "Aldric");
        OpenMap();
        Harness.Run("click Map Item(Clone)/Challenge Boss Button");
        // A level 1 hero loses to the boss.
        UntilBattle(() => Shown("HUD/VS Icon/BOSS") && BattleLog().Contains("Defeat."));
        lock (server.Lock)
        {
            Assert.Equal(0, server.Accounts["alice"].Player.passMapId);
            // The loss keeps passMapId at 0 yet still spends a challenge, 5 to 4.
            Assert.Equal(4, server.Accounts["alice"].State.bossFightTimes);
        }
        OpenMap();
        Assert.False(Shown("Map Item(Clone)#2"));
    }

    [Fact]
    public void AFightingMercenaryJoinsTheHerosSide()
    {
        Play("alice", "Aldric");
        Replay("alice", a =>
        {
            // Every mercenary already on the account is set to resting, so the added Archer is the
            // only one fighting.
            a.Roles.ForEach(r => { if (r.type == (int)Const.roleType.MERCENARY) r.status = (int)Const.roleStatus.RESTTING; });
            a.Roles.Add(new Player.RoleInfo { roleId = 99, itemId = 8, name = "Archer", type = (int)Const.roleType.MERCENARY, prof = 1002, level = 3, status = (int)Const.roleStatus.FIGHTING });
        });
        // The Archer's hit on a Slime shows it fought on the hero's side.
        UntilBattle(() => BattleLog().Contains("Archer attacks Slime for 38 damage."));
        Assert.Equal("Lv.3 Archer", Label("HUD/Mercenary Info/Name Label"));
    }

    [Fact]
    public void QuickBattlesAreBoughtWhenNoneAreLeftWhileTheVipAllows()
    {
        Play("alice", "Aldric");
        // VIP 0 buys three a day; two are bought.
        Replay("alice", a => { a.State.fastFightTimes = 0; a.State.fastFightBuyTimes = 2; });
        BattleScreen();
        Harness.Run("click Action Buttons/Grid/Quick Battle Button");
        Until(() => Shown("Confirm Panel(Clone)"));
        // The buy prompt appears because no quick battles are left.
        Assert.Equal(LangParams("@FastBuyTimeMsg", "50", "0", "1"), Label("Confirm Panel(Clone)/Text Background/Label"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Shown("Battle Result Panel(Clone)"));
        // The purchase costs 50 of the 100 gold and runs a quick battle at once.
        Assert.Equal(50, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold());
        Harness.Run("click Battle Result Panel(Clone)/Grid/OK Button");
        // The bought count goes from 2 to 3, the daily limit at VIP 0.
        Until(() => ModelManager.Instance.GetModel<PlayerBasicInfoModel>().GetQuickBattleBoughtTimes() == 3);
        Harness.Run("click Action Buttons/Grid/Quick Battle Button");
        // A fourth purchase is refused with an alert.
        Until(() => Shown("Alert(Clone)") && Label("Alert(Clone)/Label") == Lang("@FastBuyTimeNotEnough"));
    }

    [Fact]
    public void PurchasesBeyondTheVipAllowanceAreRefused()
    {
        Play("alice", "Aldric");
        // Level 30 lets the elite screen open later in this fact.
        Replay("alice", a => { a.MainRole.level = 30; a.State.bossFightTimes = 0; });
        // VIP 0 buys no boss fights: the server refuses.
        OpenMap();
        Harness.Run("click Map Item(Clone)/Challenge Boss Button");
        Harness.Run("click BossTips/BuyFightTimesBtn");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // The server's refusal arrives as the error text for code 11004.
        Until(() => Harness.Run("show NoticePanel").Contains(DataManager.Instance.getErrorCode(11004)));
        // Gold stays at 100.
        Assert.Equal(100, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold());
        // Nor elite attempts: the elite boss says so itself. Picking a map leaves the world map.
        Harness.Run("click Map Item(Clone)/Background");
        Until(() => !Shown("BattleId/Map"));
        Harness.Run("click Action Buttons/Grid/Elite Button");
        Harness.Run("wait 0.3");
        Harness.Run("click Elite Boss Item(Clone)");
        Until(() => Shown("Elite Boss Detail(Clone)"));
        Harness.Run("click Elite Boss Detail(Clone)/SureBts/bt2_jia");
        // This refusal comes as an alert, not as a notice.
        Until(() => Shown("Alert(Clone)") && Label("Alert(Clone)/Label") == Lang("@NoEnoughBuyCountAlertText"));
    }

    [Fact]
    public void EliteBossesNeedLevel30AndAStrongerOneIsLost()
    {
        Play("alice", "Aldric");
        BattleScreen();
        Harness.Run("click Action Buttons/Grid/Elite Button");
        // At level 1 the elite button only shows a notice.
        Until(() => Harness.Run("show NoticePanel").Contains(Lang("@EliteMapNotEnoughLevel")));
        Assert.False(Shown("BattleId/Elite"));
        // Two maps passed: sweeping one needs VIP 7; the third, of a higher level, is lost.
        OpenEliteBoss(a => a.EliteMaps[30] = 103002);
        Harness.Run("click Elite Boss Detail(Clone)/SureBts/Grid/bt3");
        Until(() => Harness.Run("show NoticePanel").Contains("vip7开启扫荡功能"));
        Harness.Run("click Elite Boss Detail(Clone)/Btn_close");
        Until(() => !Shown("Elite Boss Detail(Clone)"));
        // The "#3" item is the third boss, one past the two passed maps.
        Harness.Run("click Elite Boss Item(Clone)#3");
        Until(() => Shown("Elite Boss Detail(Clone)"));
        Harness.Run("click Elite Boss Detail(Clone)/SureBts/Grid/bt2");
        UntilBattle(() => Shown("Elite Boss Lose View(Clone)"));
        Assert.Contains("Elite Guardian 3 appears", BattleLog());
        Assert.Equal(Lang("@EliteBossProfTitle1"), Label("Elite Boss Lose View(Clone)/middle_contant/Up_content/TitleLabel"));
        // The loss leaves the passed maps at 103002.
        lock (server.Lock) Assert.Equal(103002, server.Accounts["alice"].EliteMaps[30]);
    }
}
