// Stand-in for the game's servers: the equipment requests (5001-5033 but the bag's sale and
// extension, 8011). A changed piece comes back as push 105, what is spent as push 110, what is
// given as push 109, then the reply. The account keeps the piece its forge offers and its free
// offer refreshes of the day.
using System;
using System.Collections.Generic;
using Player;
using Reward;
using Status;

namespace GameServer
{
    sealed partial class Account
    {
        public Equip.EquipInfo ForgeOffer;
        public int FreeRefreshes;
        public DateTime RefreshDay;
    }

    static partial class Data
    {
        // Coins a strengthening stone (item 60001) costs with it, as BaptizeContent shows; the
        // forge's free offer refreshes a day and the diamonds of one more (its confirm text); the
        // hammer that punches gem slot p (2-4) is item Hammer + p.
        public const int StrengthStone = 60001, StrengthCoin = 2000, FreeRefreshes = 3, RefreshGold = 20, Hammer = 60000;

        // A ratio of equipStrengthRatio: type 1 strength level, 2 quality, 3 level, 4 part; 0 when
        // absent.
        public static float StrengthRatio(int type, int id)
        {
            Dictionary<string, string> row = Table("equipStrengthRatio").Find(r => Int(r, "type") == type && Int(r, "id") == id);
            float ratio;
            return row != null && float.TryParse(Str(row, "ratio"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ratio) ? ratio : 0;
        }
    }

    sealed partial class Game
    {
        static readonly Random random = new Random();

        partial void EquipmentRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 5001: handled = true; if (Ready(opcode, true)) Dress(Read<EquipOpr.HPEquipDress>(body)); break;
                case 5003: handled = true; if (Ready(opcode, true)) Enhance(Read<EquipOpr.HPEquipEnhance>(body).equipId); break;
                case 5009: handled = true; if (Ready(opcode, true)) Baptize(Read<EquipOpr.HPEquipBaptize>(body).equipId); break;
                case 5011: handled = true; if (Ready(opcode, true)) Punch(Read<EquipOpr.HPEquipPunch>(body)); break;
                case 5013: handled = true; if (Ready(opcode, true)) StoneDress(Read<EquipOpr.HPEquipStoneDress>(body)); break;
                case 5023: handled = true; if (Ready(opcode, true)) StoneUndress(Read<EquipOpr.HPEquipStoneUndress>(body)); break;
                case 5015: handled = true; if (Ready(opcode, true)) ForgeInfo(5016); break;
                case 5017: handled = true; if (Ready(opcode, true)) ForgeRefresh(); break;
                case 5021: handled = true; if (Ready(opcode, true)) Forge(); break;
                case 5019: handled = true; if (Ready(opcode, true)) SmeltIds(Read<EquipOpr.HPEquipSmelt>(body).equipId); break;
                case 5033: handled = true; if (Ready(opcode, true)) BatchSmelt(Read<EquipOpr.HPEquipBatchSmelt>(body).SmeltType); break;
                case 5029: handled = true; if (Ready(opcode, true)) SpecialCreate(Read<EquipOpr.HPEquipSpecialCreate>(body).cfgId); break;
                case 8011: handled = true; if (Ready(opcode, true)) SeeOther(Read<Snapshot.HPSeeOtherPlayerInfo>(body).playerId); break;
            }
        }

        // The account's piece by id, or null with EQUIP_NOT_FOUND sent.
        Equip.EquipInfo Piece(int opcode, long id)
        {
            Equip.EquipInfo equip = account.Equips.Find(e => e.id == id);
            if (equip == null) Error(opcode, error.EQUIP_NOT_FOUND);
            return equip;
        }

        // The pushes of a changed piece and what it cost, then the reply.
        void Changed(Equip.EquipInfo equip, HPPlayerConsume spent, int reply, object body)
        {
            if (spent.consumeItems.Count > 0) Send(110, spent);
            Equip.HPEquipInfoSync sync = new Equip.HPEquipInfoSync();
            sync.equipInfos.Add(equip);
            Send(105, sync);
            Send(reply, body);
        }

        // The score of a piece is the sum of its attributes.
        static void Rescore(Equip.EquipInfo equip)
        {
            equip.score = 0;
            foreach (Equip.EquipAttr attr in equip.attrInfos) equip.score += attr.attrData.attrValue;
        }

        // 5001: type 1 wears a bag piece in its part's slot, 3 replaces the piece there, 2 takes the
        // piece off. Push 103 with the role (the client marks what it wears), then 5002 with the
        // piece that came off.
        void Dress(EquipOpr.HPEquipDress req)
        {
            Account acc = account;
            RoleInfo role = acc.Roles.Find(r => r.roleId == req.roleId);
            Equip.EquipInfo equip = Piece(5001, req.equipId);
            if (equip == null) return;
            if (role == null)
            {
                Error(5001, error.ROLE_NOT_FOUND);
                return;
            }
            long off;
            if (req.type == 2)
            {
                RoleEquip worn = role.equips.Find(w => w.equipId == equip.id);
                if (worn == null)
                {
                    Error(5001, error.ROLE_EQUIP_PART_NOT_DRESSED);
                    return;
                }
                role.equips.Remove(worn);
                off = equip.id;
            }
            else
            {
                if (!BagEquips(acc).Contains(equip))
                {
                    Error(5001, error.EQUIP_HAS_DRESSED);
                    return;
                }
                int part = Data.Int(Data.Row("equip", "id", equip.equipId), "part");
                RoleEquip slot = role.equips.Find(w => w.part == part);
                if (slot == null) role.equips.Add(slot = new RoleEquip { part = part });
                off = slot.equipId;
                slot.equipId = equip.id;
            }
            SendRoles(role);
            Send(5002, new EquipOpr.HPEquipDressRet { roleId = role.roleId, offEquipId = off });
        }

        // 5003: one strength level for strengthening stones (the product of the four ratios of
        // equipStrengthRatio) and StrengthCoin coins each; the main attributes grow by the rate of
        // equipStrength (hundredths of a percent) of the level reached.
        void Enhance(long id)
        {
            Equip.EquipInfo equip = Piece(5003, id);
            if (equip == null) return;
            Dictionary<string, string> row = Data.Row("equip", "id", equip.equipId);
            string[] rates = Data.Str(Data.Row("equipStrength", "id", Data.Int(row, "quality")), "desc").Split(',');
            if (equip.strength + 1 >= rates.Length)
            {
                Error(5003, error.EQUIP_STRENGTH_MAX_LEVEL);
                return;
            }
            int stones = (int)(Data.StrengthRatio(1, equip.strength + 1) * Data.StrengthRatio(2, Data.Int(row, "quality"))
                * Data.StrengthRatio(3, Data.Int(row, "level")) * Data.StrengthRatio(4, Data.Int(row, "part")));
            if (!HasItem(Data.StrengthStone, stones))
            {
                Error(5003, error.ITEM_NOT_ENOUGH);
                return;
            }
            HPPlayerConsume spent = new HPPlayerConsume();
            if (!Pay(5003, spent, Const.changeType.CHANGE_COIN, stones * Data.StrengthCoin, error.COINS_NOT_ENOUGH)) return;
            if (stones > 0) SpendItem(account, spent, Data.StrengthStone, stones);
            equip.strength++;
            int rate = int.Parse(rates[equip.strength]);
            foreach (string each in Data.Str(row, "equipAttr").Split(','))
            {
                string[] p = each.Split('_');
                Equip.EquipAttr main = equip.attrInfos.Find(a => a.attrGrade == 1 && a.attrData.attrId.ToString() == p[0]);
                if (main != null) main.attrData.attrValue = int.Parse(p[1]) * (10000 + rate) / 10000;
            }
            Rescore(equip);
            Changed(equip, spent, 5004, null);
        }

        // 5009: for its washCoinCost a piece above white gets new secondary attributes: one for
        // each quality above white, each a base attribute (1-4) of up to level times quality.
        void Baptize(long id)
        {
            Equip.EquipInfo equip = Piece(5009, id);
            if (equip == null) return;
            Dictionary<string, string> row = Data.Row("equip", "id", equip.equipId);
            int quality = Data.Int(row, "quality"), level = Data.Int(row, "level");
            if (quality <= (int)Const.equipQuality.WHITE)
            {
                Error(5009, error.EQUIP_SECONDLY_ATTR_ZERO);
                return;
            }
            HPPlayerConsume spent = new HPPlayerConsume();
            if (!Pay(5009, spent, Const.changeType.CHANGE_COIN, Data.Int(row, "washCoinCost"), error.COINS_NOT_ENOUGH)) return;
            equip.attrInfos.RemoveAll(a => a.attrGrade == 2);
            for (int i = 1; i < quality; i++)
            {
                equip.attrInfos.Add(new Equip.EquipAttr { attrGrade = 2, attrData = new Attribute.Attr { attrId = random.Next(1, 5), attrValue = random.Next(1, level * quality + 1) } });
            }
            Rescore(equip);
            Changed(equip, spent, 5010, null);
        }

        // 5011: slots are punched in order; the first costs the coins of its punchCost entry
        // (pos_hammers_coins), the others that many hammers.
        void Punch(EquipOpr.HPEquipPunch req)
        {
            Equip.EquipInfo equip = Piece(5011, req.equipId);
            if (equip == null) return;
            Equip.GemInfo slot = equip.gemInfos.Find(g => g.pos == req.punchPos);
            string cost = Array.Find(Data.Str(Data.Row("equip", "id", equip.equipId), "punchCost").Split(','), c => c.Split('_')[0] == req.punchPos.ToString());
            if (slot == null || cost == null)
            {
                Error(5011, error.PARAMS_INVALID);
                return;
            }
            if (slot.gemItemId >= 0)
            {
                Error(5011, error.EQUIP_PUNCH_POS_PUNCHED);
                return;
            }
            if (equip.gemInfos.Exists(g => g.pos < slot.pos && g.gemItemId < 0))
            {
                Error(5011, error.EQUIP_PUNCH_PRE_POS_LIMIT);
                return;
            }
            string[] p = cost.Split('_');
            HPPlayerConsume spent = new HPPlayerConsume();
            if (slot.pos == 1)
            {
                if (!Pay(5011, spent, Const.changeType.CHANGE_COIN, int.Parse(p[2]), error.COINS_NOT_ENOUGH)) return;
            }
            else
            {
                if (!HasItem(Data.Hammer + slot.pos, int.Parse(p[1])))
                {
                    Error(5011, error.ITEM_NOT_ENOUGH);
                    return;
                }
                SpendItem(account, spent, Data.Hammer + slot.pos, int.Parse(p[1]));
            }
            slot.gemItemId = 0;
            Changed(equip, spent, 5012, new EquipOpr.HPEquipPunchRet());
        }

        // 5013: a gem of the bag goes into a punched, empty slot.
        void StoneDress(EquipOpr.HPEquipStoneDress req)
        {
            Equip.EquipInfo equip = Piece(5013, req.equipId);
            if (equip == null) return;
            Equip.GemInfo slot = equip.gemInfos.Find(g => g.pos == req.punchPos);
            if (slot == null || slot.gemItemId != 0)
            {
                Error(5013, slot == null || slot.gemItemId < 0 ? error.EQUIP_PUNCH_POS_NOT_PUNCHED : error.EQUIP_STONE_DRESSED);
                return;
            }
            if (Data.Int(Data.Row("item", "id", req.stoneId), "type") != (int)Const.toolType.GEM || !HasItem(req.stoneId, 1))
            {
                Error(5013, error.ITEM_NOT_FOUND);
                return;
            }
            HPPlayerConsume spent = new HPPlayerConsume();
            SpendItem(account, spent, req.stoneId, 1);
            slot.gemItemId = req.stoneId;
            Changed(equip, spent, 5014, null);
        }

        // 5023: the gem of slot pos, or with pos 0 every gem, goes back to the bag (push 104).
        void StoneUndress(EquipOpr.HPEquipStoneUndress req)
        {
            Equip.EquipInfo equip = Piece(5023, req.equipId);
            if (equip == null) return;
            List<Equip.GemInfo> slots = equip.gemInfos.FindAll(g => g.gemItemId > 0 && (req.pos == 0 || g.pos == req.pos));
            if (slots.Count == 0)
            {
                Error(5023, error.PARAMS_INVALID);
                return;
            }
            Item.HPItemInfoSync items = new Item.HPItemInfoSync();
            foreach (Equip.GemInfo slot in slots)
            {
                Item.ItemInfo gem = AddItem(account, slot.gemItemId, 1);
                if (!items.itemInfos.Contains(gem)) items.itemInfos.Add(gem);
                slot.gemItemId = 0;
            }
            Send(104, items);
            Changed(equip, new HPPlayerConsume(), 5024, null);
        }

        // The forge offers a piece that the main role's profession may wear, of its level or
        // below; the offer stays until it is forged or refreshed. Free refreshes come back each day.
        void NewOffer(Account acc)
        {
            RoleInfo main = acc.MainRole;
            List<Dictionary<string, string>> rows = Data.Table("equip").FindAll(r => Data.Int(r, "level") <= main.level
                && (Data.Str(r, "profession") == "0" || Array.IndexOf(Data.Str(r, "profession").Split('_'), main.prof.ToString()) >= 0));
            // A new piece is made as AddEquip makes it, but stays out of the bag until forged.
            acc.ForgeOffer = AddEquip(acc, Data.Int(rows[random.Next(rows.Count)], "id"));
            acc.Equips.Remove(acc.ForgeOffer);
        }

        // 5015 (reply 5016) and, after a refresh, 5018: the offer and the free refreshes left.
        void ForgeInfo(int reply)
        {
            Account acc = account;
            NewDay(acc);
            if (acc.ForgeOffer == null) NewOffer(acc);
            Send(reply, new EquipOpr.HPEquipSmeltInfoRet { equipInfo = acc.ForgeOffer, freeRefreshTimes = acc.FreeRefreshes });
        }

        // 5017: another offer, free or for RefreshGold diamonds.
        void ForgeRefresh()
        {
            Account acc = account;
            NewDay(acc);
            HPPlayerConsume spent = new HPPlayerConsume();
            if (acc.FreeRefreshes > 0) acc.FreeRefreshes--;
            else if (!Pay(5017, spent, Const.changeType.CHANGE_GOLD, Data.RefreshGold, error.GOLD_NOT_ENOUGH)) return;
            if (spent.consumeItems.Count > 0) Send(110, spent);
            NewOffer(acc);
            ForgeInfo(5018);
        }

        static void NewDay(Account acc)
        {
            if (acc.RefreshDay == DateTime.Today) return;
            acc.RefreshDay = DateTime.Today;
            acc.FreeRefreshes = Data.FreeRefreshes;
        }

        // 5021: the offer joins the bag for its forgeSmeltNeed smelting points (5000 for a godly
        // one, as the forge shows); a new offer follows.
        void Forge()
        {
            Account acc = account;
            if (acc.ForgeOffer == null)
            {
                Error(5021, error.EQUIP_NOT_FOUND);
                return;
            }
            int need = acc.ForgeOffer.godlyAttrId > 0 || acc.ForgeOffer.godlyAttrId2 > 0 ? 5000 : Data.Int(Data.Row("equip", "id", acc.ForgeOffer.equipId), "forgeSmeltNeed");
            HPPlayerConsume spent = new HPPlayerConsume();
            if (!Pay(5021, spent, Const.changeType.CHANGE_SMELT_VALUE, need, error.EQUIP_CREATE_SMELT_VALUE_NOT_ENOUGH)) return;
            Send(110, spent);
            acc.Equips.Add(acc.ForgeOffer);
            Send(109, PieceReward(acc.ForgeOffer));
            NewOffer(acc);
            Send(5022, null);
        }

        // The push 109 that tells of a piece given.
        static HPPlayerReward PieceReward(Equip.EquipInfo equip)
        {
            HPPlayerReward reward = new HPPlayerReward();
            reward.equipInfos.Add(equip);
            reward.rewards.Add(new RewardItem { itemType = (int)Const.itemType.EQUIP * 10000, itemId = equip.equipId, itemCount = 1 });
            return reward;
        }

        // 5019: the chosen bag pieces are smelted.
        void SmeltIds(List<long> ids)
        {
            List<Equip.EquipInfo> bag = BagEquips(account);
            List<Equip.EquipInfo> pieces = bag.FindAll(e => ids.Contains(e.id));
            if (ids.Count == 0 || pieces.Count != ids.Count)
            {
                Error(5019, error.EQUIP_NOT_FOUND);
                return;
            }
            Smelt(5019, pieces);
        }

        // 5033: the bag's pieces of the qualities whose bit (1 << quality) is set are smelted.
        void BatchSmelt(int qualities)
        {
            Smelt(5033, BagEquips(account).FindAll(e => e.godlyAttrId <= 0 && e.godlyAttrId2 <= 0
                && (qualities & (1 << Data.Int(Data.Row("equip", "id", e.equipId), "quality"))) != 0));
        }

        // Smelting removes the pieces (push 110) for the smeltGain of each in smelting points
        // (push 109); a godly piece is not smelted.
        void Smelt(int opcode, List<Equip.EquipInfo> pieces)
        {
            Account acc = account;
            if (pieces.Count == 0)
            {
                Error(opcode, error.EQUIP_NOT_FOUND);
                return;
            }
            if (pieces.Exists(e => e.godlyAttrId > 0 || e.godlyAttrId2 > 0))
            {
                Error(opcode, error.EQUIP_GODLY_SMELT_NOT_ALLOW);
                return;
            }
            HPPlayerConsume spent = new HPPlayerConsume();
            int gain = 0;
            foreach (Equip.EquipInfo e in pieces)
            {
                acc.Equips.Remove(e);
                gain += Data.Int(Data.Row("equip", "id", e.equipId), "smeltGain");
                spent.consumeItems.Add(new ConsumeItem { type = (int)Const.changeType.CHANGE_EQUIP, id = e.id, itemId = e.equipId, count = 1 });
            }
            Send(110, spent);
            Send(109, GiveAll(acc, (int)Const.itemType.PLAYER_ATTR * 10000 + "_" + (int)Const.playerAttr.SMELT_VALUE + "_" + gain));
            Send(opcode + 1, null);
        }

        // 5029: a godlyEquip row for the main role's level gives its pieces, each with the second
        // godly attribute of its part at star 1, for its reputation and smelting points.
        void SpecialCreate(int cfgId)
        {
            Account acc = account;
            Dictionary<string, string> row = Data.Row("godlyEquip", "id", cfgId);
            if (row == null)
            {
                Error(5029, error.CONFIG_NOT_FOUND);
                return;
            }
            if (acc.MainRole.level < Data.Int(row, "minLevel") || acc.MainRole.level > Data.Int(row, "maxLevel"))
            {
                Error(5029, error.LEVEL_NOT_LIMIT);
                return;
            }
            if (acc.Player.smeltValue < Data.Int(row, "needSmelt"))
            {
                Error(5029, error.EQUIP_CREATE_SMELT_VALUE_NOT_ENOUGH);
                return;
            }
            HPPlayerConsume spent = new HPPlayerConsume();
            if (!Pay(5029, spent, Const.changeType.CHANGE_REPUTATION_VALUE, Data.Int(row, "needReputation"), error.REPUTATION_NOT_ENOUGH)) return;
            Pay(5029, spent, Const.changeType.CHANGE_SMELT_VALUE, Data.Int(row, "needSmelt"), error.EQUIP_CREATE_SMELT_VALUE_NOT_ENOUGH);
            Send(110, spent);
            int part = Data.Int(Data.Row("equip", "id", Data.Int(row, "equipId")), "part");
            for (int i = 0; i < Data.Int(row, "count"); i++)
            {
                Equip.EquipInfo equip = AddEquip(acc, Data.Int(row, "equipId"));
                equip.godlyAttrId2 = FormulaUtil.GetGodlyAttrIdByPart(part, 2);
                equip.starLevel2 = 1;
                Send(109, PieceReward(equip));
            }
            Send(5030, null);
        }

        // 8011: the fighting mercenary of the player with that id (the role whose gear the player
        // sets, on the mercenary screen) and the pieces it wears; an arena robot (its monster id)
        // as its monster row, with no gear.
        void SeeOther(int playerId)
        {
            Account other = null;
            foreach (Account a in server.Accounts.Values)
            {
                if (a.Player != null && a.Player.playerId == playerId) other = a;
            }
            Dictionary<string, string> robot = Data.Row("monster", "id", playerId);
            if (other == null && Data.Int(robot, "monsterType") != (int)Const.monsterType.ROBOT)
            {
                Error(8011, error.PLAYER_NOT_FOUND);
                return;
            }
            RoleInfo role = other != null ? FightingMercenary(other) : new RoleInfo { itemId = playerId, name = Data.Str(robot, "name"), level = Data.Int(robot, "level"), prof = Data.Int(robot, "prof") };
            Snapshot.HPSeeOtherPlayerInfoRet ret = new Snapshot.HPSeeOtherPlayerInfoRet { roleInfo = role };
            if (other != null) ret.equipInfos.AddRange(other.Equips.FindAll(e => role.equips.Exists(w => w.equipId == e.id)));
            Send(8012, ret);
        }
    }
}
