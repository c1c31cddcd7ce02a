// Jobs 115-120 (the camp war: hall and state, camp-war skills, the room, inspire, my statistics,
// the last war's ranking), each run from scene 0 against the server stand-in with the commands a
// user types; the war's state is moved on through the server's own.
using System;
using CampWar;
using GameServer;
using Xunit;

public class CampWarJobTests : JobTests
{
    /// <summary>
    /// Middle is built on Room, so every Middle path lies inside the room's view.
    /// </summary>
    const string Hall = "TeamBattleMainId/Hall/", Room = "TeamBattleMainId/Room/", Middle = Room + "middle_contant/down_content/";

    /// <summary>
    /// Reads the client's CampWarModel on each use, so tests see what the client holds; server.War
    /// is the server's own copy of the war.
    /// </summary>
    static CampWarModel War { get { return ModelManager.Instance.GetModel<CampWarModel>(); } }

    // Ends the war's state until it is the one asked for, and waits until the client has it.
    void MoveWarTo(CampStateType state)
    {
        // Each pass that finds another state sets Ends to DateTime.MinValue, a time already past,
        // so the current state is due to end at once instead of running its time out. The pass
        // returns true only when the state matches, and then leaves Ends alone. The read and the
        // write are both made under server.Lock, as every touch of server state in these tests is.
        Until(() =>
        {
            lock (server.Lock)
            {
                if (server.War.State != state) server.War.Ends = DateTime.MinValue;
                return server.War.State == state;
            }
        });
        // The server's change reaches the client later, so a second wait holds until the client's
        // int state equals the cast enum.
        Until(() => War.state == (int)state);
    }

    // The next round of fights, at once, and no other until the next call.
    void FightNow()
    {
        // The round is read before NextFight is cleared, so the wait below can tell the next round
        // from the one already counted.
        int round;
        lock (server.Lock)
        {
            round = server.War.Round;
            server.War.NextFight = DateTime.MinValue;
        }
        // Once Round moves on, NextFight goes to DateTime.MaxValue so no further round comes by
        // itself. Two calls give exactly two rounds, which
        // AFightScoresForTheWinnersCampAndPaysBothSides checks as totalWin + totalLose == 2.
        Until(() =>
        {
            lock (server.Lock)
            {
                if (server.War.Round == round) return false;
                server.War.NextFight = DateTime.MaxValue;
                return true;
            }
        });
    }

    /// <summary>
    /// Signs in, taps the teamwork button, and takes the hall as open once its TimeLeftLabel shows.
    /// </summary>
    void OpenHall(string account, string name)
    {
        Play(account, name);
        Harness.Run("click MainPage/middle_buttons/teamwork");
        Until(() => Shown(Hall + "Content/Center/TimeLeftLabel"));
    }

    // Opens the hall and joins the war, which prepares.
    void Join(string account, string name)
    {
        OpenHall(account, name);
        // The war is moved to PREPARE before the tap, because a closed war leaves the Join button
        // disabled.
        MoveWarTo(CampStateType.CAMP_WAR_PREPARE);
        Harness.Run("click " + Hall + "Content/Bottom/JoinButton");
        // Waits for the room, for the hall to be gone, and for the client's personal info, so
        // later calls to GetPersonalCampWarInfo do not get null.
        Until(() => Shown("TeamBattleMainId/Room") && !Shown("TeamBattleMainId/Hall") && War.GetPersonalCampWarInfo() != null);
    }

    // Bob joins (camp 1) and signs off; alice joins (camp 2) and stays in the room.
    void TwoCamps()
    {
        // Order counts: Job117 expects bob, who joins first, in camp 1. The client is alice's
        // after this, since she signs in last.
        Join("bob", "Brenna");
        Join("alice", "Aldric");
    }

    /// <summary>
    /// Reads UIButton.isEnabled, not whether the button is shown.
    /// </summary>
    static bool JoinEnabled { get { return Commands.Find(Hall + "Content/Bottom/JoinButton").GetComponent<UIButton>().isEnabled; } }

    /// <summary>
    /// A partial match: true when the NoticePanel's shown text contains the given text anywhere.
    /// </summary>
    static bool Notice(string text) { return Harness.Run("show NoticePanel").Contains(text); }

    [Fact]
    public void Job115_TheHallFollowsTheWarsState()
    {
        OpenHall("alice", "Aldric");
        // A fresh client starts with the war closed and Join disabled.
        Assert.Equal((int)CampStateType.CAMP_WAR_CLOSED, War.state);
        Assert.False(JoinEnabled);
        string before = Label(Hall + "Content/Center/TimeLeftLabel");
        // While closed, the label is an hh:mm:ss countdown under two minutes; the next wait shows
        // it ticks.
        Assert.Matches("^00:0[01]:[0-5][0-9]$", before);
        Until(() => Label(Hall + "Content/Center/TimeLeftLabel") != before);
        MoveWarTo(CampStateType.CAMP_WAR_PREPARE);
        Assert.True(JoinEnabled);
        // In PREPARE the countdown drops under one minute.
        Until(() => Label(Hall + "Content/Center/TimeLeftLabel").StartsWith("00:00:"));
        MoveWarTo(CampStateType.CAMP_WAR_FIGHT);
        Assert.True(JoinEnabled);
        // During the fight the label holds a fixed text in place of a countdown, and joining stays
        // open.
        Assert.Equal("进行中...", Label(Hall + "Content/Center/TimeLeftLabel"));
        MoveWarTo(CampStateType.CAMP_WAR_SHOW_RESULT);
        Assert.False(JoinEnabled);
    }

    [Fact]
    public void Job116_SetTheCampWarSkills()
    {
        // The main role is set to level 15 on the server account through PlayWith.
        PlayWith("alice", acc => acc.MainRole.level = 15);
        Harness.Run("click MainPage/middle_buttons/teamwork");
        Until(() => Shown(Hall + "Content/Center/SkillContainer/Grid/Skill_1/skill/skill_icon"));
        string skills = Hall + "Content/Center/SkillContainer/Grid/Skill_";
        Assert.Equal("101", Sprite(skills + "0/skill/skill_icon"));
        Assert.Equal("102", Sprite(skills + "1/skill/skill_icon"));
        Harness.Run("click " + skills + "0");
        Until(() => Shown("ChangeSkillPop(Clone)"));
        // Picks the first entry of the pop-up for slot 0; after saving, slot 0 shows 102 and slot
        // 1 is empty, so the skill was moved rather than copied.
        Harness.Run("click ChangeSkillPop(Clone)/Container/Scroll View/Grid/0");
        Harness.Run("click ChangeSkillPop(Clone)/Container/Save");
        Until(() => !Shown("ChangeSkillPop(Clone)") && Sprite(skills + "0/skill/skill_icon") == "102");
        Assert.Equal("", Sprite(skills + "1/skill/skill_icon"));
        lock (server.Lock)
        {
            Account alice = server.Accounts["alice"];
            Skill.HPSkillInfo bags = alice.Bags[alice.MainRole.roleId];
            // On the server, the first id in skillId2 resolves to an owned skill of itemId 102,
            // while skillId1 still holds two entries.
            Assert.Equal(102, alice.Skills.Find(s => s.id == bags.skillId2[0]).itemId);
            Assert.Equal(2, bags.skillId1.Count);
        }
    }

    [Fact]
    public void Job117_JoinTheBattlefieldAndSeeTheRoom()
    {
        TwoCamps();
        lock (server.Lock)
        {
            Assert.Equal(1, server.Accounts["bob"].Camp);
            Assert.Equal(2, server.Accounts["alice"].Camp);
        }
        // isJoin is 1 once the client is a member.
        Assert.Equal(1, War.isJoin);
        Assert.Equal("准备时间", Label(Room + "Title/Over time_bg/overtime"));
        Assert.Equal("0", Label(Room + "bg1/CampAPointLabel"));
        Assert.True(Shown(Middle + "rankingList/tipLabel"));
        MoveWarTo(CampStateType.CAMP_WAR_FIGHT);
        FightNow();
        // One round scores for one camp only, so the two totals add up to 1.
        Until(() => Label(Room + "bg1/CampAPointLabel") != "0" || Label(Room + "bg1/CampBPointLabel") != "0");
        Assert.Equal(1, War.campATotalScore + War.campBTotalScore);
        PersonalCampWarInfo me = War.GetPersonalCampWarInfo();
        // The HP label is remaining and maximum blood joined by a slash.
        Assert.Equal(me.curRemainBlood + "/" + me.curMaxBlood, Label(Middle + "middle/HP_tiao/HP_Value"));
        Until(() => Shown(Middle + "rankingList/Grid/KillingRankItem(Clone)/NameLabel"));
        string winner = Label(Middle + "rankingList/Grid/KillingRankItem(Clone)/NameLabel");
        // Either fighter may win the round, so both names are allowed.
        Assert.Contains(winner, new[] { "Aldric", "Brenna" });
        Assert.Equal("1" + Lang("@Kill"), Label(Middle + "rankingList/Grid/KillingRankItem(Clone)/CountLabel"));
        // The log: the camp's report and my own; the second tab keeps my own alone.
        string log = Harness.Run("show " + Middle + "Container");
        Assert.Contains("defeated", log);
        Assert.Equal(2, War.allCampReportInfos.Count);
        Harness.Run("click " + Middle + "guo_2");
        // guo_2 leaves one paragraph in the text list; guo_1 brings back both.
        Assert.Single(Commands.Find(Middle + "Container").GetComponent<UITextList>().paragraphs);
        Harness.Run("click " + Middle + "guo_1");
        Assert.Equal(2, Commands.Find(Middle + "Container").GetComponent<UITextList>().paragraphs.Count);
        // Back to the hall; joining again opens the room without asking the server.
        Harness.Run("click " + Room + "Title/btn_return");
        Until(() => Shown("TeamBattleMainId/Hall") && !Shown("TeamBattleMainId/Room"));
        Harness.Run("click " + Hall + "Content/Bottom/JoinButton");
        Until(() => Shown("TeamBattleMainId/Room"));
        // Bob signs in again mid-war: his room shows the reports of before.
        EnterGame("bob");
        Until(() => Shown("MainMenu(Clone)/MainPage") && War.isJoin == 1);
        Harness.Run("click MainPage/middle_buttons/teamwork");
        Until(() => Shown(Hall + "Content/Center/TimeLeftLabel"));
        Harness.Run("wait 0.3");
        Harness.Run("click " + Hall + "Content/Bottom/JoinButton");
        // The room's log holds "defeated" again, so the reports from before the sign-in reached
        // bob's new session.
        Until(() => Shown("TeamBattleMainId/Room") && Harness.Run("show " + Middle + "Container").Contains("defeated"));
    }

    [Fact]
    public void Job118_InspireRaisesTheAttack()
    {
        TwoCamps();
        // The gold is read before the inspire so its cost can be checked.
        int gold = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold();
        Assert.Equal("0%", Label(Middle + "middle/HP_tiao/Inspire_value"));
        Inspire();
        // One inspire gives 10% and costs 20 gold; the label and the gold are waited for apart, as
        // each can change at its own time.
        Until(() => Label(Middle + "middle/HP_tiao/Inspire_value") == "10%");
        Until(() => ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getGold() == gold - 20);
    }

    [Fact]
    public void Job119_MyStatistics()
    {
        TwoCamps();
        MoveWarTo(CampStateType.CAMP_WAR_FIGHT);
        FightNow();
        // After one round the client counts exactly one win or one loss.
        Until(() => War.totalWin + War.totalLose == 1);
        Harness.Run("click " + Middle + "middle/Btn_Statistics");
        string panel = Room + "PersonalCampWarInfoPanel/";
        Until(() => Shown(panel + "Stat/Win_count/Value"));
        PersonalCampWarInfo me = War.GetPersonalCampWarInfo();
        // The basic income: 10 reputation, 30 coins a level.
        Assert.Equal("10", Label(panel + "Income/Prestige/Label"));
        // The gold income is 30 times the shown level: for LV_Value "3" the label must read "90".
        Assert.Equal((30 * int.Parse(Label(panel + "Income/LV/LV_Value"))).ToString(), Label(panel + "Income/Gold/Label"));
        Assert.Equal(me.totalWin.ToString(), Label(panel + "Stat/Win_count/Value"));
        Assert.Equal(me.totalLose.ToString(), Label(panel + "Stat/Failure_skill/Value"));
        Assert.Equal(me.totalReputation.ToString(), Label(panel + "Stat/total_Prestige/Value"));
        // A single fight, won or lost, already brings some reputation.
        Assert.NotEqual("0", Label(panel + "Stat/total_Prestige/Value"));
        // The streak's income comes from campWarWinStreak (row 1 after a win), none without a streak.
        Assert.Equal(me.curWinStreak == 1 ? "10" : "--", Label(panel + "Income/Prestige_2/Label"));
        Harness.Run("click " + panel + "Title/CloseButton");
        Until(() => !Shown("TeamBattleMainId/Room/PersonalCampWarInfoPanel"));
    }

    [Fact]
    public void Job120_TheLastWarsRanking()
    {
        TwoCamps();
        MoveWarTo(CampStateType.CAMP_WAR_FIGHT);
        FightNow();
        Harness.Run("click " + Room + "Title/btn_return");
        Until(() => Shown(Hall + "Content/Center/RankingButton"));
        Harness.Run("click " + Hall + "Content/Center/RankingButton");
        Until(() => Shown("CampWarRankingView(Clone)/PanelBackground/Bottom/SWLabel"));
        // Before the war ends, the ranking has no rows.
        Assert.False(Shown("CampWarRankingView(Clone)/PanelBackground/Content/Grid/LastCampWarRankingItem(Clone)"));
        // The war ends while the ranking is open: push 21009 fills it.
        MoveWarTo(CampStateType.CAMP_WAR_SHOW_RESULT);
        string row = "CampWarRankingView(Clone)/PanelBackground/Content/Grid/LastCampWarRankingItem(Clone)/";
        Until(() => Shown(row + "Label2"));
        Assert.Equal("1", Label(row + "Label1"));
        Assert.Equal("1", Label(row + "Label3"));
        // The bottom label is the @CampWarRankLastRep text with #v1# replaced by the player's
        // total reputation and then trimmed.
        Assert.Equal(Lang("@CampWarRankLastRep").Replace("#v1#", War.GetPersonalCampWarInfo().totalReputation.ToString()).Trim(), Label("CampWarRankingView(Clone)/PanelBackground/Bottom/SWLabel"));
        Harness.Run("click CampWarRankingView(Clone)/PanelBackground/Title/CloseButton");
        Until(() => !Shown("CampWarRankingView(Clone)"));
        // Closed, the view hears no more pushes: the next war's result finds none.
        MoveWarTo(CampStateType.CAMP_WAR_CLOSED);
        MoveWarTo(CampStateType.CAMP_WAR_SHOW_RESULT);
        Assert.DoesNotContain("Exception", Harness.Log);
    }

    // The rules the jobs rest on

    [Fact]
    public void AClosedWarTakesNoOne()
    {
        OpenHall("alice", "Aldric");
        // Join is disabled while the war is closed, so the tap reaches nothing and nothing is asked.
        Harness.Run("click " + Hall + "Content/Bottom/JoinButton");
        Harness.Run("wait 0.5");
        // Neither the CAMPWAR_NOT_OPEN notice nor the room shows, and the server has no members.
        Assert.False(Notice(DataManager.Instance.getErrorCode((int)Status.error.CAMPWAR_NOT_OPEN)));
        Assert.False(Shown("TeamBattleMainId/Room"));
        lock (server.Lock) Assert.Empty(server.War.Members);
    }

    [Fact]
    public void InspireNeedsGoldAndStopsAtItsMost()
    {
        TwoCamps();
        // 10 gold is below the 20 an inspire costs.
        lock (server.Lock) server.Accounts["alice"].Player.gold = 10;
        Inspire();
        Until(() => Notice(DataManager.Instance.getErrorCode((int)Status.error.GOLD_NOT_ENOUGH)));
        lock (server.Lock)
        {
            server.Accounts["alice"].Player.gold = 1000;
            // With bonuses set to 50, the server answers MAX_CAMPWAR_INSPIRE.
            server.Accounts["alice"].WarInfo.bonuses = 50;
        }
        Inspire();
        Until(() => Notice(DataManager.Instance.getErrorCode((int)Status.error.MAX_CAMPWAR_INSPIRE)));
        // The refused inspire charges nothing: the gold stays at 1000.
        lock (server.Lock) Assert.Equal(1000, server.Accounts["alice"].Player.gold);
    }

    [Fact]
    public void AFightScoresForTheWinnersCampAndPaysBothSides()
    {
        TwoCamps();
        MoveWarTo(CampStateType.CAMP_WAR_FIGHT);
        FightNow();
        FightNow();
        lock (server.Lock)
        {
            Account alice = server.Accounts["alice"], bob = server.Accounts["bob"];
            // Each camp has a single member, so each camp's score equals its member's wins.
            Assert.Equal(server.War.Scores[1], bob.WarInfo.totalWin);
            Assert.Equal(server.War.Scores[2], alice.WarInfo.totalWin);
            foreach (Account a in new[] { alice, bob })
            {
                Assert.Equal(2, a.WarInfo.totalWin + a.WarInfo.totalLose);
                // Every point of war reputation has gone into the player's reputationValue.
                Assert.Equal(a.WarInfo.totalReputation, a.Player.reputationValue);
                // The last fight's loser is whole again, its winner keeps its wounds.
                Assert.Equal(a.WarInfo.curWinStreak == 0, a.WarLost == 0);
            }
        }
    }

    [Fact]
    public void ANewWarStartsEmptyAndANewSessionHasTheLastRanking()
    {
        TwoCamps();
        MoveWarTo(CampStateType.CAMP_WAR_FIGHT);
        FightNow();
        // Moving from FIGHT to PREPARE runs the war to its end and into a new one; the client's
        // isJoin falls back to 0.
        MoveWarTo(CampStateType.CAMP_WAR_PREPARE);
        Assert.Equal(0, War.isJoin);
        lock (server.Lock)
        {
            Assert.Empty(server.War.Members);
            Assert.Equal(0, server.War.Scores[1] + server.War.Scores[2]);
        }
        // A fresh sign-in brings the last war's ranking, whose first row has one multi-kill after
        // the single fight.
        EnterGame("alice");
        Until(() => Shown("MainMenu(Clone)/MainPage") && War.rankInfo != null);
        Assert.Equal(1, War.rankInfo[0].multiKillQty);
    }

    /// <summary>
    /// Only taps and confirms; callers wait for the result themselves.
    /// </summary>
    void Inspire()
    {
        Harness.Run("click " + Middle + "middle/Btn_Inspire");
        Until(() => Shown("Confirm Panel(Clone)"));
        Harness.Run("click Confirm Panel(Clone)/Grid/OK Button");
    }

    /// <summary>
    /// Returns the sprite name the UISprite shows at that path.
    /// </summary>
    static string Sprite(string path) { return Commands.Find(path).GetComponent<UISprite>().spriteName; }
}
