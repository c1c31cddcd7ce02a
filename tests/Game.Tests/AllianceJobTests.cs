// Jobs 39-53 (the alliance), each run from scene 0 against the server stand-in with the commands a
// user types. Two accounts: alice leads, bob joins; the server keeps the alliances across sessions.
using GameServer;
using Status;
using Xunit;

public class AllianceJobTests : JobTests
{
    /// <summary>
    /// Without a #n suffix a path names the first matching row, so this is the top entry of the
    /// join list. JoinRow + "#2" names the second entry, and RowLabel builds such paths the same
    /// way.
    /// </summary>
    const string JoinRow = "NoAllianceId/middle_contant/AllianceList/Grid/AllianceJoinItem(Clone)";
    const string MemberRow = "AllianceMembersView(Clone)/contents/Grid/AllianceMemberItem(Clone)";

    // A player whose role is level 20 and whose VIP level is vip (set on the server, seen from the
    // next session on).
    void Veteran(string account, string role, int vip = 0)
    {
        // Play makes the account and role first, so the server entries edited below already exist.
        Play(account, role);
        // The server's account state is only touched under server.Lock, here and in every test
        // that reads or writes it.
        lock (server.Lock)
        {
            server.Accounts[account].MainRole.level = 20;
            server.Accounts[account].Player.vipLevel = vip;
        }
        // The client only sees the server edits from a new session on, so the player logs in again
        // after the level and VIP are set.
        EnterGame(account);
        // The method returns only once the main page shows, so the caller's first click has
        // something to land on.
        Until(() => Shown("MainMenu(Clone)/MainPage"));
    }

    /// <summary>
    /// The caller names the scene it expects, "NoAllianceId" or "AllianceId", so the wait also
    /// checks whether the client thinks the player has an alliance.
    /// </summary>
    void EnterAlliance(string scene)
    {
        Harness.Run("click MainPage/middle_buttons/alliance");
        Until(() => Shown("MainMenu(Clone)/" + scene));
    }

    /// <summary>
    /// Create does not wait for a result, because callers expect either success or a refusal
    /// notice. Job41 expects a level notice, and the name test expects a name-taken notice.
    /// </summary>
    void Create(string name)
    {
        Harness.Run("click NoAllianceId/foot_buttons/Create");
        Until(() => Shown("AllianceCreateview(Clone)"));
        Harness.Run("type AllianceCreateview(Clone)/txt/allianceName " + name);
        Harness.Run("click AllianceCreateview(Clone)/CreateButton");
    }

    // A veteran who has made the alliance and sees it.
    void Found(string account, string role, string alliance, int vip = 0)
    {
        // Level 20 is above the level 18 that Job41 shows creating needs. Job47 passes vip 3,
        // which clears the auto-fight VIP limit.
        Veteran(account, role, vip);
        EnterAlliance("NoAllianceId");
        Create(alliance);
        Until(() => Shown("MainMenu(Clone)/AllianceId"));
    }

    // A new player who joins the first alliance of the list.
    void Join(string account, string role)
    {
        // A plain new player is enough to join; no level is set first.
        Play(account, role);
        EnterAlliance("NoAllianceId");
        // With only one alliance on the server, the first row of the list is the one just founded.
        Until(() => Shown(JoinRow));
        Harness.Run("click " + JoinRow + "/txt/Sprite");
        Until(() => Shown("MainMenu(Clone)/AllianceId"));
    }

    // alice leads Dawn, which bob has joined; alice is back and sees the members.
    void AliceAndBob()
    {
        Found("alice", "Aldric", "Dawn");
        Join("bob", "Brenna");
        // After Join the session is bob's, so alice logs in again to act as leader.
        EnterGame("alice");
        EnterAlliance("AllianceId");
        Harness.Run("click AllianceId/Head_buttons/Members");
        // Waiting for the second row makes sure the list holds both alice and bob before any test
        // reads it.
        Until(() => Shown(MemberRow + "#2"));
    }

    // An auto fighter may join before a frame shows the join button, so it waits for no button.
    void OpenBoss(bool autoFight = false)
    {
        // Setting the guild's vitality on the server skips the sign-ins that would build it up.
        // Job43 shows a new alliance at 0/10, and one sign-in adds 5.
        lock (server.Lock) server.Accounts["alice"].Guild.Vitality = Data.BossOpenVitality;
        Harness.Run("click AllianceId/middle_contant/bt");
        // Opening the boss goes through a confirm panel, which has to show before its OK button
        // can be clicked.
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        if (!autoFight) Until(() => Label("AllianceId/middle_contant/bt/Label") == Lang("@BossJoin"));
    }

    void JoinBossFight()
    {
        Harness.Run("click AllianceId/middle_contant/bt");
        // The hint is read from the "show" command's raw text, so the test looks for the quoted
        // value. 2000 is what it shows right after joining; Job45 expects 2200 after one inspire
        // at the 10 ratio its label shows.
        Until(() => Shown("AllianceId/middle_contant/Bossing") && Harness.Run("show AllianceId/middle_contant/Bossing/hpHint").Contains("+ \"2000\""));
    }

    // A label under the n-th of the rows at path.
    static string RowLabel(string row, int n, string label) { return Commands.Find(row + "#" + n).transform.Find(label).GetComponent<UILabel>().text; }

    /// <summary>
    /// This is a substring test on the notice panel's text, so callers poll it with Until until the
    /// notice appears.
    /// </summary>
    bool Notice(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    /// <summary>
    /// The expected text is looked up through the client's own error table, so it matches whatever
    /// the client shows for that code.
    /// </summary>
    static string ErrorText(error code) { return DataManager.Instance.getErrorCode((int)code); }

    [Fact]
    public void Job39_EnterTheAllianceArea()
    {
        Found("alice", "Aldric", "Dawn");
        EnterGame("alice");
        // The model is read just after a fresh login, so HasAlliance being true shows the client
        // learns of the alliance from the server at login.
        Assert.True(ModelManager.Instance.GetModel<AllianceModel>().HasAlliance);
        EnterAlliance("AllianceId");
        Assert.False(Shown("MainMenu(Clone)/NoAllianceId"));
        // A new alliance starts at level 1; the label fills the level and the name into the
        // @GuildLevelName pattern.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@GuildLevelName"), "1", "Dawn"), Label("AllianceId/Head_buttons/info2/AllianceLevelAndNameLabel"));
    }

    [Fact]
    public void Job40_BrowseSearchAndJoinAnAlliance()
    {
        Found("alice", "Aldric", "Dawn");
        lock (server.Lock)
        {
            // With Dawn that makes 11 alliances. The pages read 1/2 and then 2/2, and page 2 holds
            // only Band10, which fits ten rows a page: Dawn and Band1 to Band9 fill the first
            // page.
            for (int i = 1; i <= 10; i++) server.Guilds.Add(new Guild { Id = server.NextId(), Name = "Band" + i });
        }
        Play("bob", "Brenna");
        EnterAlliance("NoAllianceId");
        Until(() => Label("NoAllianceId/middle_contant/PageNum") == "1/2");
        Harness.Run("click NoAllianceId/middle_contant/NextButton");
        Until(() => Label("NoAllianceId/middle_contant/PageNum") == "2/2");
        Assert.Equal("Band10", Label(JoinRow + "/txt/allianceName"));
        Assert.False(Shown(JoinRow + "#2"));
        Harness.Run("click NoAllianceId/foot_buttons/Search");
        Until(() => Shown("AllianceSearchView(Clone)"));
        // The search field takes an id, so typing the name only brings a notice and leaves the
        // search view open.
        Harness.Run("type AllianceSearchView(Clone)/txt/allianceId Dawn");
        Harness.Run("click AllianceSearchView(Clone)/SearchButton");
        Until(() => Harness.Run("show NoticePanel").Contains("请输入公会ID！"));
        int dawn;
        // The real id is read from the server under the lock so it can be typed in.
        lock (server.Lock) dawn = server.Accounts["alice"].Guild.Id;
        Harness.Run("type AllianceSearchView(Clone)/txt/allianceId " + dawn);
        Harness.Run("click AllianceSearchView(Clone)/SearchButton");
        // A search that finds the alliance closes its view and puts that one alliance in the first
        // row.
        Until(() => !Shown("AllianceSearchView(Clone)") && Label(JoinRow + "/txt/allianceName") == "Dawn");
        Harness.Run("click " + JoinRow + "/txt/Sprite");
        Until(() => Shown("MainMenu(Clone)/AllianceId"));
        // bob's join makes 2 members out of the limit of 20.
        Assert.Equal("2/20", Label("AllianceId/Head_buttons/info2/NumberLabel"));
    }

    [Fact]
    public void Job41_CreateAnAllianceFromLevel18()
    {
        // A new role's level is below 18, so the first attempt gets a notice naming 18 and the
        // player stays in the no-alliance scene.
        Play("alice", "Aldric");
        EnterAlliance("NoAllianceId");
        Create("Dawn");
        Until(() => Notice(HTMLTextParser.FillParams(Lang("@GuildCreateLevel"), "18")));
        Assert.True(Shown("MainMenu(Clone)/NoAllianceId"));
        // Exactly 18 is set, so the second attempt shows the bound is inclusive.
        lock (server.Lock) server.Accounts["alice"].MainRole.level = 18;
        EnterGame("alice");
        EnterAlliance("NoAllianceId");
        Create("Dawn");
        Until(() => Shown("MainMenu(Clone)/AllianceId"));
        Assert.Equal(HTMLTextParser.FillParams(Lang("@GuildLevelName"), "1", "Dawn"), Label("AllianceId/Head_buttons/info2/AllianceLevelAndNameLabel"));
    }

    [Fact]
    public void Job42_TheAllianceRanking()
    {
        Found("alice", "Aldric", "Dawn");
        // Zenith is added directly on the server at level 3; no player creates it.
        lock (server.Lock) server.Guilds.Add(new Guild { Id = server.NextId(), Name = "Zenith", Level = 3 });
        Harness.Run("click AllianceId/Head_buttons/Rank");
        Until(() => Shown("AllianceRankView(Clone)/contents/Grid/AllianceRankItem(Clone)#2"));
        // Zenith, added with level 3, comes first, and Dawn, at level 1, is in row 2; the plain
        // path reads row 1.
        Assert.Equal("Zenith", Label("AllianceRankItem(Clone)/items/txt/allianceName"));
        Assert.Equal("2", RowLabel("AllianceRankItem(Clone)", 2, "items/txt/rankIndex"));
        Assert.Equal("Dawn", RowLabel("AllianceRankItem(Clone)", 2, "items/txt/allianceName"));
        // The caption column shows the leader's role name.
        Assert.Equal("Aldric", RowLabel("AllianceRankItem(Clone)", 2, "items/txt/allianceCaption"));
    }

    [Fact]
    public void Job43_ViewTheOwnAlliance()
    {
        Found("alice", "Aldric", "Dawn");
        int id;
        lock (server.Lock) id = server.Accounts["alice"].Guild.Id;
        Assert.Equal(HTMLTextParser.FillParams(Lang("@GuildID"), id.ToString()), Label("AllianceId/Head_buttons/info2/IdLabel"));
        // A level-1 alliance starts with 0 of 100 experience and 1 member of 20.
        Assert.Equal("0/100", Label("AllianceId/Head_buttons/info2/ExpLabel"));
        Assert.Equal("1/20", Label("AllianceId/Head_buttons/info2/NumberLabel"));
        // The boss label uses row 1 of allianceData, the row for the alliance's current level.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@GuildLevelName"), "1", DataManager.Instance.GetData<allianceData>(1).name), Label("AllianceId/middle_contant/noBossing/txt/BossNameAndLevel"));
        Assert.Equal("0/10", Label("AllianceId/middle_contant/noBossing/txt/VitalityLabel"));
        Assert.Equal(Lang("@OpenBossHint"), Label("AllianceId/middle_contant/bt/Label"));
    }

    [Fact]
    public void Job44_SignInDaily()
    {
        Found("alice", "Aldric", "Dawn");
        // The new_mc badge marks that today's sign-in is still open, so the test waits until it
        // shows before clicking.
        Until(() => Shown("AllianceId/Head_buttons/Report/new_mc"));
        Harness.Run("click AllianceId/Head_buttons/Report");
        // One sign-in takes exp from 0/100 to 10/100 and vitality from 0/10 to 5/10, and clears
        // the badge.
        Until(() => !Shown("AllianceId/Head_buttons/Report/new_mc") && Label("AllianceId/Head_buttons/info2/ExpLabel") == "10/100");
        Assert.Equal("5/10", Label("AllianceId/middle_contant/noBossing/txt/VitalityLabel"));
        // A second sign-in on the same day is refused with a notice.
        Harness.Run("click AllianceId/Head_buttons/Report");
        Until(() => Notice(Lang("@GuildSignInAlready")));
    }

    [Fact]
    public void Job45_OpenJoinAndInspireTheBoss()
    {
        Found("alice", "Aldric", "Dawn");
        OpenBoss();
        JoinBossFight();
        // Once the player is in the fight, the same button turns into the inspire button.
        Assert.Equal(Lang("@BossAdd"), Label("AllianceId/middle_contant/bt/Label"));
        Harness.Run("click AllianceId/middle_contant/bt");
        Until(() => Notice(ErrorText(error.ALLIANCE_BOSS_HARM_ADD_SUC)));
        // One inspire shows the 10 ratio, and the hint goes from 2000 to 2200, which is 2000
        // raised by 10 percent.
        Assert.Equal(HTMLTextParser.FillParams(Lang("@GuildBossInspireRatio"), "10"), Label("AllianceId/middle_contant/Bossing/bossAddAttckInfo"));
        Until(() => Harness.Run("show AllianceId/middle_contant/Bossing/hpHint").Contains("+ \"2200\""));
    }

    [Fact]
    public void Job46_TheBossDamageRanking()
    {
        Found("alice", "Aldric", "Dawn");
        OpenBoss();
        JoinBossFight();
        // The damage ranking is opened from inside the boss fight view.
        Harness.Run("click AllianceId/middle_contant/Bossing/HarmSort");
        Until(() => Shown("AllianceContributionRankView(Clone)/contents/Grid/AllianceHarmRankItem(Clone)"));
        Assert.Equal("Aldric", Label("AllianceHarmRankItem(Clone)/items/txt/NameLabel"));
        // As the only fighter, alice holds 100% of the damage and rank 1, and her own damage line
        // equals her row's value.
        Assert.Equal("100%", Label("AllianceHarmRankItem(Clone)/items/txt/HarmPerc"));
        Assert.Equal("1", Label("AllianceContributionRankView(Clone)/info/myRankLabel"));
        Assert.Equal(Label("AllianceHarmRankItem(Clone)/items/txt/HarmValue"), Label("AllianceContributionRankView(Clone)/info/myHarmLabel"));
    }

    [Fact]
    public void Job47_ToggleTheAutoBossFight()
    {
        Found("alice", "Aldric", "Dawn", vip: 3);
        // The Sprite is the toggle's check mark, hidden while auto fight is off.
        Assert.False(Shown("AllianceId/middle_contant/noBossing/AutoFight/Toggle/Sprite"));
        Harness.Run("click AllianceId/middle_contant/noBossing/AutoFight/Toggle");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // The model is fetched once and polled, so the waits below see each server reply as it
        // lands in it.
        AllianceModel model = ModelManager.Instance.GetModel<AllianceModel>();
        Until(() => model.MyMemberInfo.autoFight == 1 && Shown("AllianceId/middle_contant/noBossing/AutoFight/Toggle/Sprite"));
        // Turning auto fight off needs no confirm; the test checks the model, the check mark and
        // the server's stored flag.
        Harness.Run("click AllianceId/middle_contant/noBossing/AutoFight/Toggle");
        Until(() => model.MyMemberInfo.autoFight == 0 && !Shown("AllianceId/middle_contant/noBossing/AutoFight/Toggle/Sprite"));
        lock (server.Lock) Assert.Equal(0, server.Accounts["alice"].AutoFight);
        // On again, the opened boss is fought for the 20 diamonds the confirm names.
        Harness.Run("click AllianceId/middle_contant/noBossing/AutoFight/Toggle");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => model.MyMemberInfo.autoFight == 1);
        // With auto fight on, opening the boss also enters the fight, so OpenBoss skips its wait
        // for the join label.
        OpenBoss(autoFight: true);
        // 80 gold is the 100 a new account has (Job111 ends at 90 after paying 10) less the 20
        // diamonds for the auto fight.
        Until(() => Shown("AllianceId/middle_contant/Bossing") && ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold() == 80);
    }

    [Fact]
    public void Job48_ViewTheMembers()
    {
        AliceAndBob();
        Assert.Equal("Aldric", Label(MemberRow + "/items/txt/NameLabel"));
        // The leader shows @GuildPosition2 and a new member @GuildPosition0.
        Assert.Equal(Lang("@GuildPosition2"), Label(MemberRow + "/items/txt/PositionLabel"));
        Assert.Equal("Brenna", RowLabel(MemberRow, 2, "items/txt/NameLabel"));
        Assert.Equal(Lang("@GuildPosition0"), RowLabel(MemberRow, 2, "items/txt/PositionLabel"));
        Assert.Equal("2", Label("AllianceMembersView(Clone)/info/allianceNumberLabel"));
    }

    [Fact]
    public void Job49_PromoteDemoteAndHandOver()
    {
        AliceAndBob();
        // Row 2 is bob, so the operations below act on him.
        Harness.Run("click " + MemberRow + "#2");
        Until(() => Shown("MemberOperationView(Clone)"));
        Assert.Equal("Brenna", Label("MemberOperationView(Clone)/Content/NameLabel"));
        // The first press raises bob to @GuildPosition1, and the second puts him back to
        // @GuildPosition0.
        Harness.Run("click MemberOperationView(Clone)/Grid/OpratorBtn");
        Until(() => Label("MemberOperationView(Clone)/Content/PositionLabel") == Lang("@GuildPosition1"));
        Harness.Run("click MemberOperationView(Clone)/Grid/OpratorBtn");
        Until(() => Label("MemberOperationView(Clone)/Content/PositionLabel") == Lang("@GuildPosition0"));
        // The third press does not change bob's position; it turns the kick button into the
        // hand-over button the next step clicks.
        Harness.Run("click MemberOperationView(Clone)/Grid/OpratorBtn");
        Until(() => Label("MemberOperationView(Clone)/Grid/KickBtn/Label") == Lang("@GiveOutGuild"));
        Harness.Run("click MemberOperationView(Clone)/Grid/KickBtn");
        // After the hand-over bob holds @GuildPosition2. The list puts him in row 1, and alice
        // drops to @GuildPosition1 in row 2 and in her own model.
        Until(() => Label("MemberOperationView(Clone)/Content/PositionLabel") == Lang("@GuildPosition2"));
        Assert.Equal("Brenna", Label(MemberRow + "/items/txt/NameLabel"));
        Assert.Equal(Lang("@GuildPosition1"), RowLabel(MemberRow, 2, "items/txt/PositionLabel"));
        Assert.Equal(1, ModelManager.Instance.GetModel<AllianceModel>().MyMemberInfo.postion);
    }

    [Fact]
    public void Job50_QuitTheAlliance()
    {
        Found("alice", "Aldric", "Dawn");
        Join("bob", "Brenna");
        // The session is bob's from Join, so bob is the one who quits.
        Harness.Run("click AllianceId/Head_buttons/Members");
        Until(() => Shown(MemberRow + "#2"));
        Harness.Run("click AllianceMembersView(Clone)/QuitButton");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // Both the scene and the model have to show that bob has no alliance.
        Until(() => Shown("MainMenu(Clone)/NoAllianceId") && !ModelManager.Instance.GetModel<AllianceModel>().HasAlliance);
        // Dawn's row shows 1/20 again, so the server really took bob out of the member list.
        Until(() => Shown(JoinRow) && Label(JoinRow + "/txt/memSize") == "1/20");
    }

    [Fact]
    public void Job51_SetTheJoinPowerLimit()
    {
        Found("alice", "Aldric", "Dawn");
        Harness.Run("click AllianceId/Head_buttons/Manager");
        Until(() => Shown("AllianceManagerView(Clone)"));
        // The join limit is set from the manager view's setup button.
        Harness.Run("click AllianceManagerView(Clone)/LimitInfo/SetupButton");
        Until(() => Shown("LimitView(Clone)"));
        Harness.Run("type LimitView(Clone)/Content/LimitLabel 500");
        Harness.Run("click LimitView(Clone)/OKButton");
        // The typed 500 shows in the manager view through the @GuildJoinCondition pattern once the
        // limit view closes.
        Until(() => !Shown("LimitView(Clone)") && Label("AllianceManagerView(Clone)/LimitInfo/LimitLabel") == HTMLTextParser.FillParams(Lang("@GuildJoinCondition"), "500"));
    }

    [Fact]
    public void Job52_EditTheAnnouncement()
    {
        Found("alice", "Aldric", "Dawn");
        Harness.Run("click AllianceId/Head_buttons/Manager");
        Until(() => Shown("AllianceManagerView(Clone)"));
        Harness.Run("click AllianceManagerView(Clone)/AnnoucementInfo/EditButton");
        Until(() => Shown("AnnouncementEditView(Clone)"));
        // The edit field starts with the default @GuildNewAnnouncement text.
        Assert.Equal(Lang("@GuildNewAnnouncement"), Label("AnnouncementEditView(Clone)/Content/EditLabel"));
        Harness.Run("type AnnouncementEditView(Clone)/Content/EditLabel Meet at dawn");
        Harness.Run("click AnnouncementEditView(Clone)/OKButton");
        Until(() => Label("AllianceManagerView(Clone)/AnnoucementInfo/AnnoucementLabel") == "Meet at dawn");
        // The new text also shows in the alliance's head notice, not only in the manager view.
        Assert.Equal("Meet at dawn", Label("AllianceId/Head_buttons/info2/bg/NoticeLabel"));
    }

    [Fact]
    public void Job53_TheAllianceShop()
    {
        Found("alice", "Aldric", "Dawn");
        // The sign-in comes first because it earns the 10 contribution the purchase below spends.
        Harness.Run("click AllianceId/Head_buttons/Report");
        Until(() => !Shown("AllianceId/Head_buttons/Report/new_mc"));
        Harness.Run("click AllianceId/Head_buttons/Shop");
        Until(() => Shown("AllianceShop(Clone)/contents/Scroll View/Grid/2"));
        Assert.Equal("10", Label("AllianceShop(Clone)/contents/bg/currentContribution"));
        // The first item starts with 5 in stock.
        Assert.Equal("5", Label("AllianceShop(Clone)/contents/Scroll View/Grid/0/ItemCount"));
        // The count of item 60001 is taken before buying, so the test can check the purchase added
        // exactly one.
        int stones = ModelManager.Instance.GetModel<ItemModel>().getItemCount(60001);
        Harness.Run("click AllianceShop(Clone)/contents/Scroll View/Grid/0/BuyBtn");
        // Buying spends all 10 contribution, lowers the stock from 5 to 4 and adds one item 60001.
        Until(() => Label("AllianceShop(Clone)/contents/bg/currentContribution") == "0");
        Assert.Equal("4", Label("AllianceShop(Clone)/contents/Scroll View/Grid/0/ItemCount"));
        Assert.Equal(stones + 1, ModelManager.Instance.GetModel<ItemModel>().getItemCount(60001));
        // The loading indicator must not be left on after the purchase.
        Assert.False(Shown("/UI Root/Manager/LoadingMC"));
    }

    // The rules the jobs rest on

    [Fact]
    public void JoiningNeedsTheFightValueAndAFreeName()
    {
        Found("alice", "Aldric", "Dawn");
        // A battle limit of 5000 is set on alice's guild, so bob's join below is refused by it
        // even though bob's role is level 20.
        lock (server.Lock) server.Accounts["alice"].Guild.BattleLimit = 5000;
        Veteran("bob", "Brenna");
        EnterAlliance("NoAllianceId");
        Until(() => Shown(JoinRow));
        Harness.Run("click " + JoinRow + "/txt/Sprite");
        Until(() => Notice(ErrorText(error.FIGHT_VALUE_NOT_ENOUGH)));
        // bob then tries to found an alliance under the name already taken.
        Create("Dawn");
        Until(() => Notice(ErrorText(error.ALLIANCE_NAME_EXIST_ERROR)));
        Assert.True(Shown("MainMenu(Clone)/NoAllianceId"));
        // Neither the join nor the create left bob in Dawn; alice is still its only member.
        lock (server.Lock) Assert.Single(server.Accounts["alice"].Guild.Members);
    }

    [Fact]
    public void ALeaderQuitsOnlyAloneAndAKickedMemberIsOut()
    {
        AliceAndBob();
        Harness.Run("click AllianceMembersView(Clone)/QuitButton");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        // A leader with another member in the alliance cannot quit.
        Until(() => Notice(ErrorText(error.ALLIANCE_EXIT_ERROR)));
        // The member list is opened again before bob's row is picked.
        Harness.Run("click AllianceId/Head_buttons/Members");
        Until(() => Shown(MemberRow + "#2"));
        Harness.Run("click " + MemberRow + "#2");
        Until(() => Shown("MemberOperationView(Clone)"));
        Harness.Run("click MemberOperationView(Clone)/Grid/KickBtn");
        // The kick closes the operation view and takes bob's row off the list, leaving 1 member.
        Until(() => !Shown("MemberOperationView(Clone)") && !Shown(MemberRow + "#2"));
        Assert.Equal("1", Label("AllianceMembersView(Clone)/info/allianceNumberLabel"));
        // Alone now, the leader can quit, and the alliance is removed from the server with its
        // last member.
        Harness.Run("click AllianceMembersView(Clone)/QuitButton");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Shown("MainMenu(Clone)/NoAllianceId"));
        lock (server.Lock) Assert.Empty(server.Guilds);
        // bob's next session confirms the kick on the server, not only in alice's view.
        EnterGame("bob");
        Assert.False(ModelManager.Instance.GetModel<AllianceModel>().HasAlliance);
    }

    [Fact]
    public void TheBossNeedsVitalityAutoFightVip3AndTheShopContribution()
    {
        Found("alice", "Aldric", "Dawn");
        // No sign-in has been done, so vitality is 0 and opening the boss is refused; the button
        // keeps its open-boss text.
        Harness.Run("click AllianceId/middle_contant/bt");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
        Until(() => Notice(ErrorText(error.BOSS_VITALITY_LACK)));
        Assert.Equal(Lang("@OpenBossHint"), Label("AllianceId/middle_contant/bt/Label"));
        // At VIP 0 the toggle is refused with a notice naming VIP 3, before any confirm panel
        // opens.
        Harness.Run("click AllianceId/middle_contant/noBossing/AutoFight/Toggle");
        Until(() => Notice(HTMLTextParser.FillParams(Lang("@TranVipLimit"), "3", Lang("@AllianceAutoFightTitle"))));
        Assert.False(Shown("Confirm Panel(Clone)"));
        Harness.Run("click AllianceId/Head_buttons/Shop");
        Until(() => Shown("AllianceShop(Clone)/contents/Scroll View/Grid/0"));
        // Without a sign-in there is no contribution, so buying is refused.
        Harness.Run("click AllianceShop(Clone)/contents/Scroll View/Grid/0/BuyBtn");
        Until(() => Notice(ErrorText(error.ALLIANCE_NOT_CONTRIBUTION)));
    }
}
