// Jobs 108-114 (the arena) and 121-122 (the profession ranking), each run from scene 0 against the
// server stand-in with the commands a user types. Two accounts: alice enters the arena first, below
// its five robots, then bob below her; the server keeps the ranking across sessions.
using System;
using GameServer;
using Status;
using Xunit;

public class ArenaJobTests : JobTests
{
    const string Views = "ArenaId/Tab Views/";
    /// <summary>
    /// The plain path is the first opponent row. A "#n" suffix names the n-th row, and a suffix on
    /// a child, such as "/Challenge Button#2", names that child under the n-th row.
    /// </summary>
    const string Opponent = Views + "Challenge View/List Background/Scroll View/Grid/Challenge List Item(Clone)";
    const string Bar = "ArenaId/Player Arena Info Bar/Labels Background/";

    // A player whose role is level 10, strong enough for the arena, with its server state set up
    // (seen from the next session on).
    void Veteran(string account, string role, Action<Account> setup = null)
    {
        // Level 10 gives the fight value of 1550 that Job108 shows, above the 1000 the arena
        // needs.
        Play(account, role);
        lock (server.Lock)
        {
            server.Accounts[account].MainRole.level = 10;
            // setup runs under the same lock and after the level is set, so it can override the
            // level (as ALostChallengeKeepsTheRanksAndIsLogged does) and can set any other account
            // state.
            if (setup != null) setup(server.Accounts[account]);
        }
        // As with the level, the setup changes only reach the client in the session this login
        // starts.
        EnterGame(account);
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    void OpenArena()
    {
        Harness.Run("click MainPage/middle_buttons/arena");
        // The first opponent row only shows when the arena actually opens, so the wait also checks
        // the fight value is enough.
        Until(() => Shown(Opponent));
    }

    // alice is in the arena (sixth), then bob (seventh), who sees it.
    void AliceThenBob(Action<Account> setup = null)
    {
        Veteran("alice", "Aldric");
        OpenArena();
        Veteran("bob", "Brenna", setup);
        OpenArena();
        // The trailing space after 7 keeps the match to rank 7 alone, since the number is followed
        // by spaces in the bar label.
        Until(() => Label(Bar + "Rank Label").Contains("[ffd200]7 "));
    }

    static string Rank(int rank, int fight)
    {
        // This builds a row's rank and fight label with NGUI color tags, "[-]" closing each.
        // Rank(6, 1550) gives "[00e4ff]" + @Ranking + "[-][ffd200]6[-]    [00e4ff]" + @Fighting +
        // "[-][ffd200]1550[-]".
        return "[00e4ff]" + Lang("@Ranking") + "[-][ffd200]" + rank + "[-]    [00e4ff]" + Lang("@Fighting") + "[-][ffd200]" + fight + "[-]";
    }

    static string Times(int times) { return "[ffffff]" + Lang("@TodaySurpluseNum") + "[f87e07]" + times; }

    /// <summary>
    /// The paragraphs are joined with newlines, so a search can span two log lines, such as a final
    /// hit followed by the result.
    /// </summary>
    static string BattleLog() { return string.Join("\n", Commands.Find("BattleId/Content/Battle Log").GetComponent<UITextList>().paragraphs); }

    bool Notice(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    static string ErrorText(error code) { return DataManager.Instance.getErrorCode((int)code); }

    /// <summary>
    /// Like RowLabel in the alliance tests, this reads a label under the n-th row.
    /// </summary>
    static string Row(string row, int n, string label) { return Commands.Find(row + "#" + n).transform.Find(label).GetComponent<UILabel>().text; }

    // The arena: jobs 108-114

    [Fact]
    public void Job108_MyArenaInfoAndOpponents()
    {
        AliceThenBob();
        Assert.Equal("Lv.10 Brenna  [D7FFFF]", Label(Bar + "Name Label"));
        // The info bar uses its own format with no "[-]" closers, so it is compared as a whole
        // string rather than through Rank.
        Assert.Equal("[00e4ff]排名：[ffd200]7    [00e4ff]战力：[ffd200]1550", Label(Bar + "Rank Label"));
        Assert.Equal("[ff00ff]奖励：[00e4ff]Honor[ffd200]*50 [00e4ff]Coins[ffd200]*10000 ", Label(Bar + "Awards Label"));
        // A player who has not fought today has 5 challenges left.
        Assert.Equal(Times(5), Label(Views + "Challenge View/Count Label"));
        // The three places above, nearest first: alice, then two robots.
        Assert.Equal("[ffffff]Aldric[-]\t", Row(Opponent, 1, "Name Label"));
        // Both roles are level-10 warriors, so alice shows the same 1550 as bob.
        Assert.Equal(Rank(6, 1550), Row(Opponent, 1, "Rank Label"));
        Assert.Equal("[ffffff]Training Knight[-]\t", Row(Opponent, 2, "Name Label"));
        Assert.Equal(Rank(4, 800), Row(Opponent, 3, "Rank Label"));
        // Only three opponents are listed at a time.
        Assert.False(Shown(Opponent + "#4"));
    }

    [Fact]
    public void Job109_ChallengeAnOpponent()
    {
        AliceThenBob();
        // The plain path's button is the first row's, which challenges alice at rank 6.
        Harness.Run("click " + Opponent + "/Challenge Button");
        Until(() => Shown("HUD/VS Icon/Arena"));
        // The first to strike wins between equals: bob takes alice's place.
        Assert.True(Harness.RunUntil(() => BattleLog().Contains("Lv10 Aldric appears with 600 HP!") && BattleLog().Contains("Round 6: Brenna uses Heavy Strike on Warrior for 120 damage.\n[00ff00]Victory![-]"), 20), BattleLog());
        // The arena is reopened to read the ranks after the battle.
        Harness.Run("click MainPage/middle_buttons/arena");
        Assert.Equal("[00e4ff]排名：[ffd200]6    [00e4ff]战力：[ffd200]1550", Label(Bar + "Rank Label"));
        // The win used one of the 5 challenges and gave 20 honor. bob's nearest opponent is now
        // the rank-5 robot.
        Assert.Equal(Times(4), Label(Views + "Challenge View/Count Label"));
        Assert.Equal("[ffffff]Training Knight[-]\t", Row(Opponent, 1, "Name Label"));
        Assert.Equal(20, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getHonorValue());
        // Arena is indexed from zero, so Arena[6] is rank 7, where alice now stands.
        lock (server.Lock) Assert.Same(server.Accounts["alice"], server.Arena[6].Account);
    }

    [Fact]
    public void Job110_ChangeTheOpponents()
    {
        AliceThenBob();
        Harness.Run("click " + Views + "Challenge View/Bottom Buttons/Grid/Change Button");
        // bob at 7 sees ranks 6 to 4 first; the second batch is ranks 3 to 1, with rank 1 at fight
        // 2000 in row 3.
        Until(() => Row(Opponent, 1, "Name Label") == "[ffffff]Training Sorcerer[-]\t");
        Assert.Equal(Rank(1, 2000), Row(Opponent, 3, "Rank Label"));
        // The batches come round again.
        Harness.Run("click " + Views + "Challenge View/Bottom Buttons/Grid/Change Button");
        Until(() => Row(Opponent, 1, "Name Label") == "[ffffff]Aldric[-]\t");
    }

    [Fact]
    public void Job111_BuyChallengeTimes()
    {
        // ArenaDay is set to today so the 0 challenges left are not reset to a new day's 5 at
        // login.
        AliceThenBob(a => { a.ArenaDay = DateTime.Today; a.ArenaTimes = 0; });
        Assert.Equal(Times(0), Label(Views + "Challenge View/Count Label"));
        Harness.Run("click " + Views + "Challenge View/Bottom Buttons/Grid/Buy Button");
        Until(() => Shown("Confirm Panel(Clone)"));
        // The confirm names the price of 10.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@ArenaPurchaseTimesMsg"), "10"), Label("Confirm Panel(Clone)/Text Background/Label"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Label(Views + "Challenge View/Count Label") == Times(1));
        // The 10 gold is taken from a new account's 100, leaving 90.
        Assert.Equal(90, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold());
    }

    [Fact]
    public void Job112_TheChallengeLogs()
    {
        AliceThenBob();
        Harness.Run("click " + Opponent + "/Challenge Button");
        // The battle is waited on through the honor it pays rather than through the log.
        Until(() => ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getHonorValue() == 20);
        Harness.Run("click MainPage/middle_buttons/arena");
        Harness.Run("click " + Views + "Challenge View/Bottom Buttons/Grid/Logs Button");
        Until(() => Shown("Arena Challenge Logs(Clone)/Content Background/Scroll View/Grid/Challenge Log Item(Clone)"));
        Assert.Equal("You beat Aldric in the arena. Your rank is now 6.", Label("Challenge Log Item(Clone)/Info Label"));
        // The "show" output is split on '=' and the part after the first '=' holds the avatar
        // sprite name.
        Assert.Equal("hero_001", Harness.Run("show Challenge Log Item(Clone)/Avatar Background").Split('=')[1]);
        Harness.Run("click Arena Challenge Logs(Clone)/Close Button");
        Until(() => !Shown("Arena Challenge Logs(Clone)"));
        // alice hears of it too.
        EnterGame("alice");
        OpenArena();
        Harness.Run("click " + Views + "Challenge View/Bottom Buttons/Grid/Logs Button");
        Until(() => Shown("Challenge Log Item(Clone)"));
        Assert.Equal("Brenna challenged you in the arena and won. Your rank is now 7.", Label("Challenge Log Item(Clone)/Info Label"));
        Harness.Run("click Challenge Log Item(Clone)/View Button");
        Until(() => Shown("OtherPlayerView(Clone)"));
        // A player is seen by the mercenary that fights for it.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@LevelName"), "1", "Warrior"), Label("OtherPlayerView(Clone)/Info/LevelAndNameLabel"));
    }

    [Fact]
    public void Job113_TheArenaRankList()
    {
        AliceThenBob();
        Harness.Run("click ArenaId/Tab Buttons/Grid/Rank Button");
        const string row = Views + "Rank View/Background/Scroll View/Grid/Rank List Item(Clone)";
        Until(() => Shown(row + "#7"));
        // Switching tabs hides the challenge view.
        Assert.False(Shown(Views + "Challenge View"));
        Assert.Equal(Lang("@ArenaRankingPromptTex"), Label(Views + "Rank View/Info Label"));
        Assert.Equal("[ffffff]Veteran Hunter[-]\t", Row(row, 1, "Name Label"));
        // Only the top rows carry a medal; row 7 has none.
        Assert.True(Shown(row + "/Medal Border/Medal"));
        Assert.Equal(Rank(7, 1550), Row(row, 7, "Rank Label"));
        Assert.False(Shown(row + "#7/Medal Border"));
        // Here the suffix is on the avatar, so this is the sixth row's avatar, alice's. She is
        // shown as a level-1 warrior.
        Harness.Run("click " + row + "/Avatar Background#6");
        Until(() => Shown("OtherPlayerView(Clone)"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@LevelName"), "1", "Warrior"), Label("OtherPlayerView(Clone)/Info/LevelAndNameLabel"));
        // A robot is seen as its monster.
        Harness.Run("click OtherPlayerView(Clone)/CloseButton");
        Harness.Run("click " + row + "/Avatar Background");
        // The first row is a robot, shown as a level-25 Veteran Hunter.
        Until(() => Shown("OtherPlayerView(Clone)") && Label("OtherPlayerView(Clone)/Info/LevelAndNameLabel") == HTMLTextParser.FillParams(Lang("@LevelName"), "25", "Veteran Hunter"));
        Harness.Run("click ArenaId/Tab Buttons/Grid/Challenge Button");
        Assert.True(Shown(Opponent) && !Shown(Views + "Rank View"));
    }

    [Fact]
    public void Job114_TheHonorExchange()
    {
        // alice starts with 100 honor, enough for the 10-honor stone and the 20-honor refresh.
        Veteran("alice", "Aldric", a => a.Player.honorValue = 100);
        OpenArena();
        Harness.Run("click ArenaId/Tab Buttons/Grid/Exchange Button");
        const string goods = Views + "Exchange View/Scroll View/Grid/";
        // Four goods fill slots 0 to 3.
        Until(() => Shown(goods + "3"));
        Assert.Equal("100", Label(Views + "Exchange View/Rongyuzhi/Label"));
        // The name is matched by its ending, so any text in front of the item name does not
        // matter.
        Assert.EndsWith("Strengthening Stone", Label(goods + "0/Name"));
        Assert.Equal("10" + Lang("@Honor"), Label(goods + "0/Price"));
        // Buying the stone takes it off the list.
        Harness.Run("click " + goods + "0/BuyBtn");
        // After the purchase only three goods are left, and the Skill Scroll moves up to slot 0.
        Until(() => !Shown(goods + "3"));
        Assert.Equal("90", Label(Views + "Exchange View/Rongyuzhi/Label"));
        // The loading indicator must not be left on after the purchase.
        Assert.False(Shown("Manager/LoadingMC"));
        Assert.EndsWith("Skill Scroll", Label(goods + "0/Name"));
        // A refresh brings the next goods.
        Harness.Run("click " + Views + "Exchange View/Refresh");
        Until(() => Shown("Confirm Panel(Clone)"));
        // A refresh costs 20 honor, named in the confirm.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@HonorExchangeRefresh"), "20"), Label("Confirm Panel(Clone)/Text Background/Label"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Shown(goods + "3") && Label(goods + "0/Name").EndsWith("Bronze Hammer"));
        // 100 less 10 for the stone and 20 for the refresh leaves 70.
        Assert.Equal("70", Label(Views + "Exchange View/Rongyuzhi/Label"));
    }

    // The profession ranking: jobs 121-122

    [Fact]
    public void Job121_TheProfessionRankingTabs()
    {
        AliceThenBob();
        Harness.Run("click MainPage/middle_buttons/ranking");
        const string row = "Ranking/List Background/Scroll View/Grid/Rank List Item(Clone)";
        // Four warriors are listed: two robots, with alice and bob between them.
        Until(() => Shown(row + "#4"));
        // The warriors by fight value: a robot, alice, bob (tied with her), a robot.
        Assert.Equal("[ffffff]Veteran Knight[-]\t", Row(row, 1, "Name Label"));
        // bob ties with alice at 1550 and is third, below her.
        Assert.Equal("[ffffff]Brenna[-]\t", Row(row, 3, "Name Label"));
        Assert.Equal(Rank(4, 400), Row(row, 4, "Rank Label"));
        // The bar shows bob's own rank, 3, and his fight value.
        Assert.Equal("[00e4ff]" + Lang("@Ranking") + "[ffd200]3", Label("Ranking/Player Info Bar/Labels Background/Rank Label"));
        Assert.Equal("[00e4ff]" + Lang("@Fighting") + "[ffd200]1550", Label("Ranking/Player Info Bar/Labels Background/Fighting Label"));
        // The archers: two robots, and bob is not among them.
        Harness.Run("click Ranking/Tab Buttons/Grid/Button B");
        // The archer tab lists two robots, so row 3 does not exist.
        Until(() => Row(row, 1, "Name Label") == "[ffffff]Veteran Hunter[-]\t" && !Shown(row + "#3"));
        // A player not in the list shows "--" as the rank.
        Assert.Equal("[00e4ff]" + Lang("@Ranking") + "[ffd200]--", Label("Ranking/Player Info Bar/Labels Background/Rank Label"));
    }

    [Fact]
    public void Job122_ViewARankedPlayer()
    {
        // bob plays first, so his role is the earlier of the two.
        Play("bob", "Brenna");
        Play("alice", "Aldric");
        Harness.Run("click MainPage/middle_buttons/ranking");
        const string row = "Ranking/List Background/Scroll View/Grid/Rank List Item(Clone)";
        Until(() => Shown(row + "#4"));
        // Two warriors of fight value 560, bob's role the earlier, between the robots.
        Assert.Equal("[ffffff]Brenna[-]\t", Row(row, 2, "Name Label"));
        // The suffix is on the avatar, so this is row 2's avatar, bob's.
        Harness.Run("click " + row + "/Avatar Background#2");
        Until(() => Shown("OtherPlayerView(Clone)"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@LevelName"), "1", "Warrior"), Label("OtherPlayerView(Clone)/Info/LevelAndNameLabel"));
    }

    // Rules and error paths

    [Fact]
    public void TheArenaOpensAtFightValue1000AndAChallengeNeedsOneLeft()
    {
        // A new warrior's fight value is 560.
        Play("alice", "Aldric");
        // At 560 the arena is refused with a notice, and its scene does not open.
        Harness.Run("click MainPage/middle_buttons/arena");
        Until(() => Notice(Lang("@AreaFightValue")));
        Assert.False(Shown("MainMenu(Clone)/ArenaId"));
        // Level 10 raises the fight value past 1000, and 0 challenges left today makes the next
        // challenge fail.
        Veteran("alice", "Aldric", a => { a.ArenaDay = DateTime.Today; a.ArenaTimes = 0; });
        OpenArena();
        Harness.Run("click " + Opponent + "/Challenge Button");
        Until(() => Notice(ErrorText(error.NO_CHALLENGE_TIMES)));
        // The refused challenge leaves alice at rank 6, which is Arena[5] since Arena is indexed
        // from zero.
        lock (server.Lock) Assert.Same(server.Accounts["alice"], server.Arena[5].Account);
    }

    [Fact]
    public void ALostChallengeKeepsTheRanksAndIsLogged()
    {
        // The setup runs after Veteran sets level 10, so alice plays at level 5, with the fight
        // value of 1000 the arena needs.
        Veteran("alice", "Aldric", a => a.MainRole.level = 5);
        OpenArena();
        // The opponents are changed to reach the rank-1 Veteran Hunter, who shows in row 2.
        Harness.Run("click " + Views + "Challenge View/Bottom Buttons/Grid/Change Button");
        Until(() => Row(Opponent, 2, "Name Label") == "[ffffff]Veteran Hunter[-]\t");
        // "#2" on the button names the second row's button.
        Harness.Run("click " + Opponent + "/Challenge Button#2");
        Assert.True(Harness.RunUntil(() => BattleLog().Contains("Lv25 Veteran Hunter appears") && BattleLog().Contains("attacks Warrior for 125 damage.\n[ff0000]Defeat.[-]"), 20), BattleLog());
        Harness.Run("click MainPage/middle_buttons/arena");
        // After the loss alice keeps rank 6 and her fight value of 1000.
        Assert.Equal("[00e4ff]排名：[ffd200]6    [00e4ff]战力：[ffd200]1000", Label(Bar + "Rank Label"));
        Harness.Run("click " + Views + "Challenge View/Bottom Buttons/Grid/Logs Button");
        Until(() => Shown("Challenge Log Item(Clone)"));
        Assert.Equal("You lost to Veteran Hunter in the arena.", Label("Challenge Log Item(Clone)/Info Label"));
        // A lost challenge pays no honor.
        Assert.Equal(0, ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getHonorValue());
    }

    [Fact]
    public void GoodsBeyondTheHonorAreRefused()
    {
        // No honor is set, so the 10-honor stone is out of reach.
        Veteran("alice", "Aldric");
        OpenArena();
        Harness.Run("click ArenaId/Tab Buttons/Grid/Exchange Button");
        Until(() => Shown(Views + "Exchange View/Scroll View/Grid/3"));
        Harness.Run("click " + Views + "Exchange View/Scroll View/Grid/0/BuyBtn");
        Until(() => Notice(ErrorText(error.HORNOR_NOT_ENOUGH)));
        // The refused purchase leaves all four goods listed.
        Assert.True(Shown(Views + "Exchange View/Scroll View/Grid/3"));
    }

    [Fact]
    public void TheArenaAndTheProfessionRankListsKeepTheirOwnRows()
    {
        // Both views hear UpdateRankList; each takes only its own list.
        Veteran("alice", "Aldric");
        Harness.Run("click MainPage/middle_buttons/ranking");
        const string prof = "Ranking/List Background/Scroll View/Grid/Rank List Item(Clone)";
        // Three warriors show in the profession list while alice is the only player.
        Until(() => Shown(prof + "#3"));
        OpenArena();
        Harness.Run("click ArenaId/Tab Buttons/Grid/Rank Button");
        // The arena rank list shows six rows: five robots and alice.
        Until(() => Shown(Views + "Rank View/Background/Scroll View/Grid/Rank List Item(Clone)#6"));
        Harness.Run("click MainPage/middle_buttons/ranking");
        // Back in the profession list, its rows are still the three warriors, not the arena's six.
        Assert.Equal("[ffffff]Veteran Knight[-]\t", Row(prof, 1, "Name Label"));
        Assert.False(Shown(prof + "#4"));
    }
}
