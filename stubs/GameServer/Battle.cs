// Stand-in for the game's servers: the battles. Each signed-in account fights idle battles on its
// current map, one after another (push 111), with its statistics (push 113); a battle request (204)
// changes the map or fights a map boss or an elite boss; boss fights, quick battles and elite
// attempts are counted, bought and swept; the time away is fought when the player comes back (push
// 112). A battle is computed from the two sides (Fight), so that the arena and the camp war can
// use it too.
using System;
using System.Collections.Generic;
using Battle;
using Player;
using Status;

namespace GameServer
{
    sealed partial class Game
    {
        partial void BattleRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 204: handled = true; if (Ready(opcode, true)) RequestBattle(Read<HPBattleRequest>(body)); break;
                case 11001:
                case 11003: handled = true; if (Ready(opcode, true)) FastBattle(opcode, Read<HPFastBattle>(body)); break;
                case 11005: handled = true; if (Ready(opcode, true)) BuyBossFightTimes(); break;
                case 11007: handled = true; if (Ready(opcode, true)) BossWipe(Read<HPBossWipe>(body)); break;
                case 11009: handled = true; if (Ready(opcode, true)) BuyEliteFightTimes(); break;
            }
        }

        // A fighter of a battle: how it shows (Character) and what it has left.
        internal sealed class Fighter
        {
            public BattleInfo.Character Info;
            public int Hp, Mp, Attack;
            public readonly List<Dictionary<string, string>> Skills = new List<Dictionary<string, string>>();
        }

        // The idle battles of the signed-in account: the first one of a session comes a little after
        // the login, with the map and the counters that the battle screen, built after the login
        // sync, shows, and with the report of the battles fought while away; the next one comes when
        // the last one has been shown.
        partial void BattleTick()
        {
            Account acc = account;
            if (acc.Player == null) return;
            DateTime now = DateTime.Now;
            if (acc.BattleConnection != connection)
            {
                acc.Away = acc.BattleSeen == default(DateTime) ? 0 : (int)(now - acc.BattleSeen).TotalSeconds;
                acc.BattleConnection = connection;
                acc.NextBattle = now.AddSeconds(Data.FirstBattleDelay);
                acc.BattleShown = false;
            }
            acc.BattleSeen = now;
            if (now < acc.NextBattle) return;
            if (!acc.BattleShown)
            {
                acc.BattleShown = true;
                Send(102, acc.Player);
                Send(107, acc.State);
                OfflineResult away = acc.Away > 0 ? FightFor(acc, acc.Player.curMapId, acc.Away, 0) : null;
                if (away != null && away.winTimes + away.loseTimes > 0) Send(112, new HPOfflineAccount { result = away });
            }
            PushBattle(acc, MapBattle(acc, acc.Player.curMapId, false));
        }

        // 204: type 1 moves the idle battles to a map that is open (passed, or the next one); type 2
        // fights its boss, which opens the next map; type 6 fights an elite boss.
        void RequestBattle(HPBattleRequest req)
        {
            Account acc = account;
            PlayerInfo p = acc.Player;
            BattleNewDay(acc);
            if (req.battleType == (int)ENUM_ROUND.ELITE)
            {
                EliteBattle(acc, req.battleArgs);
                return;
            }
            if (Data.Row("map", "id", req.battleArgs) == null)
            {
                Error(204, error.MAP_NOT_EXIST);
                return;
            }
            if (req.battleArgs > p.passMapId + 1)
            {
                Error(204, error.MAP_HAS_NOT_PASS);
                return;
            }
            if (req.battleType == (int)battleType.BATTLE_PVE_BOSS)
            {
                if (acc.State.bossFightTimes <= 0)
                {
                    Error(204, error.BATTLE_BOSS_FIGHT_TIME_NOT_ENOUGH);
                    return;
                }
                acc.State.bossFightTimes--;
                SendAttrs(Const.playerAttr.BOSS_TIMES, acc.State.bossFightTimes);
                BattleInfo boss = MapBattle(acc, req.battleArgs, true);
                Send(118, new HPBattleNextInfo { battleType = boss.battleType, name = Data.Str(MapMonster(req.battleArgs, true), "name") });
                PushBattle(acc, boss);
                if (boss.fightResult != 0 && req.battleArgs > p.passMapId)
                {
                    p.passMapId = req.battleArgs;
                    Send(102, p);
                }
                return;
            }
            if (req.battleType != 1)
            {
                Error(204, error.PARAMS_INVALID);
                return;
            }
            if (p.curMapId != req.battleArgs)
            {
                p.curMapId = req.battleArgs;
                acc.Stats = new int[5];
            }
            Send(102, p);
            PushBattle(acc, MapBattle(acc, p.curMapId, false));
        }

        // An elite boss of the main role's profession, once its level and the map before it allow,
        // for one attempt; a win passes the map (push 124) and gives its rewards.
        void EliteBattle(Account acc, int mapId)
        {
            Dictionary<string, string> map = Data.Row("EliteMapCfg", "mapId", mapId);
            error status = EliteOpen(acc, map);
            if (status == 0 && acc.State.eliteFightTimes <= 0) status = error.BATTLE_ELITE_MAP_FIGHT_TIME_NOT_ENOUGH;
            if (status != 0)
            {
                Error(204, status);
                return;
            }
            acc.State.eliteFightTimes--;
            SendAttrs(Const.playerAttr.ELITE_MAP_TIMES, acc.State.eliteFightTimes);
            List<Fighter> bosses = new List<Fighter>();
            foreach (string column in new[] { "monster1", "monster2", "monster3" })
            {
                Dictionary<string, string> monster = Data.Row("monster", "id", Data.Int(map, column));
                if (monster != null) bosses.Add(MonsterFighter(monster, 1 + 2 * bosses.Count));
            }
            BattleInfo battle = Fight(Team(acc, false), bosses);
            battle.battleType = (int)ENUM_ROUND.ELITE;
            Send(118, new HPBattleNextInfo { battleType = battle.battleType, name = bosses[0].Info.name });
            if (battle.fightResult != 0)
            {
                battle.award = EliteAward(acc, map);
                int layer = mapId / 100 % 1000, passed;
                if (!acc.EliteMaps.TryGetValue(layer, out passed) || passed < mapId) acc.EliteMaps[layer] = mapId;
                Send(124, EliteMaps(acc));
            }
            PushBattle(acc, battle);
        }

        // Why an elite map is closed to the account, or 0: it is of another profession, above the
        // main role's level, or the map it depends on is not passed.
        static error EliteOpen(Account acc, Dictionary<string, string> map)
        {
            if (map == null) return error.MAP_NOT_EXIST;
            int mapId = Data.Int(map, "mapId"), depend = Data.Int(map, "dependMap"), passed;
            if (mapId / 100000 != acc.MainRole.prof) return error.BATTLE_ELITE_MAP_LIMIT_PROF_ERROR;
            if (acc.MainRole.level < Data.Int(map, "levelLimit")) return error.BATTLE_ELITE_MAP_LIMIT_LEVEL_ERROR;
            if (depend != 0 && (!acc.EliteMaps.TryGetValue(depend / 100 % 1000, out passed) || passed < depend)) return error.BATTLE_ELITE_MAP_DEPEND_MAP_ERROR;
            return 0;
        }

        // An elite map's rewards: its exp, coin and reward items (items and equipment), and the
        // skill scrolls of its layer that EliteBossDetailView lists after them, given.
        BattleAward EliteAward(Account acc, Dictionary<string, string> map)
        {
            BattleAward award = new BattleAward { exp = Data.Int(map, "exp"), coin = Data.Int(map, "coin"), drop = new DropAward() };
            int layer = Data.Int(map, "mapId") / 100 % 1000;
            string scrolls = layer >= 30 && layer < 60 ? "30000_92002_1" : layer >= 60 && layer < 95 ? "30000_92003_1" : "30000_92003_3";
            Reward.HPPlayerReward reward = GiveAll(acc, Data.Str(map, "rewardItem") + "," + scrolls);
            foreach (Reward.RewardItem r in reward.rewards)
            {
                if (r.itemType == (int)Const.itemType.EQUIP * 10000) award.drop.detailEquip.Add(new DropAward.DetailEquip { itemId = r.itemId, count = r.itemCount });
                else award.drop.item.Add(new DropAward.Item { itemType = r.itemType, itemId = r.itemId, itemCount = r.itemCount });
            }
            Send(109, reward);
            Earn(acc, award.exp, award.coin);
            return award;
        }

        // The fights of the day start anew on a new day: the boss fights and elite attempts of the
        // VIP level, FastFightTimes quick battles, none bought.
        static void BattleNewDay(Account acc)
        {
            if (acc.BattleDay == DateTime.Today) return;
            acc.BattleDay = DateTime.Today;
            Dictionary<string, string> vip = Data.Row("vipPrivilege", "level", acc.Player.vipLevel);
            HPPlayerStateSync state = acc.State;
            state.bossFightTimes = Data.Int(vip, "dailyFightBossTimes");
            state.eliteFightTimes = Data.Int(vip, "dailyEliteMapTimes");
            state.fastFightTimes = Data.FastFightTimes;
            state.bossFightBuyTimes = state.eliteFightBuyTimes = state.fastFightBuyTimes = 0;
        }

        // The elite maps passed: the last one of each layer.
        static HPEliteMapInfoSync EliteMaps(Account acc)
        {
            HPEliteMapInfoSync sync = new HPEliteMapInfoSync();
            foreach (KeyValuePair<int, int> layer in acc.EliteMaps) sync.mapInfos.Add(new EliteMapInfo { mapId = layer.Value, level = layer.Key });
            return sync;
        }

        // The monster of a map: its idle one (numbered 10100 + map id in the monster table) or its
        // boss.
        static Dictionary<string, string> MapMonster(int mapId, bool boss)
        {
            return Data.Row("monster", "id", boss ? Data.Int(Data.Row("map", "id", mapId), "bossId") : 10100 + mapId);
        }

        // An idle battle on a map or its boss fight; a win earns the monster's exp and coin.
        BattleInfo MapBattle(Account acc, int mapId, bool boss)
        {
            Dictionary<string, string> monster = MapMonster(mapId, boss);
            BattleInfo battle = Fight(Team(acc, false), new List<Fighter> { MonsterFighter(monster, 1) });
            battle.battleType = boss ? (int)battleType.BATTLE_PVE_BOSS : 1;
            if (battle.fightResult != 0)
            {
                battle.award = MonsterAward(monster);
                Earn(acc, battle.award.exp, battle.award.coin);
            }
            return battle;
        }

        // What beating a monster earns: 10 exp and 5 coins a level.
        static BattleAward MonsterAward(Dictionary<string, string> monster)
        {
            return new BattleAward { exp = 10 * Data.Int(monster, "level"), coin = 5 * Data.Int(monster, "level") };
        }

        // Sends a battle (111) and counts it in the statistics of an idle map (113); the next idle
        // battle comes once it has been shown.
        internal static void PushBattle(Account acc, BattleInfo battle)
        {
            battle.waitTime = Data.BattleWait;
            int seconds = BattleSeconds(battle);
            acc.NextBattle = DateTime.Now.AddSeconds(seconds);
            if (acc.Connection == null) return;
            acc.Connection.Send(111, battle);
            if (battle.battleType != 1) return;
            int[] s = acc.Stats;
            s[0]++;
            s[1] += battle.fightResult != 0 ? 1 : 0;
            s[2] += battle.award != null ? battle.award.exp : 0;
            s[3] += battle.award != null ? battle.award.coin : 0;
            s[4] += seconds;
            acc.Connection.Send(113, new HPMapStatisticsSync
            {
                fightTimes = 3600 * s[0] / s[4],
                winRate = 100 * s[1] / s[0],
                averageTime = s[4] / s[0],
                expRate = 3600 * s[2] / s[4],
                coinRate = 3600 * s[3] / s[4]
            });
        }

        // How long the client shows a battle: its actions, the result, and the wait after it.
        static int BattleSeconds(BattleInfo battle)
        {
            return battle.battleData.actions.Count * Data.BattleActionTime / 1000 + Data.BattleEndPause + Data.BattleWait;
        }

        // A battle of two sides, round by round: each living fighter in turn, the first side first,
        // strikes the first living enemy, with its first skill that its MP pays for (half as hard
        // again) or a plain attack, until a side is down; the first side loses when the rounds run
        // out.
        internal static BattleInfo Fight(List<Fighter> us, List<Fighter> them)
        {
            BattleInfo.BattleData data = new BattleInfo.BattleData();
            List<Fighter> all = new List<Fighter>(us);
            all.AddRange(them);
            foreach (Fighter f in all) data.character.Add(f.Info);
            for (int round = 1; round <= Data.BattleRounds && us.Exists(f => f.Hp > 0) && them.Exists(f => f.Hp > 0); round++)
            {
                foreach (Fighter f in all)
                {
                    Fighter target = (us.Contains(f) ? them : us).Find(t => t.Hp > 0);
                    if (f.Hp == 0 || target == null) continue;
                    BattleInfo.Action action = new BattleInfo.Action { type = 3, round = round, costTime = Data.BattleActionTime };
                    int damage = f.Attack;
                    Dictionary<string, string> skill = f.Skills.Find(s => Data.Int(s, "costMP") <= f.Mp);
                    if (skill != null)
                    {
                        f.Mp -= Data.Int(skill, "costMP");
                        damage += damage / 2;
                        action.skillId = Data.Int(skill, "id");
                    }
                    target.Hp = Math.Max(0, target.Hp - damage);
                    action.active = new BattleInfo.Person { pos = f.Info.pos, hp = f.Hp, mp = f.Mp };
                    action.passive.Add(new BattleInfo.Person
                    {
                        pos = target.Info.pos,
                        hp = target.Hp,
                        mp = target.Mp,
                        status = target.Hp == 0 ? (int)personState.PERSON_DEAD : (int)personState.PERSON_FIGHT,
                        effect = new BattleInfo.Effect { effectType = (int)effectType.EFFECT_DAMAGE, effectValue = damage }
                    });
                    data.actions.Add(action);
                }
            }
            return new BattleInfo { fightResult = them.Exists(f => f.Hp > 0) ? 0 : 1, battleData = data };
        }

        // An account's side: the main role and its first fighting mercenary, at positions 0 and 2,
        // or 1 and 3 for the enemy side of a fight between players.
        internal static List<Fighter> Team(Account acc, bool enemy)
        {
            List<Fighter> team = new List<Fighter>();
            RoleInfo mercenary = FightingMercenary(acc);
            foreach (RoleInfo role in new[] { acc.MainRole, mercenary })
            {
                if (role == null) continue;
                SetAttributes(role);
                Fighter f = new Fighter { Hp = RoleAttr(role, Const.attr.HP), Mp = RoleAttr(role, Const.attr.MP) };
                f.Attack = (RoleAttr(role, Const.attr.MINDMG) + RoleAttr(role, Const.attr.MAXDMG)) / 2;
                f.Info = new BattleInfo.Character { id = role.roleId, itemId = role.itemId, type = role == mercenary ? 2 : 1, name = role.name, level = role.level, pos = 2 * team.Count + (enemy ? 1 : 0), hp = f.Hp, mp = f.Mp };
                foreach (Skill.SkillInfo s in acc.Skills)
                {
                    Dictionary<string, string> row = Data.Row("skill", "id", s.itemId);
                    if (s.roleId == role.roleId && row != null && Data.Int(row, "levelLimit") <= role.level) f.Skills.Add(row);
                }
                team.Add(f);
            }
            return team;
        }

        // The mercenary that fights beside the main role.
        static RoleInfo FightingMercenary(Account acc)
        {
            return acc.Roles.Find(r => r.type == (int)Const.roleType.MERCENARY && r.status == (int)Const.roleStatus.FIGHTING);
        }

        // A role's attributes (RoleInfo.attribute, which the role screens show) are what its fights
        // use: HP 200 + 40 a level, MP 50 + 10 a level, damage 20 + 6 a level, none of the others
        // (ARMOR to RECOVERMP).
        internal static void SetAttributes(RoleInfo role)
        {
            role.attribute = new Attribute.AttrList();
            for (int id = (int)Const.attr.HP; id <= (int)Const.attr.RECOVERMP; id++)
            {
                int value = id == (int)Const.attr.HP ? 200 + 40 * role.level : id == (int)Const.attr.MP ? 50 + 10 * role.level : id <= (int)Const.attr.MAXDMG ? 20 + 6 * role.level : 0;
                role.attribute.attribute.Add(new Attribute.Attr { attrId = id, attrValue = value });
            }
        }

        static int RoleAttr(RoleInfo role, Const.attr id)
        {
            Attribute.Attr a = role.attribute == null ? null : role.attribute.attribute.Find(x => x.attrId == (int)id);
            return a == null ? 0 : a.attrValue;
        }

        // A monster of the table at a position: 30 HP and 5 attack a level, a boss thrice the HP.
        internal static Fighter MonsterFighter(Dictionary<string, string> monster, int pos)
        {
            int level = Data.Int(monster, "level");
            Fighter f = new Fighter { Hp = 30 * level * (Data.Int(monster, "monsterType") == (int)Const.monsterType.BOSS ? 3 : 1), Attack = 5 * level };
            f.Info = new BattleInfo.Character { id = Data.Int(monster, "id"), itemId = Data.Int(monster, "id"), type = 3, name = Data.Str(monster, "name"), level = level, pos = pos, hp = f.Hp };
            return f;
        }

        // Exp goes to the main role, which levels up by roleLevelExp (the exp of its level), and
        // coins to the player; push 117 tells the new values.
        void Earn(Account acc, int exp, int coin)
        {
            int fromLevel = acc.MainRole.level;
            Gain(acc, exp, coin);
            SendEarnings(acc, fromLevel);
        }

        // A new level changes the main role's attributes and fight value (push 103) and its open
        // skill slots (push 120).
        void SendEarnings(Account acc, int fromLevel)
        {
            SendAttrs(Const.playerAttr.COIN, acc.Player.coin, Const.playerAttr.LEVEL, acc.MainRole.level, Const.playerAttr.EXP, acc.MainRole.exp);
            if (acc.MainRole.level == fromLevel) return;
            SetFights(acc);
            SendRoles(acc.MainRole);
            Send(120, SkillBags(acc, acc.MainRole));
        }

        // Earns without telling: the battles of a time tell once, at their end.
        static void Gain(Account acc, int exp, int coin)
        {
            RoleInfo main = acc.MainRole;
            Dictionary<string, string> next;
            acc.Player.coin += coin;
            main.exp += exp;
            while ((next = Data.Row("roleLevelExp", "level", main.level)) != null && main.exp >= Data.Int(next, "exp"))
            {
                main.exp -= Data.Int(next, "exp");
                main.level++;
            }
        }

        // Push 117: attribute id, value, ...
        void SendAttrs(params object[] pairs)
        {
            HPAttributeChange change = new HPAttributeChange();
            for (int i = 0; i < pairs.Length; i += 2) change.attrs.Add(new Attribute.Attr { attrId = (int)pairs[i], attrValue = (int)pairs[i + 1] });
            Send(117, change);
        }

        // The idle battles of a time in seconds on a map, one after another as they would have
        // been shown, each win earning its award and the bonus in percent.
        OfflineResult FightFor(Account acc, int mapId, int seconds, int bonus)
        {
            OfflineResult result = new OfflineResult { mapId = mapId, award = new BattleAward() };
            Dictionary<string, string> monster = MapMonster(mapId, false);
            int fromLevel = acc.MainRole.level;
            while (true)
            {
                BattleInfo battle = Fight(Team(acc, false), new List<Fighter> { MonsterFighter(monster, 1) });
                if (result.useTime + BattleSeconds(battle) > seconds) break;
                result.useTime += BattleSeconds(battle);
                if (battle.fightResult == 0)
                {
                    result.loseTimes++;
                    continue;
                }
                result.winTimes++;
                BattleAward award = MonsterAward(monster);
                int exp = award.exp * (100 + bonus) / 100, coin = award.coin * (100 + bonus) / 100;
                result.award.exp += exp;
                result.award.coin += coin;
                Gain(acc, exp, coin);
            }
            if (acc.MainRole.level != fromLevel)
            {
                result.fromLevel = fromLevel;
                result.upToLevel = acc.MainRole.level;
            }
            SendEarnings(acc, fromLevel);
            return result;
        }

        // 11001: a quick battle fights FastFightSeconds of idle battles on a map at once, for one of
        // the quick battles left, with the VIP bonus (fastFightAdd); 11003 buys one for gold (VIP
        // buyFastFightTimes a day) and fights it. The result comes as 11002, the counters as 107.
        void FastBattle(int opcode, HPFastBattle req)
        {
            Account acc = account;
            BattleNewDay(acc);
            HPPlayerStateSync state = acc.State;
            Dictionary<string, string> vip = Data.Row("vipPrivilege", "level", acc.Player.vipLevel);
            if (Data.Row("map", "id", req.mapId) == null || req.mapId > acc.Player.passMapId + 1)
            {
                Error(opcode, error.MAP_HAS_NOT_PASS);
                return;
            }
            if (opcode == 11003)
            {
                if (state.fastFightBuyTimes >= Data.Int(vip, "buyFastFightTimes"))
                {
                    Error(opcode, error.FAST_FIGHT_BUY_TIMES_NOT_ENOUGH);
                    return;
                }
                if (!Pay(opcode, Const.changeType.CHANGE_GOLD, Data.FastFightCosts[Math.Min(state.fastFightBuyTimes, Data.FastFightCosts.Length - 1)], error.GOLD_NOT_ENOUGH)) return;
                state.fastFightBuyTimes++;
            }
            else if (state.fastFightTimes <= 0)
            {
                Error(opcode, error.BATTLE_FAST_FIGHT_TIME_NOT_ENOUGH);
                return;
            }
            else
            {
                state.fastFightTimes--;
            }
            OfflineResult result = FightFor(acc, req.mapId, Data.FastFightSeconds, Data.Int(vip, "fastFightAdd"));
            Send(107, state);
            Send(11002, new HPFastBattleRet { result = result });
        }

        // 11005: one more boss fight for gold (the price by the number bought), VIP canBuyBossCount
        // a day.
        void BuyBossFightTimes()
        {
            BattleNewDay(account);
            HPPlayerStateSync state = account.State;
            if (state.bossFightBuyTimes >= Data.Int(Data.Row("vipPrivilege", "level", account.Player.vipLevel), "canBuyBossCount"))
            {
                Error(11005, error.BOSS_FIGHT_BUY_TIMES_NOT_ENOUGH);
                return;
            }
            if (!Pay(11005, Const.changeType.CHANGE_GOLD, Data.BossFightCosts[Math.Min(state.bossFightBuyTimes, Data.BossFightCosts.Length - 1)], error.GOLD_NOT_ENOUGH)) return;
            state.bossFightBuyTimes++;
            state.bossFightTimes++;
            Send(11006, new HPBuyBossFightTimesRet { bossFightTimes = state.bossFightTimes, bossFightBuyTimes = state.bossFightBuyTimes });
        }

        // 11009: one more elite attempt for gold (the price by the number bought), VIP eliteMapTimes
        // a day.
        void BuyEliteFightTimes()
        {
            BattleNewDay(account);
            HPPlayerStateSync state = account.State;
            if (state.eliteFightBuyTimes >= Data.Int(Data.Row("vipPrivilege", "level", account.Player.vipLevel), "eliteMapTimes"))
            {
                Error(11009, error.ELITE_MAP_BUY_TIMES_NOT_ENOUGH);
                return;
            }
            if (!Pay(11009, Const.changeType.CHANGE_GOLD, Data.BossFightCosts[Math.Min(state.eliteFightBuyTimes, Data.BossFightCosts.Length - 1)], error.GOLD_NOT_ENOUGH)) return;
            state.eliteFightBuyTimes++;
            state.eliteFightTimes++;
            Send(11010, new HPBuyEliteFightTimesRet { eliteFightTimes = state.eliteFightTimes, eliteFightBuyTimes = state.eliteFightBuyTimes });
        }

        // 11007: a sweep wins a passed boss at once, for one fight: a map boss needs VIP 1 and a boss
        // fight, an elite boss (map id above 100000) VIP 7 and an elite attempt.
        void BossWipe(HPBossWipe req)
        {
            Account acc = account;
            BattleNewDay(acc);
            int fromLevel = acc.MainRole.level, passed;
            HPBossWipeRet ret = new HPBossWipeRet { mapId = req.mapId };
            if (req.mapId > 100000)
            {
                Dictionary<string, string> elite = Data.Row("EliteMapCfg", "mapId", req.mapId);
                error status = EliteOpen(acc, elite);
                if (status == 0 && (!acc.EliteMaps.TryGetValue(req.mapId / 100 % 1000, out passed) || passed < req.mapId)) status = error.MAP_HAS_NOT_PASS;
                if (status == 0 && acc.Player.vipLevel < 7) status = error.VIP_NOT_ENOUGH;
                if (status == 0 && acc.State.eliteFightTimes <= 0) status = error.BATTLE_ELITE_MAP_FIGHT_TIME_NOT_ENOUGH;
                if (status != 0)
                {
                    Error(11007, status);
                    return;
                }
                acc.State.eliteFightTimes--;
                SendAttrs(Const.playerAttr.ELITE_MAP_TIMES, acc.State.eliteFightTimes);
                ret.award = EliteAward(acc, elite);
            }
            else
            {
                Dictionary<string, string> map = Data.Row("map", "id", req.mapId);
                error status = map == null ? error.MAP_NOT_EXIST : req.mapId > acc.Player.passMapId ? error.MAP_HAS_NOT_PASS : acc.Player.vipLevel < 1 ? error.VIP_NOT_ENOUGH : acc.State.bossFightTimes <= 0 ? error.BATTLE_BOSS_FIGHT_TIME_NOT_ENOUGH : 0;
                if (status != 0)
                {
                    Error(11007, status);
                    return;
                }
                acc.State.bossFightTimes--;
                SendAttrs(Const.playerAttr.BOSS_TIMES, acc.State.bossFightTimes);
                ret.award = MonsterAward(MapMonster(req.mapId, true));
                Earn(acc, ret.award.exp, ret.award.coin);
            }
            if (acc.MainRole.level != fromLevel)
            {
                ret.fromLevel = fromLevel;
                ret.upToLevel = acc.MainRole.level;
            }
            Send(11008, ret);
        }
    }

    sealed partial class Account
    {
        // The idle battles: the connection they are shown on, when it was last seen, the seconds
        // away before it, whether its first battle has come, and when the next one is due.
        public Connection BattleConnection;
        public DateTime BattleSeen, NextBattle;
        public int Away;
        public bool BattleShown;
        // The idle battles on the current map: fights, wins, exp, coin and seconds.
        public int[] Stats = new int[5];
        // The elite maps passed: the last one of each layer (level).
        public readonly Dictionary<int, int> EliteMaps = new Dictionary<int, int>();
        // The day the fight counts (HPPlayerStateSync) are of.
        public DateTime BattleDay;
    }

    static partial class Data
    {
        // A battle shows each action for BattleActionTime ms, its result for BattleEndPause s
        // (BattleModel), then waits BattleWait s (its waitTime) for the next; it lasts BattleRounds
        // rounds at most. A session's first battle comes FirstBattleDelay s after its login.
        public const int BattleActionTime = 400, BattleEndPause = 2, BattleWait = 3, BattleRounds = 20, FirstBattleDelay = 2;
        // The quick battles a new role has, and the seconds of idle battles that one fights.
        public const int FastFightTimes = 3, FastFightSeconds = 7200;
        // Gold by the number bought before: boss fights and elite attempts (the prices MapView and
        // EliteBossDetailView show), quick battles (ShowQuickBattlePanel's).
        public static readonly int[] BossFightCosts = { 50, 100, 100, 200 };
        public static readonly int[] FastFightCosts = { 30, 50, 50, 90, 90, 120, 120, 150, 150 };
    }
}
