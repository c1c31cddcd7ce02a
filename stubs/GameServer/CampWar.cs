// Stand-in for the game's servers: the camp war. One war a server goes round its states (closed,
// prepare, fight, result), each told to everyone online (push 21002, with whether that player has
// joined). A player joins in prepare or fight (21004), in the camp with fewer members; while the
// war fights, every few seconds each member of camp 1 fights one of camp 2 (Fight) with the skills
// of its camp-war bag (2), its inspire and the blood left from its last fight. A win scores a point
// for the camp; both sides earn reputation and coins (CampWarConstants, campWarWinStreak), and the
// members get the scores, their own state, the multi-kill ranking and the new reports (21007).
// Inspire (21008) buys attack for gold. At the result the ranking becomes the last war's (21009).
using System;
using System.Collections.Generic;
using CampWar;
using Status;

namespace GameServer
{
    // The war of a server: its state and when it ends, the next fight, the members in the order
    // they joined (each one's Camp tells its side), the camps' scores, the reports (a camp's report
    // has no account, a personal one its player's) and, once a war has ended, its ranking and what
    // each member earned.
    sealed class War
    {
        public CampStateType State = CampStateType.CAMP_WAR_CLOSED;
        public DateTime Ends = DateTime.Now.AddSeconds(Data.CampWarSeconds[0]), NextFight;
        public int Round;
        public readonly List<Account> Members = new List<Account>();
        public readonly int[] Scores = new int[3];
        public readonly List<KeyValuePair<Account, CampReportInfo>> Log = new List<KeyValuePair<Account, CampReportInfo>>();
        public List<MultiKillRankInfo> LastRanking;
        public readonly Dictionary<Account, PersonalCampWarInfo> LastEarned = new Dictionary<Account, PersonalCampWarInfo>();

        public bool Open
        {
            get { return State == CampStateType.CAMP_WAR_PREPARE || State == CampStateType.CAMP_WAR_FIGHT; }
        }
    }

    sealed partial class Game
    {
        partial void CampWarRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 21004: handled = true; if (Ready(opcode, true)) EnterBattlefield(); break;
                case 21006: handled = true; if (Ready(opcode, true)) AskWarInfo(); break;
                case 21008: handled = true; if (Ready(opcode, true)) InspireCamp(); break;
            }
        }

        // The war moves on when its state ends and fights while it fights; a new connection gets
        // the state, the last war's ranking and, once its room shows, every report of the war.
        partial void CampWarTick()
        {
            Account acc = account;
            War war = server.War;
            if (acc.Player == null) return;
            if (DateTime.Now >= war.Ends) NextWarState(war);
            if (war.State == CampStateType.CAMP_WAR_FIGHT && DateTime.Now >= war.NextFight) WarRound(war);
            if (acc.WarConnection == connection) return;
            acc.WarConnection = connection;
            acc.WarReportsSent = 0;
            Send(21002, WarState(war, acc));
            if (war.LastRanking != null) Send(21009, LastWar(war, acc));
        }

        // Prepare opens a new war (no members, scores or reports), fight starts the fights, the
        // result keeps the ranking and the earnings as the last war's; everyone online is told.
        void NextWarState(War war)
        {
            war.State = (CampStateType)((int)war.State % 4 + 1);
            war.Ends = DateTime.Now.AddSeconds(Data.CampWarSeconds[(int)war.State - 1]);
            switch (war.State)
            {
                case CampStateType.CAMP_WAR_PREPARE:
                    foreach (Account m in war.Members) m.Camp = 0;
                    war.Members.Clear();
                    war.Log.Clear();
                    Array.Clear(war.Scores, 0, war.Scores.Length);
                    war.Round = 0;
                    break;
                case CampStateType.CAMP_WAR_FIGHT:
                    war.NextFight = DateTime.Now.AddSeconds(Data.CampWarFightEvery);
                    break;
                case CampStateType.CAMP_WAR_SHOW_RESULT:
                    war.LastRanking = Ranking(war);
                    war.LastEarned.Clear();
                    foreach (Account m in war.Members) war.LastEarned[m] = m.WarInfo;
                    break;
            }
            foreach (Account a in server.Accounts.Values)
            {
                if (a.Connection == null || a.Player == null) continue;
                a.Connection.Send(21002, WarState(war, a));
                if (war.State == CampStateType.CAMP_WAR_SHOW_RESULT) a.Connection.Send(21009, LastWar(war, a));
            }
        }

        static HPCampWarStateSyncS WarState(War war, Account acc)
        {
            int left = (int)Math.Ceiling((war.Ends - DateTime.Now).TotalSeconds);
            return new HPCampWarStateSyncS { mainInfo = new CampMainInfo { state = (int)war.State, leftTime = Math.Max(0, left), isJoin = acc.Camp != 0 ? 1 : 0 } };
        }

        // 21004: the war takes a player in prepare or fight, once; 21005 tells it, 21002 the join.
        void EnterBattlefield()
        {
            Account acc = account;
            War war = server.War;
            if (!war.Open || acc.Camp != 0)
            {
                Error(21004, war.Open ? error.ALREADY_JOIN_CAMPWAR : error.CAMPWAR_NOT_OPEN);
                return;
            }
            int first = war.Members.FindAll(m => m.Camp == 1).Count;
            acc.Camp = first <= war.Members.Count - first ? 1 : 2;
            acc.WarInfo = new PersonalCampWarInfo();
            acc.WarLost = 0;
            acc.WarRoom = connection;
            acc.WarReportsSent = 0;
            war.Members.Add(acc);
            Send(21005, new HPEnterBattleFieldRet { isEnterSucc = true });
            Send(21002, WarState(war, acc));
        }

        // 21008: a member of an open war raises its attack by CampWarInspireStep percent for
        // CampWarInspireGold gold, up to CampWarInspireMax; 21007 tells it.
        void InspireCamp()
        {
            Account acc = account;
            War war = server.War;
            error code = acc.Camp == 0 ? error.NOT_JOIN_CAMPWAR : !war.Open ? error.CAMPWAR_NOT_OPEN : acc.WarInfo.bonuses >= Data.CampWarInspireMax ? error.MAX_CAMPWAR_INSPIRE : 0;
            if (code != 0)
            {
                Error(21008, code);
                return;
            }
            if (!Pay(21008, Const.changeType.CHANGE_GOLD, Data.CampWarInspireGold, error.GOLD_NOT_ENOUGH)) return;
            acc.WarInfo.bonuses += Data.CampWarInspireStep;
            Send(21007, WarInfo(acc));
        }

        // 21006: the team-battle scene asks when it opens, its room hidden; a later ask is the
        // room's (the hall's Join opens it), as is the one after a join.
        void AskWarInfo()
        {
            Account acc = account;
            if (acc.WarAsked == connection) acc.WarRoom = connection;
            acc.WarAsked = connection;
            Send(21007, WarInfo(acc));
        }

        // The scores, the player's state (its blood is its team's, less what it lost), the
        // ranking, and, once its room shows them, the reports for it not sent yet.
        HPCampWarInfoSyncS WarInfo(Account acc)
        {
            War war = server.War;
            HPCampWarInfoSyncS info = new HPCampWarInfoSyncS { personalState = acc.Camp != 0 ? acc.WarInfo : new PersonalCampWarInfo() };
            info.personalState.curMaxBlood = 0;
            foreach (Fighter f in Team(acc, false)) info.personalState.curMaxBlood += f.Hp;
            info.personalState.curRemainBlood = info.personalState.curMaxBlood - (acc.Camp != 0 ? acc.WarLost : 0);
            info.campInfo.Add(new CampInfo { campId = 1, totalScore = war.Scores[1] });
            info.campInfo.Add(new CampInfo { campId = 2, totalScore = war.Scores[2] });
            info.rankInfo.AddRange(Ranking(war));
            for (; acc.WarRoom == acc.Connection && acc.WarReportsSent < war.Log.Count; acc.WarReportsSent++)
            {
                KeyValuePair<Account, CampReportInfo> report = war.Log[acc.WarReportsSent];
                if (report.Key == null || report.Key == acc) info.campReportInfo.Add(report.Value);
            }
            return info;
        }

        // A round of fights: the i-th member of camp 1 against one of camp 2, another each round;
        // then each member online gets its player (102) and the war (21007).
        void WarRound(War war)
        {
            war.NextFight = DateTime.Now.AddSeconds(Data.CampWarFightEvery);
            List<Account> one = war.Members.FindAll(m => m.Camp == 1), two = war.Members.FindAll(m => m.Camp == 2);
            for (int i = 0; i < Math.Min(one.Count, two.Count); i++) WarFight(war, one[i], two[(i + war.Round) % two.Count]);
            war.Round++;
            foreach (Account m in war.Members)
            {
                if (m.Connection == null) continue;
                m.Connection.Send(102, m.Player);
                m.Connection.Send(21007, WarInfo(m));
            }
        }

        // A fight of two members. The winner's streak goes on and it keeps what blood it has left;
        // the loser's streak ends and its blood is whole again. The winner earns the basic income
        // and its streak's, the loser the loss income of the streak it had; the camp's report and
        // the two personal ones are logged.
        void WarFight(War war, Account a, Account b)
        {
            List<Fighter> us = WarTeam(a, false), them = WarTeam(b, true);
            bool aWins = Fight(us, them).fightResult != 0;
            Account winner = aWins ? a : b, loser = aWins ? b : a;
            PersonalCampWarInfo won = winner.WarInfo, lost = loser.WarInfo;
            int ended = lost.curWinStreak, level = winner.MainRole.level;
            won.curWinStreak++;
            won.maxWinStreak = Math.Max(won.maxWinStreak, won.curWinStreak);
            won.totalWin++;
            lost.curWinStreak = 0;
            lost.totalLose++;
            winner.WarLost = 0;
            foreach (Fighter f in aWins ? us : them) winner.WarLost += f.Info.hp - f.Hp;
            loser.WarLost = 0;
            war.Scores[winner.Camp]++;
            Dictionary<string, string> streak = StreakRow(won.curWinStreak), loss = StreakRow(Math.Max(1, ended));
            WarEarn(winner, (int)CampWarConstants.personalStats["basicRep"] + Data.Int(streak, "winReputation"), ((int)CampWarConstants.personalStats["basicCoin"] + Data.Int(streak, "winCoinsRatio")) * level);
            WarEarn(loser, Data.Int(loss, "loseReputation"), Data.Int(loss, "loseCoinsRatio") * loser.MainRole.level);
            string wins = won.curWinStreak.ToString();
            Report(war, null, ended >= 2 ? reportType.END_WIN_TYPE : reportType.CONTINUE_WIN_TYPE, winner.Camp, winner.Player.name, loser.Player.name, wins);
            Report(war, winner, reportType.PERSONAL_WIN_TYPE, winner.Camp, loser.Player.name, wins);
            Report(war, loser, reportType.PERSONAL_LOSE_TYPE, loser.Camp, winner.Player.name);
        }

        // A member's side in the war: the main role with the skills of its camp-war bag, the attack
        // raised by its inspire, the blood it lost taken off its fighters in turn.
        static List<Fighter> WarTeam(Account acc, bool enemy)
        {
            List<Fighter> team = Team(acc, enemy);
            team[0].Skills.Clear();
            foreach (int id in SkillBags(acc, acc.MainRole).skillId2)
            {
                Skill.SkillInfo skill = acc.Skills.Find(s => s.id == id);
                if (skill != null) team[0].Skills.Add(Data.Row("skill", "id", skill.itemId));
            }
            int lost = acc.WarLost;
            foreach (Fighter f in team)
            {
                f.Attack = f.Attack * (100 + acc.WarInfo.bonuses) / 100;
                int cut = Math.Min(lost, f.Hp - 1);
                f.Hp -= cut;
                lost -= cut;
            }
            return team;
        }

        // The streak's row of campWarWinStreak; a streak past the table takes its last row.
        static Dictionary<string, string> StreakRow(int streak)
        {
            Dictionary<string, string> row = null;
            foreach (Dictionary<string, string> r in Data.Table("campWarWinStreak"))
            {
                if (Data.Int(r, "winStreak") <= streak && (row == null || Data.Int(r, "winStreak") > Data.Int(row, "winStreak"))) row = r;
            }
            return row;
        }

        static void WarEarn(Account acc, int reputation, int coins)
        {
            acc.Player.reputationValue += reputation;
            acc.Player.coin += coins;
            acc.WarInfo.totalReputation += reputation;
            acc.WarInfo.totalCoins += coins;
        }

        static void Report(War war, Account to, reportType type, int camp, params string[] args)
        {
            CampReportInfo report = new CampReportInfo { reportType = (int)type, campId = camp };
            report.argString.AddRange(args);
            war.Log.Add(new KeyValuePair<Account, CampReportInfo>(to, report));
        }

        // The members with a win, by their longest streak of the war, then by reputation: the
        // first ten.
        static List<MultiKillRankInfo> Ranking(War war)
        {
            List<Account> by = war.Members.FindAll(m => m.WarInfo.maxWinStreak > 0);
            by.Sort((x, y) => x.WarInfo.maxWinStreak != y.WarInfo.maxWinStreak ? y.WarInfo.maxWinStreak - x.WarInfo.maxWinStreak : y.WarInfo.totalReputation - x.WarInfo.totalReputation);
            List<MultiKillRankInfo> list = new List<MultiKillRankInfo>();
            for (int i = 0; i < Math.Min(Data.CampWarRanked, by.Count); i++)
            {
                PersonalCampWarInfo w = by[i].WarInfo;
                list.Add(new MultiKillRankInfo { rank = i + 1, playerName = by[i].Player.name, roleItemId = by[i].MainRole.itemId, multiKillQty = w.maxWinStreak, reputation = w.totalReputation });
            }
            return list;
        }

        // The last war's ranking and what the player earned in it.
        static HPLastCampWarRankInfoSyncS LastWar(War war, Account acc)
        {
            PersonalCampWarInfo earned;
            war.LastEarned.TryGetValue(acc, out earned);
            HPLastCampWarRankInfoSyncS last = new HPLastCampWarRankInfoSyncS { hangReputation = earned != null ? earned.totalReputation : 0, hangGold = earned != null ? earned.totalCoins : 0 };
            last.rankInfo.AddRange(war.LastRanking);
            return last;
        }
    }

    sealed partial class Account
    {
        // The camp war: the camp joined (0 if none), this war's state, the blood lost since the
        // last fight lost, the connection last told the state, the last to ask for the info and
        // the one whose room shows the reports, and how many of the war's reports it has been
        // sent.
        public int Camp;
        public PersonalCampWarInfo WarInfo;
        public int WarLost, WarReportsSent;
        public Connection WarConnection, WarAsked, WarRoom;
    }

    static partial class Data
    {
        // The seconds of the camp war's states (closed, prepare, fight, result) and between its
        // fights; the gold of an inspire, the attack it adds in percent and the most it adds; the
        // members ranked.
        public static readonly int[] CampWarSeconds = { 60, 30, 120, 30 };
        public const int CampWarFightEvery = 5, CampWarInspireGold = 20, CampWarInspireStep = 10, CampWarInspireMax = 50, CampWarRanked = 10;
    }
}
