// Stand-in for the game's servers: the alliance requests (9001-9025) and pushes (9022 the boss
// damage, 114 whether the player is in an alliance). The alliances are the server's (Server.Guilds);
// each answer is computed from them and from the asking account.
using System;
using System.Collections.Generic;
using Alliance;
using Status;

namespace GameServer
{
    // One alliance. Members in join order; positions 0 member, 1 vice leader, 2 leader
    // (AlliancPosition.LEADER). The boss is open while it has hp and time left; Harm holds who
    // joined its fight and the damage each dealt.
    sealed class Guild
    {
        public int Id, Level = 1, Exp, BattleLimit, Vitality, BossHp, BossPropAdd;
        public string Name, Notice = string.Empty;
        public DateTime BossEnd;
        public readonly List<Account> Members = new List<Account>();
        public readonly Dictionary<Account, int> Harm = new Dictionary<Account, int>();

        public bool BossOpen { get { return BossHp > 0 && DateTime.Now < BossEnd; } }

        public Account Leader { get { return Members.Find(m => m.Position == (int)AlliancPosition.LEADER); } }
    }

    // What an account keeps of its alliance: its position, contribution, the auto boss fight
    // flag, the day it last signed in, today's shop buys by item id and when its next blow at the
    // boss falls.
    sealed partial class Account
    {
        public Guild Guild;
        public int Position, Contribution, AutoFight;
        public DateTime ReportDay, BuyDay, NextHit;
        public readonly Dictionary<int, int> AllianceBuys = new Dictionary<int, int>();
    }

    static partial class Data
    {
        // Alliances: the level to create one, members at most, exp to the next level (times the
        // level), what a daily sign-in gives (contribution, exp, boss vitality), the vitality that
        // opens the boss and how long its fight lasts (seconds).
        public const int AllianceCreateLevel = 18, AllianceMaxPop = 20, AllianceLevelExp = 100;
        public const int ReportContribution = 10, ReportExp = 10, ReportVitality = 5;
        public const int BossOpenVitality = 10, BossSeconds = 600, BossInspire = 10;
        // The diamonds an auto boss fight costs (AllianceUIContent's confirm names them).
        public const int AutoFightGold = 20;

        // The alliance shop: item id, reward type, price in contribution, buys a day.
        public static readonly int[][] AllianceShop = { new[] { 60001, 30000, 10, 5 }, new[] { 70002, 30000, 20, 2 }, new[] { 40002, 30000, 50, 1 } };
    }

    sealed partial class Game
    {
        partial void AllianceRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 9020: if (Ready(opcode, true)) AllianceState(account); break;
                case 9001: if (Ready(opcode, true)) CreateAlliance(Read<HPAllianceCreateC>(body)); break;
                case 9016: if (Ready(opcode, true)) JoinList(Read<HPAllianceJoinListC>(body).reqPage); break;
                case 9023: if (Ready(opcode, true)) FindAlliance(Read<HPAllianceFindC>(body).id); break;
                case 9003: if (Ready(opcode, true)) AllianceOper(Read<HPAllianceOperC>(body)); break;
                case 9018: if (Ready(opcode, true)) AllianceRanking(); break;
                case 9005: if (InAlliance(opcode)) Send(9006, Members(account.Guild)); break;
                case 9012: if (InAlliance(opcode)) AllianceReport(); break;
                case 9011: if (InAlliance(opcode)) AllianceBoss(Read<HPAllianceBossFunOpenC>(body).operType); break;
                case 9007: if (InAlliance(opcode)) HarmSort(); break;
                case 9025: if (InAlliance(opcode)) AutoFight(); break;
                case 9009: if (IsLeader(opcode)) JoinLimit(Read<HPAllianceJoinListC>(body).reqPage); break;
                case 9010: if (IsLeader(opcode)) AllianceNotice(Read<HPAllianceNoticeC>(body).notice); break;
                case 9013: if (InAlliance(opcode)) Send(9014, AllianceShop(account)); break;
                case 9015: if (InAlliance(opcode)) AllianceShopBuy(Read<HPAllianceShopBuyC>(body)); break;
                default: return;
            }
            handled = true;
        }

        bool InAlliance(int opcode)
        {
            if (!Ready(opcode, true)) return false;
            if (account.Guild != null) return true;
            Error(opcode, error.ALLIANCE_NONEXISTENT);
            return false;
        }

        bool IsLeader(int opcode)
        {
            if (!InAlliance(opcode)) return false;
            if (account.Position == (int)AlliancPosition.LEADER) return true;
            Error(opcode, error.ALLIANCE_NO_MAIN);
            return false;
        }

        // 9021 (in an alliance or not, and the player's member row), then 9002 the alliance as
        // this member sees it. After a join the reply 9004 comes first.
        void AllianceState(Account acc)
        {
            Send(9021, new HPAllianceEnterS { hasAlliance = acc.Guild != null, myInfo = acc.Guild != null ? Member(acc) : null });
            if (acc.Guild != null) Send(9002, Info(acc));
        }

        // 114, at login and when it changes: whether the player is in an alliance (the chat's
        // alliance channel); sent to the account's connection if it is online.
        static void AllianceSync(Account acc)
        {
            if (acc.Connection != null) acc.Connection.Send(114, new Chat.HPAllianceSwitch { tag = acc.Guild != null });
        }

        static AllianceMember Member(Account a)
        {
            return new AllianceMember
            {
                id = a.Player.playerId,
                name = a.MainRole.name,
                level = a.MainRole.level,
                profession = a.MainRole.prof,
                postion = a.Position,
                battlePoint = a.MainRole.fight,
                contribution = a.Contribution,
                autoFight = a.AutoFight,
                hasReported = a.ReportDay == DateTime.Today
            };
        }

        static HPAllianceMemberS Members(Guild g)
        {
            HPAllianceMemberS list = new HPAllianceMemberS();
            foreach (Account m in g.Members) list.memberList.Add(Member(m));
            return list;
        }

        // The boss of the alliance's level (alliance table, id = boss id), or the last one.
        static Dictionary<string, string> Boss(Guild g)
        {
            List<Dictionary<string, string>> rows = Data.Table("alliance");
            return rows.Find(r => Data.Int(r, "level") == g.Level) ?? rows[rows.Count - 1];
        }

        // The boss state as the member sees it: 1 closed, 2 open, 3 in its fight.
        static HPAllianceInfoS Info(Account acc)
        {
            Guild g = acc.Guild;
            Dictionary<string, string> boss = Boss(g);
            bool open = g.BossOpen;
            return new HPAllianceInfoS
            {
                id = g.Id,
                name = g.Name,
                level = g.Level,
                currentExp = g.Exp,
                nextExp = g.Level * Data.AllianceLevelExp,
                currentPop = g.Members.Count,
                maxPop = Data.AllianceMaxPop,
                annoucement = g.Notice,
                battleLimit = g.BattleLimit,
                bossId = Data.Int(boss, "id"),
                bossHp = open ? g.BossHp : Data.Int(boss, "monsterHp"),
                bossState = !open ? 1 : g.Harm.ContainsKey(acc) ? 3 : 2,
                bossTime = open ? (long)(g.BossEnd - DateTime.Now).TotalSeconds : 0,
                bossPropAdd = g.BossPropAdd,
                curBossVitality = g.Vitality,
                openBossVitality = Data.BossOpenVitality
            };
        }

        static AllianceRanking Ranking(Guild g, int sort)
        {
            Account leader = g.Leader;
            return new AllianceRanking
            {
                id = g.Id,
                sort = sort,
                name = g.Name,
                handName = leader != null ? leader.MainRole.name : string.Empty,
                level = g.Level,
                currnetPop = g.Members.Count,
                maxPoj = Data.AllianceMaxPop
            };
        }

        static void AddExp(Guild g, int exp)
        {
            g.Exp += exp;
            while (g.Exp >= g.Level * Data.AllianceLevelExp)
            {
                g.Exp -= g.Level * Data.AllianceLevelExp;
                g.Level++;
            }
        }

        // 9001: a new alliance led by the player, its name unused.
        void CreateAlliance(HPAllianceCreateC req)
        {
            Account acc = account;
            string name = (req.name ?? string.Empty).Trim();
            error code = 0;
            if (name.Length == 0) code = error.ALLIANCE_NAME_NULL;
            else if (acc.Guild != null) code = error.ALLIANCE_CREATE_ERROR;
            else if (acc.MainRole.level < Data.AllianceCreateLevel) code = error.ALLIANCE_FUN_LEVEL_ERROR;
            else if (server.Guilds.Exists(g => g.Name == name)) code = error.ALLIANCE_NAME_EXIST_ERROR;
            if (code != 0)
            {
                Error(9001, code);
                return;
            }
            Guild guild = new Guild { Id = server.NextId(), Name = name };
            server.Guilds.Add(guild);
            Enter(acc, guild, (int)AlliancPosition.LEADER);
            AllianceState(acc);
        }

        static void Enter(Account acc, Guild g, int position)
        {
            acc.Guild = g;
            acc.Position = position;
            acc.Contribution = 0;
            g.Members.Add(acc);
            AllianceSync(acc);
        }

        static void Leave(Account acc)
        {
            Guild g = acc.Guild;
            g.Members.Remove(acc);
            g.Harm.Remove(acc);
            acc.Guild = null;
            acc.Position = 0;
            AllianceSync(acc);
        }

        // 9016: the alliances ten a page, the page asked for kept within those there are.
        void JoinList(int page)
        {
            int pages = Math.Max(1, (server.Guilds.Count + 9) / 10);
            page = Math.Min(Math.Max(page, 1), pages);
            HPAllianceJoinListS list = new HPAllianceJoinListS { curPage = page, maxPage = pages };
            for (int i = (page - 1) * 10; i < Math.Min(page * 10, server.Guilds.Count); i++) list.rankings.Add(Ranking(server.Guilds[i], i + 1));
            Send(9017, list);
        }

        // 9023: the alliance of that id as a one-row list.
        void FindAlliance(int id)
        {
            int i = server.Guilds.FindIndex(g => g.Id == id);
            if (i < 0)
            {
                Error(9023, error.ALLIANCE_NONEXISTENT);
                return;
            }
            HPAllianceJoinListS list = new HPAllianceJoinListS { curPage = 1, maxPage = 1 };
            list.rankings.Add(Ranking(server.Guilds[i], i + 1));
            Send(9017, list);
        }

        // 9018: the alliances by level and exp, the first ten.
        void AllianceRanking()
        {
            List<Guild> sorted = new List<Guild>(server.Guilds);
            sorted.Sort((a, b) => a.Level != b.Level ? b.Level - a.Level : b.Exp - a.Exp);
            HPAllianceRankingS list = new HPAllianceRankingS();
            for (int i = 0; i < Math.Min(10, sorted.Count); i++) list.rankings.Add(Ranking(sorted[i], i + 1));
            Send(9019, list);
        }

        // 9003: join (3, target the alliance) and exit (4) answer 9004; the leader's promote (2),
        // demote (5), kick (6) and hand-over (1), target a member, answer with the new state and
        // members (9006).
        void AllianceOper(HPAllianceOperC req)
        {
            Account acc = account;
            if (req.operType == (int)AllianceOperAttr.AllianceOperAttr_Join)
            {
                Guild g = server.Guilds.Find(x => x.Id == req.targetId);
                error code = 0;
                if (acc.Guild != null) code = error.ALLIANCE_JOIN_ERROR;
                else if (g == null) code = error.ALLIANCE_NONEXISTENT;
                else if (g.Members.Count >= Data.AllianceMaxPop) code = error.ALLIANCE_FULL_ERROR;
                else if (acc.MainRole.fight < g.BattleLimit) code = error.FIGHT_VALUE_NOT_ENOUGH;
                if (code != 0)
                {
                    Error(9003, code);
                    return;
                }
                Enter(acc, g, 0);
                Send(9004, null);
                AllianceState(acc);
                return;
            }
            if (acc.Guild == null)
            {
                Error(9003, error.ALLIANCE_NONEXISTENT);
                return;
            }
            Guild guild = acc.Guild;
            if (req.operType == (int)AllianceOperAttr.AllianceOperAttr_Exit)
            {
                // The leader hands over first; alone, its leaving ends the alliance.
                if (acc.Position == (int)AlliancPosition.LEADER && guild.Members.Count > 1)
                {
                    Error(9003, error.ALLIANCE_EXIT_ERROR);
                    return;
                }
                Leave(acc);
                if (guild.Members.Count == 0) server.Guilds.Remove(guild);
                Send(9004, null);
                return;
            }
            Account target = guild.Members.Find(m => m.Player.playerId == req.targetId);
            if (acc.Position != (int)AlliancPosition.LEADER)
            {
                Error(9003, error.ALLIANCE_NO_MAIN);
                return;
            }
            if (target == null || target == acc)
            {
                Error(9003, error.PARAMS_INVALID);
                return;
            }
            switch (req.operType)
            {
                case 2: target.Position = 1; break;
                case 5: target.Position = 0; break;
                case 6: Leave(target); break;
                case 1: target.Position = (int)AlliancPosition.LEADER; acc.Position = 1; break;
                default: Error(9003, error.PARAMS_INVALID); return;
            }
            AllianceState(acc);
            Send(9006, Members(guild));
        }

        // 9012: once a day; the member's contribution, the alliance's exp and boss vitality grow.
        void AllianceReport()
        {
            Account acc = account;
            if (acc.ReportDay == DateTime.Today)
            {
                Error(9012, error.ALLIANCE_REPORT_ERROR);
                return;
            }
            acc.ReportDay = DateTime.Today;
            acc.Contribution += Data.ReportContribution;
            acc.Guild.Vitality += Data.ReportVitality;
            AddExp(acc.Guild, Data.ReportExp);
            AllianceState(acc);
        }

        // 9011: open the boss (1, for its vitality), join its fight (2), inspire the fighters (3,
        // more damage; told by the code ALLIANCE_BOSS_HARM_ADD_SUC).
        void AllianceBoss(int operType)
        {
            Account acc = account;
            Guild g = acc.Guild;
            error code = 0;
            if (operType == 1)
            {
                if (g.BossOpen) code = error.ALLIANCE_BOSS_OPEN_ERROR;
                else if (g.Vitality < Data.BossOpenVitality) code = error.BOSS_VITALITY_LACK;
                else
                {
                    g.Vitality -= Data.BossOpenVitality;
                    g.BossHp = Data.Int(Boss(g), "monsterHp");
                    g.BossEnd = DateTime.Now.AddSeconds(Data.BossSeconds);
                    g.BossPropAdd = 0;
                    g.Harm.Clear();
                }
            }
            else if (!g.BossOpen) code = error.ALLIANCE_BOSS_NO_OPEN_ERROR;
            else if (operType == 2)
            {
                if (!g.Harm.ContainsKey(acc)) g.Harm.Add(acc, 0);
            }
            else if (operType == 3 && g.Harm.ContainsKey(acc)) g.BossPropAdd += Data.BossInspire;
            else code = error.ALLIANCE_BOSS_ADDPROP;
            if (code != 0)
            {
                Error(9011, code);
                return;
            }
            if (operType == 3) Error(9011, error.ALLIANCE_BOSS_HARM_ADD_SUC);
            AllianceState(acc);
        }

        // Each second a fighter deals its main role's level times (100 + inspire %) to the open
        // boss (push 9022); a killed boss gives the alliance its exp. An auto fighter joins the
        // fight by itself for AutoFightGold diamonds (push 110), while it has them.
        partial void AllianceTick()
        {
            Account acc = account;
            Guild g = acc.Guild;
            if (g == null || !g.BossOpen) return;
            if (acc.AutoFight == 1 && !g.Harm.ContainsKey(acc) && acc.Player.gold >= Data.AutoFightGold && Pay(9011, Const.changeType.CHANGE_GOLD, Data.AutoFightGold, error.GOLD_NOT_ENOUGH))
            {
                g.Harm.Add(acc, 0);
                AllianceState(acc);
            }
            if (!g.Harm.ContainsKey(acc) || DateTime.Now < acc.NextHit) return;
            acc.NextHit = DateTime.Now.AddSeconds(1);
            int harm = Math.Min(g.BossHp, acc.MainRole.level * (100 + g.BossPropAdd));
            g.BossHp -= harm;
            g.Harm[acc] += harm;
            Send(9022, new HPAllianceBossHarmS { value = harm });
            if (g.BossHp == 0) AddExp(g, Data.Int(Boss(g), "contibute"));
        }

        // 9007: the boss fighters by damage, each with its share of all damage dealt.
        void HarmSort()
        {
            Guild g = account.Guild;
            List<KeyValuePair<Account, int>> harms = new List<KeyValuePair<Account, int>>(g.Harm);
            harms.Sort((a, b) => b.Value - a.Value);
            int total = 0;
            foreach (KeyValuePair<Account, int> h in harms) total += h.Value;
            HPAllianceHarmSortS list = new HPAllianceHarmSortS();
            for (int i = 0; i < harms.Count; i++)
            {
                Player.RoleInfo role = harms[i].Key.MainRole;
                list.harms.Add(new AllianceHarm { sort = i + 1, name = role.name, level = role.level, harmValue = harms[i].Value, harmPercent = total > 0 ? harms[i].Value * 100 / total : 0 });
            }
            Send(9008, list);
        }

        // 9025: the auto boss fight on or off, for the VIP levels that allow it; 9021 tells the flag.
        void AutoFight()
        {
            Account acc = account;
            if (Data.Int(Data.Row("vipPrivilege", "level", acc.Player.vipLevel), "isCanAutoAllianceFight") == 0)
            {
                Error(9025, error.VIP_NOT_ENOUGH);
                return;
            }
            acc.AutoFight = acc.AutoFight == 0 ? 1 : 0;
            AllianceState(acc);
        }

        // 9009: the fight value a player needs to join (sent as reqPage).
        void JoinLimit(int limit)
        {
            account.Guild.BattleLimit = limit;
            AllianceState(account);
        }

        // 9010: the leader's new announcement.
        void AllianceNotice(string notice)
        {
            if (string.IsNullOrEmpty(notice))
            {
                Error(9010, error.ALLIANCE_NOTICE_ERROR);
                return;
            }
            account.Guild.Notice = notice;
            AllianceState(account);
        }

        // The shop as this member sees it: each item with the buys it has left today.
        static HPAllianceShopS AllianceShop(Account acc)
        {
            if (acc.BuyDay != DateTime.Today)
            {
                acc.BuyDay = DateTime.Today;
                acc.AllianceBuys.Clear();
            }
            HPAllianceShopS shop = new HPAllianceShopS();
            foreach (int[] item in Data.AllianceShop)
            {
                int bought;
                acc.AllianceBuys.TryGetValue(item[0], out bought);
                shop.items.Add(new AllianceShopItem { id = item[0], type = item[1], contribution = item[2], remTime = item[3] - bought });
            }
            return shop;
        }

        // 9015: one of an item for its contribution: push 109, then 9021 and 9014 with what is left.
        void AllianceShopBuy(HPAllianceShopBuyC req)
        {
            Account acc = account;
            AllianceShopItem item = AllianceShop(acc).items.Find(i => i.id == req.id && i.type == req.type);
            error code = 0;
            if (item == null || item.remTime <= 0) code = error.ALLIANCE_SHOP_BUY_ERROR;
            else if (acc.Contribution < item.contribution) code = error.ALLIANCE_NOT_CONTRIBUTION;
            if (code != 0)
            {
                Error(9015, code);
                return;
            }
            int bought;
            acc.AllianceBuys.TryGetValue(item.id, out bought);
            acc.AllianceBuys[item.id] = bought + 1;
            acc.Contribution -= item.contribution;
            Send(109, GiveAll(acc, item.type + "_" + item.id + "_1"));
            AllianceState(acc);
            Send(9014, AllianceShop(acc));
        }
    }
}
