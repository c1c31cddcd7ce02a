// Stand-in for the game's servers: the arena, its honor exchange and the profession rankings. The
// server ranks the accounts that have opened the arena below its robots (the non-player defenders
// of the monster table); each account keeps its challenges of the day, the defenders offered to it
// and its honor goods. A challenge is a battle (Battle.cs, type 3): a win earns honor and takes the
// place of a better-ranked defender, and each side that is an account gets an arena mail of it.
using System;
using System.Collections.Generic;
using Arena;
using Battle;
using HonorShop;
using Mail;
using Status;

namespace GameServer
{
    // A place of the arena ranking: an account, or a robot (its monster row).
    sealed class Defender
    {
        public Account Account;
        public Dictionary<string, string> Robot;
    }

    sealed partial class Game
    {
        partial void ArenaRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 8001: handled = true; if (Ready(opcode, true)) Send(8002, ArenaState(account)); break;
                case 8003: handled = true; if (Ready(opcode, true)) ReplaceDefenders(); break;
                case 8005: handled = true; if (Ready(opcode, true)) BuyChallengeTimes(); break;
                case 8007: handled = true; if (Ready(opcode, true)) ArenaRanking(); break;
                case 8009: handled = true; if (Ready(opcode, true)) Challenge(Read<HPChallengeDefender>(body)); break;
                case 18001: handled = true; if (Ready(opcode, true)) ProfRanking(Read<ProfRank.HPProfRankingList>(body)); break;
                case 19001: handled = true; if (Ready(opcode, true)) HonorGoodsList(19002, false); break;
                case 19003: handled = true; if (Ready(opcode, true)) HonorBuy(Read<HPHonorBuy>(body)); break;
                case 19005: handled = true; if (Ready(opcode, true)) HonorGoodsList(19006, true); break;
            }
        }

        // The arena ranking, best first: the robots, strongest first, then the accounts in the
        // order they came; the account asking joins it at the end.
        List<Defender> Ranking()
        {
            List<Defender> ranks = server.Arena;
            if (ranks.Count == 0)
            {
                foreach (Dictionary<string, string> row in Data.Table("monster"))
                    if (Data.Int(row, "monsterType") == (int)Const.monsterType.ROBOT) ranks.Add(new Defender { Robot = row });
                ranks.Sort((a, b) => Data.Int(b.Robot, "level").CompareTo(Data.Int(a.Robot, "level")));
            }
            if (!ranks.Exists(d => d.Account == account)) ranks.Add(new Defender { Account = account });
            return ranks;
        }

        // The challenges of the day start anew on a new day.
        static void ArenaNewDay(Account acc)
        {
            if (acc.ArenaDay == DateTime.Today) return;
            acc.ArenaDay = DateTime.Today;
            acc.ArenaTimes = Data.ArenaTimes;
            acc.ArenaBought = 0;
        }

        // 8001 and after a challenge: the account's place and the defenders it may challenge now.
        HPArenaDefenderListSyncS ArenaState(Account acc)
        {
            HPArenaDefenderListSyncS ret = new HPArenaDefenderListSyncS { self = Self(acc) };
            ret.defender.AddRange(Defenders(acc));
            return ret;
        }

        // 8003: the next batch of defenders.
        void ReplaceDefenders()
        {
            account.ArenaBatch++;
            HPReplaceDefenderListRet ret = new HPReplaceDefenderListRet();
            ret.defender.AddRange(Defenders(account));
            Send(8004, ret);
        }

        // The defenders offered, ArenaOpponents at a time: the places above the account, nearest
        // first (below it for the first place), one batch after another.
        List<ArenaItemInfo> Defenders(Account acc)
        {
            List<Defender> ranks = Ranking(), near = new List<Defender>();
            int at = ranks.FindIndex(d => d.Account == acc);
            for (int i = at - 1; i >= 0; i--) near.Add(ranks[i]);
            for (int i = at + 1; at == 0 && i < ranks.Count; i++) near.Add(ranks[i]);
            int batches = Math.Max(1, (near.Count + Data.ArenaOpponents - 1) / Data.ArenaOpponents);
            int first = acc.ArenaBatch % batches * Data.ArenaOpponents;
            acc.ArenaOpponents = near.GetRange(first, Math.Min(Data.ArenaOpponents, near.Count - first));
            return acc.ArenaOpponents.ConvertAll(d => ArenaItem(d, ranks.IndexOf(d) + 1));
        }

        // The account's own place, with its challenges left and the price of the next one bought.
        ArenaItemInfo Self(Account acc)
        {
            ArenaNewDay(acc);
            List<Defender> ranks = Ranking();
            Defender self = ranks.Find(d => d.Account == acc);
            ArenaItemInfo info = ArenaItem(self, ranks.IndexOf(self) + 1);
            info.surplusChallengeTimes = acc.ArenaTimes;
            info.nextBuyPrice = Data.ArenaBuyCosts[Math.Min(acc.ArenaBought, Data.ArenaBuyCosts.Length - 1)];
            return info;
        }

        // A place as the arena's views show it; a robot's id is its monster id.
        static ArenaItemInfo ArenaItem(Defender d, int rank)
        {
            ArenaItemInfo info = new ArenaItemInfo { rank = rank, rankAwardsStr = ArenaAwards(rank) };
            if (d.Robot != null)
            {
                info.playerId = info.cfgItemId = Data.Int(d.Robot, "id");
                info.identityType = (int)Common.RoleType.ROLE_TYPE_MONSTER;
                info.prof = Data.Int(d.Robot, "prof");
                info.name = Data.Str(d.Robot, "name");
                info.level = Data.Int(d.Robot, "level");
                info.fightValue = FightValue(MonsterFighter(d.Robot, 1));
                return info;
            }
            Player.RoleInfo main = d.Account.MainRole;
            SetFights(d.Account);
            info.playerId = d.Account.Player.playerId;
            info.identityType = (int)Common.RoleType.ROLE_TYPE_PLAYER;
            info.cfgItemId = main.itemId;
            info.prof = main.prof;
            info.name = d.Account.Player.name;
            info.level = main.level;
            info.fightValue = main.fight;
            info.titleId = d.Account.SelectedTitle;
            info.signature = d.Account.Player.signature;
            return info;
        }

        // The daily awards of a rank (type_id_count,...): those of the first band that reaches it.
        static string ArenaAwards(int rank)
        {
            object[] band = Array.Find(Data.ArenaAwards, b => rank <= (int)b[0]);
            return (string)band[1];
        }

        // A fighter's fight value (RoleInfo.fight, the arena's and the rankings' fight values): its
        // HP and MP and ten strikes of its attack.
        static int FightValue(Fighter f)
        {
            return f.Hp + f.Mp + 10 * f.Attack;
        }

        // The fight values of the roles that fight.
        internal static void SetFights(Account acc)
        {
            foreach (Fighter f in Team(acc, false)) acc.Roles.Find(r => r.roleId == f.Info.id).fight = FightValue(f);
        }

        // 8005: one more challenge for gold, the price by the number bought today.
        void BuyChallengeTimes()
        {
            Account acc = account;
            ArenaNewDay(acc);
            if (!Pay(8005, Const.changeType.CHANGE_GOLD, Data.ArenaBuyCosts[Math.Min(acc.ArenaBought, Data.ArenaBuyCosts.Length - 1)], error.GOLD_NOT_ENOUGH)) return;
            acc.ArenaBought++;
            acc.ArenaTimes++;
            Send(8006, new HPBuyChallengeTimesRet { surplusChallengeTimes = acc.ArenaTimes, nextBuyPrice = Self(acc).nextBuyPrice });
        }

        // 8007: the first ArenaRankList places and the account's own.
        void ArenaRanking()
        {
            List<Defender> ranks = Ranking();
            HPArenaRankingListRet ret = new HPArenaRankingListRet { self = Self(account) };
            for (int i = 0; i < ranks.Count && i < Data.ArenaRankList; i++) ret.rankInfo.Add(ArenaItem(ranks[i], i + 1));
            Send(8008, ret);
        }

        // 8009: a challenge of a defender offered, at the rank it was offered at, for one of the
        // day's challenges. The battle (push 111) comes before the new state (8002).
        void Challenge(HPChallengeDefender req)
        {
            Account acc = account;
            ArenaNewDay(acc);
            List<Defender> ranks = Ranking();
            Defender us = ranks.Find(d => d.Account == acc);
            Defender them = acc.ArenaOpponents.Find(d => ranks.IndexOf(d) + 1 == req.defendeRank && (d.Robot == null ? req.monsterId == 0 : Data.Int(d.Robot, "id") == req.monsterId));
            if (them == null)
            {
                Error(8009, error.DEFENDER_NOT_IN_CHALLENGE_LIST);
                return;
            }
            if (acc.ArenaTimes <= 0)
            {
                Error(8009, error.NO_CHALLENGE_TIMES);
                return;
            }
            acc.ArenaTimes--;
            BattleInfo battle = Fight(Team(acc, false), them.Robot != null ? new List<Fighter> { MonsterFighter(them.Robot, 1) } : Team(them.Account, true));
            battle.battleType = 3;
            bool won = battle.fightResult != 0;
            int ourPlace = ranks.IndexOf(us), theirPlace = ranks.IndexOf(them);
            if (won && theirPlace < ourPlace)
            {
                ranks[theirPlace] = us;
                ranks[ourPlace] = them;
            }
            if (won) Send(109, GiveAll(acc, "10000_" + (int)Const.playerAttr.HONOR_VALUE + "_" + Data.ArenaWinHonor));
            ArenaMail(acc, won ? 5 : 6, them, ranks.IndexOf(us) + 1);
            if (them.Account != null) ArenaMail(them.Account, won ? 3 : 4, us, ranks.IndexOf(them) + 1);
            PushBattle(acc, battle);
            acc.ArenaBatch = 0;
            Send(8002, ArenaState(acc));
        }

        // An arena mail (MailIdConfig mailId): the other side's name and the rank after it, then
        // the four params the challenge logs read (identity type, id, level, profession).
        void ArenaMail(Account to, int mailId, Defender other, int rank)
        {
            ArenaItemInfo o = ArenaItem(other, 0);
            MailInfo mail = new MailInfo { id = server.NextId(), mailId = mailId, type = MailType.ARENA_ALL, title = "Arena" };
            mail.@params.AddRange(new[] { o.name, rank.ToString(), o.identityType.ToString(), o.playerId.ToString(), o.level.ToString(), (o.prof % 1000).ToString() });
            to.Mails.Add(mail);
        }

        // 18001: the accounts and robots of a profession (1-3) by fight value (the earlier id first
        // on a tie), the first ProfRankList of them, and the account's place among them (0 when of another profession).
        void ProfRanking(ProfRank.HPProfRankingList req)
        {
            if (req.profType < 1 || req.profType > 3)
            {
                Error(18001, error.NOT_EXISTS_PROF_TYPE);
                return;
            }
            List<ProfRank.RankItemInfo> all = new List<ProfRank.RankItemInfo>();
            foreach (Account a in server.Accounts.Values)
            {
                if (a.MainRole == null || a.MainRole.prof != req.profType) continue;
                ArenaItemInfo info = ArenaItem(new Defender { Account = a }, 0);
                all.Add(new ProfRank.RankItemInfo { playerId = info.playerId, name = info.name, cfgItemId = info.cfgItemId, fightValue = info.fightValue, title = info.titleId, signature = info.signature });
            }
            foreach (Dictionary<string, string> row in Data.Table("monster"))
            {
                if (Data.Int(row, "monsterType") != (int)Const.monsterType.ROBOT || Data.Int(row, "prof") % 1000 != req.profType) continue;
                ArenaItemInfo info = ArenaItem(new Defender { Robot = row }, 0);
                all.Add(new ProfRank.RankItemInfo { playerId = info.playerId, name = info.name, cfgItemId = req.profType, fightValue = info.fightValue });
            }
            all.Sort((a, b) => a.fightValue != b.fightValue ? b.fightValue.CompareTo(a.fightValue) : a.playerId.CompareTo(b.playerId));
            ProfRank.HPProfRankingListRet ret = new ProfRank.HPProfRankingListRet { selfRank = all.FindIndex(i => i.playerId == account.Player.playerId) + 1 };
            for (int i = 0; i < all.Count; i++) all[i].rank = i + 1;
            ret.rankInfo.AddRange(all.GetRange(0, Math.Min(all.Count, Data.ProfRankList)));
            Send(18002, ret);
        }

        // 19001: the account's honor goods; 19005 takes the next ones for HonorRefreshCost honor.
        void HonorGoodsList(int reply, bool refresh)
        {
            Account acc = account;
            if (refresh && !Pay(19005, Const.changeType.CHANGE_HONOR_VALUE, Data.HonorRefreshCost, error.HORNOR_NOT_ENOUGH)) return;
            if (refresh) acc.HonorRefreshes++;
            if (refresh || acc.HonorGoods == null)
            {
                acc.HonorGoods = new List<HonorShopItem>();
                for (int i = 0; i < Data.HonorShopSize; i++)
                {
                    int[] g = Data.HonorGoods[(acc.HonorRefreshes * Data.HonorShopSize + i) % Data.HonorGoods.Length];
                    acc.HonorGoods.Add(new HonorShopItem { id = server.NextId().ToString(), itemType = (int)Const.itemType.TOOL * 10000, itemId = g[0], costHonor = g[1] });
                }
            }
            HPHonorShopListRet ret = new HPHonorShopListRet { refreshCostHonor = Data.HonorRefreshCost };
            ret.shopItems.AddRange(acc.HonorGoods);
            Send(reply, ret);
        }

        // 19003: buys one of the goods for its honor (push 110), gives it (push 109); it leaves
        // the list.
        void HonorBuy(HPHonorBuy req)
        {
            Account acc = account;
            HonorShopItem item = acc.HonorGoods == null ? null : acc.HonorGoods.Find(g => g.id == req.id);
            if (item == null)
            {
                Error(19003, error.DATA_NOT_FOUND);
                return;
            }
            if (!Pay(19003, Const.changeType.CHANGE_HONOR_VALUE, item.costHonor, error.HORNOR_NOT_ENOUGH)) return;
            acc.HonorGoods.Remove(item);
            Send(109, GiveAll(acc, item.itemType + "_" + item.itemId + "_1"));
            Send(19004, new HPHonorBuyRet { id = item.id });
        }
    }

    sealed partial class Account
    {
        // The arena: the day its counts are of, the challenges left and bought, the batch of
        // defenders shown and those offered; the honor goods and the refreshes of them.
        public DateTime ArenaDay;
        public int ArenaTimes, ArenaBought, ArenaBatch, HonorRefreshes;
        public List<Defender> ArenaOpponents = new List<Defender>();
        public List<HonorShopItem> HonorGoods;
    }

    static partial class Data
    {
        // Challenges a day, defenders offered at a time, places in the rank lists, and the honor
        // a win earns; gold for a challenge bought, by the number bought before.
        public const int ArenaTimes = 5, ArenaOpponents = 3, ArenaRankList = 10, ProfRankList = 10, ArenaWinHonor = 20;
        public static readonly int[] ArenaBuyCosts = { 10, 20, 40, 80 };

        // The daily awards of the ranks: the last rank of a band, its awards.
        public static readonly object[][] ArenaAwards =
        {
            new object[] { 1, "10000_1010_100,10000_1002_20000" },
            new object[] { 3, "10000_1010_80,10000_1002_15000" },
            new object[] { 10, "10000_1010_50,10000_1002_10000" },
            new object[] { int.MaxValue, "10000_1010_20,10000_1002_5000" },
        };

        // The honor goods: item id, honor; HonorShopSize are shown at a time, the next ones after
        // each refresh, which costs HonorRefreshCost honor.
        public const int HonorShopSize = 4, HonorRefreshCost = 20;
        public static readonly int[][] HonorGoods =
        {
            new[] { 60001, 10 },
            new[] { 92002, 30 },
            new[] { 20101, 40 },
            new[] { 70002, 50 },
            new[] { 60002, 60 },
            new[] { 90003, 80 },
            new[] { 20201, 40 },
            new[] { 92003, 100 },
        };
    }
}
