// Stand-in for the game's servers: the daily missions and the activities (the hub's panels). Each
// account keeps its claims, recharges, spending and draws; an activity ends 7 days after the role
// was made. The rewards are the data tables the panels read (reward, mission, accConsume,
// VipWelfare, ActivityCfg's items, ...).
using System;
using System.Collections.Generic;
using Activity;
using Mission;
using Status;

namespace GameServer
{
    sealed partial class Game
    {
        partial void ActivitiesRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 12001: if (Ready(opcode, true)) Send(12002, Missions(account)); break;
                case 12003: if (Ready(opcode, true)) MissionBonus(Read<HPMissionBonusC>(body)); break;
                case 80201: if (Ready(opcode, true)) AccRechargeInfo(); break;
                case 80203: if (Ready(opcode, true)) AccRechargeAward(Read<HPGetAccRechargeAward>(body)); break;
                case 80301: if (Ready(opcode, true)) ContinueRechargeInfo(); break;
                case 80303: if (Ready(opcode, true)) ContinueRechargeAward(Read<HPGetContinueRechargeAward>(body)); break;
                case 80401: if (Ready(opcode, true)) AccConsumeInfo(); break;
                case 80403: if (Ready(opcode, true)) AccConsumeAward(Read<HPGetAccConsumeAward>(body)); break;
                case 80701: if (Ready(opcode, true)) DoubleRecharge(); break;
                case 81001: if (Ready(opcode, true)) SingleRechargeInfo(); break;
                case 81003: if (Ready(opcode, true)) SingleRechargeAward(Read<HPSingleRechargeAwards>(body)); break;
                case 81201: if (Ready(opcode, true)) Send(81202, new HPVipWelfareInfoRet { awardStatus = ClaimedToday(account, "vip") ? 1 : 0 }); break;
                case 81203: if (Ready(opcode, true)) VipWelfareAward(); break;
                case 81401: if (Ready(opcode, true)) Send(81402, Expedition(account)); break;
                case 81403: if (Ready(opcode, true)) ExpeditionRanking(); break;
                case 81405: if (Ready(opcode, true)) ExpeditionDonate(Read<HPExpeditionArmoryItemUse>(body)); break;
                case 81501: if (Ready(opcode, true)) Send(81502, LimitShop(account)); break;
                case 81503: if (Ready(opcode, true)) LimitShopBuy(Read<HPTimeLimitBuy>(body)); break;
                case 81603: if (Ready(opcode, true)) LoginAward(Read<HPAccLoginAwards>(body)); break;
                case 81701: if (Ready(opcode, true)) NewServerRanking(); break;
                case 81801: if (Ready(opcode, true)) Send(81802, DragonInfo(account)); break;
                case 81803: if (Ready(opcode, true)) DragonBuy(Read<DragonTreasureBuy>(body)); break;
                case 81901: if (Ready(opcode, true)) Send(81902, new HPGemPalaceRet { leftTime = ActivityLeft(account) }); break;
                case 81903: if (Ready(opcode, true)) GemCombine(Read<HPGemPalaceCombine>(body)); break;
                case 82001: if (Ready(opcode, true)) Send(82002, Turntable(account)); break;
                case 82003: if (Ready(opcode, true)) TurntableSpin(Read<CrazyTurnGet>(body)); break;
                case 82005: if (Ready(opcode, true)) CreditsExchange(Read<CrazyTurnExchange>(body)); break;
                default: return;
            }
            handled = true;
        }

        static int ActivityLeft(Account acc)
        {
            return Math.Max(0, (int)(acc.Created.AddDays(7) - DateTime.Now).TotalSeconds);
        }

        static List<int> Claims(Account acc, int activity)
        {
            List<int> got;
            if (!acc.ActivityClaims.TryGetValue(activity, out got)) acc.ActivityClaims[activity] = got = new List<int>();
            return got;
        }

        static bool ClaimedToday(Account acc, string claim)
        {
            DateTime day;
            return acc.DailyClaims.TryGetValue(claim, out day) && day == DateTime.Today;
        }

        // The gold of the recharges made since a day that were at least a given amount.
        static int Recharged(Account acc, DateTime since, int atLeast)
        {
            int gold = 0;
            foreach (KeyValuePair<DateTime, int> r in acc.Recharges)
                if (r.Key >= since && r.Value >= atLeast) gold += r.Value;
            return gold;
        }

        // The days with a recharge since the role was made, at most the days of ActivityCfg 3000.
        static int RechargeDays(Account acc)
        {
            HashSet<DateTime> days = new HashSet<DateTime>();
            foreach (KeyValuePair<DateTime, int> r in acc.Recharges)
                if (r.Key >= acc.Created.Date) days.Add(r.Key.Date);
            return Math.Min(days.Count, Data.CfgItems(3000).Length);
        }

        // Gives a reward row of the reward table (push 109).
        void GiveReward(Account acc, string rewardId)
        {
            Send(109, GiveAll(acc, Data.Str(Data.Row("reward", "id", int.Parse(rewardId)), "rewardItems")));
        }

        // Takes gold (and items: id, count, ...; one item named twice needs both counts) from the
        // account and tells the client (push 110); short of both, the gold is what it names.
        bool Pay(Account acc, int opcode, int gold, params int[] items)
        {
            for (int i = 0; i < items.Length && acc.Player.gold >= gold; i += 2)
            {
                if (!HasItem(items[i], items[i + 1] + (i >= 2 && items[i] == items[i - 2] ? items[i - 1] : 0)))
                {
                    Error(opcode, error.ITEM_NOT_ENOUGH);
                    return false;
                }
            }
            Reward.HPPlayerConsume consume = new Reward.HPPlayerConsume();
            if (!Pay(opcode, consume, Const.changeType.CHANGE_GOLD, gold, error.GOLD_NOT_ENOUGH)) return false;
            for (int i = 0; i < items.Length; i += 2) SpendItem(acc, consume, items[i], items[i + 1]);
            Send(110, consume);
            return true;
        }

        // Missions: those of the table not claimed today; only the sign-in (type 3) is done, as the
        // stand-in keeps no progress of the others. Also pushed at login for the main page's badge.
        static HPMissionListS Missions(Account acc)
        {
            HPMissionListS list = new HPMissionListS();
            foreach (Dictionary<string, string> row in Data.Table("mission"))
            {
                int id = Data.Int(row, "id");
                if (ClaimedToday(acc, "mission" + id)) continue;
                list.infos.Add(new HPMissionInfo { id = id, tag = Data.Int(row, "type") == (int)MissionData.TYPE.SIGN });
            }
            return list;
        }

        // 12003: a done mission gives its reward once a day; the answer is the list again.
        void MissionBonus(HPMissionBonusC req)
        {
            HPMissionInfo mission = Missions(account).infos.Find(m => m.id == req.id);
            if (mission == null || !mission.tag)
            {
                Error(12003, error.MISSION_BONUS_ERROR);
                return;
            }
            account.DailyClaims["mission" + req.id] = DateTime.Today;
            Send(109, GiveAll(account, Data.Str(Data.Row("mission", "id", req.id), "reward")));
            Send(12004, Missions(account));
        }

        void AccRechargeInfo()
        {
            HPAccRechargeInfoRet ret = new HPAccRechargeInfoRet { surplusTime = ActivityLeft(account), accRechargeGold = Recharged(account, account.Created.Date, 0) };
            ret.gotAwardCfgId.AddRange(Claims(account, 2002));
            Send(80202, ret);
        }

        // 80203: the recharge rebate's rewards 4, 5 and 6 in turn, each once, after a recharge.
        void AccRechargeAward(HPGetAccRechargeAward req)
        {
            List<int> got = Claims(account, 2002);
            if (req.awardCfgId != 4 + got.Count || req.awardCfgId > 6)
            {
                Error(80203, error.ACTIVITY_AWARDS_HAS_GOT);
                return;
            }
            if (Recharged(account, account.Created.Date, 0) == 0)
            {
                Error(80203, error.RECHARGE_NUM_LACK);
                return;
            }
            got.Add(req.awardCfgId);
            GiveReward(account, req.awardCfgId.ToString());
            Send(80204, new HPGetAccRechargeAwardRet { gotAwardCfgId = req.awardCfgId, surplusTime = ActivityLeft(account) });
        }

        void ContinueRechargeInfo()
        {
            HPContinueRechargeInfoRet ret = new HPContinueRechargeInfoRet { continueRechargedays = RechargeDays(account), surplusTime = ActivityLeft(account) };
            ret.gotAwardCfgId.AddRange(Claims(account, 3000));
            Send(80302, ret);
        }

        // 80303: the reward of day n (ActivityCfg 3000's n-th item) once n days had a recharge.
        void ContinueRechargeAward(HPGetContinueRechargeAward req)
        {
            int day = Array.IndexOf(Data.CfgItems(3000), req.awardCfgId.ToString()) + 1;
            if (day == 0 || day > RechargeDays(account))
            {
                Error(80303, error.RECHARGE_NUM_LACK);
                return;
            }
            if (Claims(account, 3000).Contains(req.awardCfgId))
            {
                Error(80303, error.ACTIVITY_AWARDS_HAS_GOT);
                return;
            }
            Claims(account, 3000).Add(req.awardCfgId);
            GiveReward(account, req.awardCfgId.ToString());
            Send(80304, new HPGetContinueRechargeAwardRet { gotAwardCfgId = req.awardCfgId, surplusTime = ActivityLeft(account) });
        }

        void AccConsumeInfo()
        {
            HPAccConsumeInfoRet ret = new HPAccConsumeInfoRet { accConsumeGold = account.GoldSpent, surplusTime = ActivityLeft(account) };
            ret.gotAwardCfgId.AddRange(Claims(account, 6000));
            Send(80402, ret);
        }

        // 80403: an accConsume row once the gold spent reaches its sum, counted as the panel does
        // (in steps of 300).
        void AccConsumeAward(HPGetAccConsumeAward req)
        {
            Dictionary<string, string> row = Data.Row("accConsume", "id", req.awardCfgId);
            if (row == null || Data.Int(row, "sum") / 300 > account.GoldSpent / 300)
            {
                Error(80403, error.ACC_CONSUME_NOT_REACH);
                return;
            }
            if (Claims(account, 6000).Contains(req.awardCfgId))
            {
                Error(80403, error.ACTIVITY_AWARDS_HAS_GOT);
                return;
            }
            Claims(account, 6000).Add(req.awardCfgId);
            Send(109, GiveAll(account, Data.Str(row, "awards")));
            Send(80404, new HPGetAccConsumeAwardRet { gotAwardCfgId = req.awardCfgId, surplusTime = ActivityLeft(account) });
        }

        // 80701: the diamond packs of the recharge products count double; a pack's goods id is its
        // place in the product list, which order/create also takes.
        void DoubleRecharge()
        {
            HPDoubleRechargeRet ret = new HPDoubleRechargeRet { activityType = 9, leftTimes = ActivityLeft(account) };
            for (int i = 0; i < Data.Products.Length; i++)
            {
                object[] p = Data.Products[i];
                if ((int)p[1] == 0) ret.items.Add(new ActivityRechargeItem { goodsId = i + 1, type = (int)p[1], ratio = 2, num = (int)p[3] });
            }
            Send(80702, ret);
        }

        // 81001: tier n is reached by one recharge today of at least its amount, claimed once a day.
        void SingleRechargeInfo()
        {
            HPSingleRechargeInfoRet ret = new HPSingleRechargeInfoRet { surplusTime = ActivityLeft(account) };
            for (int tier = 1; tier <= Data.SingleRechargeNeeds.Length; tier++)
            {
                if (ClaimedToday(account, "single" + tier)) ret.gotAwardCfgId.Add(tier);
                else if (Recharged(account, DateTime.Today, Data.SingleRechargeNeeds[tier - 1]) > 0) ret.canGetAwardCfgId.Add(tier);
            }
            Send(81002, ret);
        }

        void SingleRechargeAward(HPSingleRechargeAwards req)
        {
            int tier = req.awardCfgId;
            if (tier < 1 || tier > Data.SingleRechargeNeeds.Length || Recharged(account, DateTime.Today, Data.SingleRechargeNeeds[tier - 1]) == 0)
            {
                Error(81003, error.RECHARGE_NUM_LACK);
                return;
            }
            if (ClaimedToday(account, "single" + tier))
            {
                Error(81003, error.ACTIVITY_AWARDS_HAS_GOT);
                return;
            }
            account.DailyClaims["single" + tier] = DateTime.Today;
            GiveReward(account, Data.CfgItems(21000)[tier - 1]);
            Send(81004, new HPSingleRechargeAwardsRet { gotAwardCfgId = tier, surplusTime = ActivityLeft(account) });
        }

        // 81203: the VIP level's row (ActivityCfg 23000's items by level), once a day.
        void VipWelfareAward()
        {
            int vip = account.Player.vipLevel;
            string[] rows = Data.CfgItems(23000);
            if (vip < 1 || vip > rows.Length)
            {
                Error(81203, error.VIP_NOT_ENOUGH);
                return;
            }
            if (ClaimedToday(account, "vip"))
            {
                Error(81203, error.DAYLI_TIMES_LIMIT);
                return;
            }
            account.DailyClaims["vip"] = DateTime.Today;
            Send(109, GiveAll(account, Data.Str(Data.Row("VipWelfare", "id", int.Parse(rows[vip - 1])), "reward")));
            Send(81204, new HPVipWelfareRewardRet { awardStatus = 1 });
        }

        // 81603: the reward of a day up to the days logged in (ActivityCfg 27000's items), once.
        void LoginAward(HPAccLoginAwards req)
        {
            string[] days = Data.CfgItems(27000);
            if (req.rewwardDay < 1 || req.rewwardDay > Math.Min(days.Length, account.LoginDays.Count))
            {
                Error(81603, error.ACC_LOGIN_DAYS_LACK);
                return;
            }
            if (account.LoginAwards.Contains(req.rewwardDay))
            {
                Error(81603, error.ACTIVITY_AWARDS_HAS_GOT);
                return;
            }
            account.LoginAwards.Add(req.rewwardDay);
            GiveReward(account, days[req.rewwardDay - 1]);
            HPAccLoginAwardsRet ret = new HPAccLoginAwardsRet { leftTime = ActivityLeft(account) };
            ret.gotAwardCfgId.AddRange(account.LoginAwards);
            Send(81604, ret);
        }

        // 81401: the server's four stages; a stage's exp is what all accounts donated in it, and the
        // open stage is the first whose exp is short of its need.
        HPExpeditionArmoryInfoRet Expedition(Account acc)
        {
            HPExpeditionArmoryInfoRet ret = new HPExpeditionArmoryInfoRet { leftTime = ActivityLeft(acc), curStage = ExpeditionStage() };
            for (int s = 0; s < Data.ExpeditionNeeds.Length; s++)
            {
                int total = 0;
                foreach (Account a in server.Accounts.Values) total += a.ExpeditionExp[s];
                ret.expeditionArmoryStage.Add(new ExpeditionArmoryStage { stage = s + 1, needExp = Data.ExpeditionNeeds[s], curExp = total, personalStageExp = acc.ExpeditionExp[s] });
            }
            return ret;
        }

        int ExpeditionStage()
        {
            for (int s = 0; s < Data.ExpeditionNeeds.Length; s++)
            {
                int total = 0;
                foreach (Account a in server.Accounts.Values) total += a.ExpeditionExp[s];
                if (total < Data.ExpeditionNeeds[s]) return s + 1;
            }
            return Data.ExpeditionNeeds.Length;
        }

        // 81405: material n is the n-th row of ContributionMaterials; each one donated adds its
        // value to the open stage.
        void ExpeditionDonate(HPExpeditionArmoryItemUse req)
        {
            List<Dictionary<string, string>> rows = Data.Table("ContributionMaterials");
            if (req.id < 1 || req.id > rows.Count || req.count < 1)
            {
                Error(81405, error.PARAMS_INVALID);
                return;
            }
            Dictionary<string, string> row = rows[req.id - 1];
            int stage = ExpeditionStage();
            if (!Pay(account, 81405, 0, Data.Int(row, "id"), req.count)) return;
            account.ExpeditionExp[stage - 1] += req.count * Data.Int(row, "rewardvalue");
        }

        // 81403: the accounts that donated, by their exp in all stages.
        void ExpeditionRanking()
        {
            List<Account> ranked = new List<Account>();
            foreach (Account a in server.Accounts.Values)
                if (a.Player != null && ExpeditionTotal(a) > 0) ranked.Add(a);
            ranked.Sort((a, b) => ExpeditionTotal(b).CompareTo(ExpeditionTotal(a)));
            HPExpeditionArmoryRankingRet ret = new HPExpeditionArmoryRankingRet { selfRank = ranked.IndexOf(account) + 1, selfTotalExp = ExpeditionTotal(account) };
            for (int i = 0; i < ranked.Count; i++)
                ret.rankItem.Add(new ExpeditionArmoryRankItem { playerId = ranked[i].Player.playerId, name = ranked[i].Player.name, exp = ExpeditionTotal(ranked[i]), rank = i + 1 });
            Send(81404, ret);
        }

        static int ExpeditionTotal(Account acc)
        {
            int total = 0;
            foreach (int exp in acc.ExpeditionExp) total += exp;
            return total;
        }

        // 81501: the limited goods with what this account and the whole server bought of them.
        TimeLimitPurchase LimitShop(Account acc)
        {
            TimeLimitPurchase ret = new TimeLimitPurchase { leftTime = ActivityLeft(acc) };
            foreach (int[] g in Data.LimitGoods)
            {
                GameItem first = GameItem.valueListOf(Data.Str(Data.Row("reward", "id", g[1]), "rewardItems"))[0];
                Dictionary<string, string> item = Data.Row("item", "id", first.itemId);
                ret.timeLimitItems.Add(new TimeLimitItem
                {
                    id = g[0], name = Data.Str(item, "name") + " x" + first.itemCount, desc = Data.Str(item, "desc"),
                    price = g[2], oldPrice = g[3], vipLimit = g[4], personalLimitType = g[5], personalLimit = g[6],
                    buyTimes = LimitBought(acc, g), leftBuyTimes = g[7] < 0 ? -1 : g[7] - LimitSold(g)
                });
            }
            return ret;
        }

        // What an account bought of a good: today for a daily limit (type 2), else in all.
        static int LimitBought(Account acc, int[] g)
        {
            return acc.LimitBuys.FindAll(b => b.Key == g[0] && (g[5] != 2 || b.Value == DateTime.Today)).Count;
        }

        int LimitSold(int[] g)
        {
            int sold = 0;
            foreach (Account a in server.Accounts.Values) sold += a.LimitBuys.FindAll(b => b.Key == g[0]).Count;
            return sold;
        }

        // 81503: within the VIP level, the account's and the server's limits and the gold; the goods
        // are the reward row. The answer is the goods list again (81502: the client reads no 81504).
        void LimitShopBuy(HPTimeLimitBuy req)
        {
            int[] g = Array.Find(Data.LimitGoods, x => x[0] == req.cfgId);
            if (g == null)
            {
                Error(81503, error.CONFIG_NOT_FOUND);
                return;
            }
            error fault = account.Player.vipLevel < g[4] ? error.VIP_NOT_ENOUGH
                : g[5] != 3 && LimitBought(account, g) >= g[6] ? (g[5] == 2 ? error.TIME_LIMIT_TODAY_BUY_TIMES_LIMIT : error.TIME_LIMIT_ALL_BUY_TIMES_LIMIT)
                : g[7] >= 0 && LimitSold(g) >= g[7] ? error.SERVER_TIME_LIMIT_ALL_BUY_TIMES_LIMIT : 0;
            if (fault != 0)
            {
                Error(81503, fault);
                return;
            }
            if (!Pay(account, 81503, g[2])) return;
            account.LimitBuys.Add(new KeyValuePair<int, DateTime>(g[0], DateTime.Today));
            GiveReward(account, g[1].ToString());
            Send(81502, LimitShop(account));
        }

        // 81701: the accounts by their main role's level (the earlier role first on a tie); the
        // top ten and the account's own place.
        void NewServerRanking()
        {
            List<Account> ranked = new List<Account>();
            foreach (Account a in server.Accounts.Values)
                if (a.MainRole != null) ranked.Add(a);
            ranked.Sort((a, b) => a.MainRole.level != b.MainRole.level ? b.MainRole.level.CompareTo(a.MainRole.level) : a.Player.playerId.CompareTo(b.Player.playerId));
            NewServerRankReward ret = new NewServerRankReward { leftTime = ActivityLeft(account), self = RankInfo(account, ranked.IndexOf(account) + 1) };
            for (int i = 0; i < ranked.Count && i < 10; i++) ret.rankInfo.Add(RankInfo(ranked[i], i + 1));
            Send(81702, ret);
        }

        static Arena.ArenaItemInfo RankInfo(Account acc, int rank)
        {
            Player.RoleInfo main = acc.MainRole;
            return new Arena.ArenaItemInfo { playerId = acc.Player.playerId, identityType = 1, cfgItemId = main.itemId, prof = main.prof, name = acc.Player.name, level = main.level, rank = rank, fightValue = main.fight };
        }

        // 81903: a gem of level 4 or more and a material gem of its level make the next gem, for
        // gold by gemPalaceCostCfg (the lower cost when both are of one kind).
        void GemCombine(HPGemPalaceCombine req)
        {
            Dictionary<string, string> up = Data.Row("item", "id", req.upItemId);
            int level = req.upItemId % 200 % 100, next = Data.Int(up, "levelUpItem");
            Dictionary<string, string> cost = Data.Row("gemPalaceCostCfg", "level", level);
            if (level < 4 || next == 0 || cost == null || req.materialItemId % 200 % 100 != level || Data.Row("item", "id", req.materialItemId) == null)
            {
                Error(81903, error.PARAMS_INVALID);
                return;
            }
            int gold = Data.Int(cost, req.upItemId / 100 == req.materialItemId / 100 ? "equalcost" : "noequalcost");
            if (!Pay(account, 81903, gold, req.upItemId, 1, req.materialItemId, 1)) return;
            Send(109, GiveAll(account, "30000_" + next + "_1"));
            Send(81904, new HPGemPalaceCombineRet { upItemId = next });
        }

        // 81801: the dragon's prize pool and treasure box (reward rows), the prices, and today's
        // free and remaining draws.
        DragonTreasureInfo DragonInfo(Account acc)
        {
            int[] d = Data.Dragon;
            return new DragonTreasureInfo
            {
                rewards = Data.Str(Data.Row("reward", "id", d[0]), "rewardItems"),
                treasureBox = Data.Str(Data.Row("reward", "id", d[1]), "rewardItems"),
                pushone = d[2], pushten = d[3], freenums = DragonFree(acc), remainnums = d[5] - DragonToday(acc), leftTime = ActivityLeft(acc)
            };
        }

        static int DragonFree(Account acc) { return Math.Max(0, Data.Dragon[4] - DragonToday(acc)); }

        static int DragonToday(Account acc) { return acc.DragonDraws.FindAll(d => d == DateTime.Today).Count; }

        // 81803: one draw (free while today's free draws last) or ten (buyTimes 2); the n-th draw of
        // the account gives the n-th prize of the pool in turn, and every tenth draw a treasure box.
        void DragonBuy(DragonTreasureBuy req)
        {
            int[] d = Data.Dragon;
            int draws = req.buyTimes == 2 ? 10 : 1;
            if (req.buyTimes != 1 && req.buyTimes != 2 || DragonToday(account) + draws > d[5])
            {
                Error(81803, error.DAYLI_TIMES_LIMIT);
                return;
            }
            if (!Pay(account, 81803, draws == 10 ? d[3] : DragonFree(account) > 0 ? 0 : d[2])) return;
            string[] pool = Data.Str(Data.Row("reward", "id", d[0]), "rewardItems").Split(',');
            List<string> won = new List<string>();
            int boxes = 0;
            for (int i = 0; i < draws; i++)
            {
                won.Add(pool[account.DragonDraws.Count % pool.Length]);
                account.DragonDraws.Add(DateTime.Today);
                if (account.DragonDraws.Count % 10 == 0) boxes++;
            }
            for (int i = 0; i < boxes; i++) won.Add(Data.Str(Data.Row("reward", "id", d[1]), "rewardItems"));
            Send(109, GiveAll(account, string.Join(",", won)));
            Send(81804, new DragonTreasureBuyRet { freenums = DragonFree(account), remainnums = d[5] - DragonToday(account), treasureBox = boxes.ToString() });
        }

        // 82001: a turn for each 100 diamonds recharged since the role was made (100 at most); the
        // credits come from the prizes.
        CrazyTurntableInfo Turntable(Account acc)
        {
            return new CrazyTurntableInfo
            {
                leftTime = ActivityLeft(acc), todayRachargeNum = Recharged(acc, DateTime.Today, 0), hasTurnTimes = acc.TurnsUsed,
                leftTurnTimes = Math.Min(100, Recharged(acc, acc.Created.Date, 0) / 100) - acc.TurnsUsed, leftIntegration = acc.Credits
            };
        }

        // 82003: one or ten turns; the n-th turn stops on the n-th slot of the wheel (the reward row
        // of ActivityCfg 37000's first item, each prize type_id_count_credits).
        void TurntableSpin(CrazyTurnGet req)
        {
            if (req.turnType != 1 && req.turnType != 10 || Turntable(account).leftTurnTimes < req.turnType)
            {
                Error(82003, error.RECHARGE_NUM_LACK);
                return;
            }
            List<GameItem> slots = GameItem.valueListOf(Data.Str(Data.Row("reward", "id", int.Parse(Data.CfgItems(37000)[0])), "rewardItems"));
            List<string> won = new List<string>();
            CrazyTurnGetRet ret = new CrazyTurnGetRet { showItems = new Reward.ShowItems() };
            for (int i = 0; i < req.turnType; i++)
            {
                int slot = account.TurnsUsed++ % slots.Count;
                GameItem prize = slots[slot];
                account.Credits += prize.itemStatus;
                ret.droppoint = slot + 1;
                ret.showItems.showItems.Add(new Reward.RewardItem { itemType = prize.itemType, itemId = prize.itemId, itemCount = prize.itemCount });
                won.Add(prize.itemType + "_" + prize.itemId + "_" + prize.itemCount);
            }
            ret.info = Turntable(account);
            Send(109, GiveAll(account, string.Join(",", won)));
            Send(82004, ret);
        }

        // 82005: the credits shop's goods are the reward row of ActivityCfg 37000's second item, by
        // place, each type_id_count_price.
        void CreditsExchange(CrazyTurnExchange req)
        {
            List<GameItem> goods = GameItem.valueListOf(Data.Str(Data.Row("reward", "id", int.Parse(Data.CfgItems(37000)[1])), "rewardItems"));
            if (req.itemId < 0 || req.itemId >= goods.Count || account.Credits < goods[req.itemId].itemStatus)
            {
                Error(82005, error.PARAMS_INVALID);
                return;
            }
            GameItem g = goods[req.itemId];
            account.Credits -= g.itemStatus;
            Send(109, GiveAll(account, g.itemType + "_" + g.itemId + "_" + g.itemCount));
            Send(82006, new CrazyTurnExchangeRet { leftIntegration = account.Credits });
        }
    }

    sealed partial class Account
    {
        // Paid recharges (day, diamonds); the purchase stand-in never pays, so only a test adds them.
        public readonly List<KeyValuePair<DateTime, int>> Recharges = new List<KeyValuePair<DateTime, int>>();
        // Gold (diamonds) spent on anything (the accumulated consumption).
        public int GoldSpent;
        // Rewards taken once per activity (by ActivityCfg id) and those taken once a day (by name).
        public readonly Dictionary<int, List<int>> ActivityClaims = new Dictionary<int, List<int>>();
        public readonly Dictionary<string, DateTime> DailyClaims = new Dictionary<string, DateTime>();
        public readonly int[] ExpeditionExp = new int[4];
        public readonly List<KeyValuePair<int, DateTime>> LimitBuys = new List<KeyValuePair<int, DateTime>>();
        public readonly List<DateTime> DragonDraws = new List<DateTime>();
        public int TurnsUsed, Credits;
    }

    static partial class Data
    {
        // The single recharge tiers (SingleRechargeWelfPanel shows the same amounts).
        public static readonly int[] SingleRechargeNeeds = { 100, 500, 1000 };
        // The exp each expedition stage needs (the panel's intro shows the same values).
        public static readonly int[] ExpeditionNeeds = { 800, 1200, 1600, 2400 };
        // Limited goods: id, reward row, price, old price, VIP level, limit type (1 in all, 2 a day,
        // 3 none), the account's limit, the server's stock (-1 none).
        public static readonly int[][] LimitGoods = { new[] { 1, 6, 50, 100, 0, 2, 2, -1 }, new[] { 2, 7, 200, 400, 1, 1, 1, 100 } };
        // The dragon treasure: prize pool and box (reward rows), price of 1 and 10 draws, free draws
        // and draws a day.
        public static readonly int[] Dragon = { 23, 24, 20, 180, 1, 30 };

        // The items (ids for the panel) of an ActivityCfg row.
        public static string[] CfgItems(int id)
        {
            return Str(Row("ActivityCfg", "id", id), "items").Split('_');
        }
    }
}
