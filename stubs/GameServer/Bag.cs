// Stand-in for the game's servers: the bag's answers (items used, opened, upgraded, synthesized,
// exchanged and recycled; equipment sold; the bag extended). What is spent comes as push 110, what
// is given as push 109, items whose experience changed as push 104, then the reply.
using System;
using System.Collections.Generic;
using Player;
using Reward;
using Status;

namespace GameServer
{
    sealed partial class Game
    {
        // One extension of the equipment bag: the slots and the diamonds that BagUIContent names.
        const int ExtendSlots = 10, ExtendGold = 100;

        partial void BagRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 3001: handled = true; if (Ready(opcode, true)) UseItem(Read<ItemOpr.HPItemUse>(body)); break;
                case 5025: handled = true; if (Ready(opcode, true)) SellEquips(Read<EquipOpr.HPEquipSell>(body)); break;
                case 5027: handled = true; if (Ready(opcode, true)) ExtendBag(); break;
                case 80601: handled = true; if (Ready(opcode, true)) RecycleWord(Read<Adventure.HPGongceWordCycle>(body)); break;
            }
        }

        // 3001: what a use does follows the item's type (Const.toolType): a gem gains experience
        // and at its maximum becomes its levelUpItem; a soul book or rune makes its levelUpItem
        // from levelUpCost (coins for the lowest tier, diamonds above); the special word hands in
        // a set of words for the reward of the tier that the days of collecting reach (two days a
        // tier, the last from day 20 on, as ExchangeWordPanel shows); boss and elite books add
        // fights; an exp card gives the exp of its maxConsumption as a battle does; the others are
        // used up and give their containItem (a fragment one for each ten).
        void UseItem(ItemOpr.HPItemUse req)
        {
            Account acc = account;
            Item.ItemInfo item = acc.Items.Find(i => i.itemId == req.itemId && i.count > 0);
            Dictionary<string, string> row = Data.Row("item", "id", req.itemId);
            if (item == null || row == null)
            {
                Error(3001, error.ITEM_NOT_FOUND);
                return;
            }
            if (req.itemCount <= 0 || item.count < req.itemCount)
            {
                Error(3001, error.ITEM_NOT_ENOUGH);
                return;
            }
            HPPlayerConsume spent = new HPPlayerConsume();
            HPPlayerReward reward = new HPPlayerReward();
            Item.HPItemInfoSync changed = new Item.HPItemInfoSync();
            int target = req.itemId, type = Data.Int(row, "type");
            switch ((Const.toolType)type)
            {
                case Const.toolType.GEM:
                    string[] cost = Data.Str(row, "levelUpCost").Split('_');
                    string[] exp = Data.Str(row, "maxConsumption").Split(',');
                    int up = Data.Int(row, "levelUpItem");
                    if (up <= 0 || cost.Length < 3 || exp.Length < 2)
                    {
                        Error(3001, error.ITEM_LEVEL_UP_TARGET_EMPTY);
                        return;
                    }
                    int costId = int.Parse(cost[1]), costCount = int.Parse(cost[2]);
                    if (!HasItem(costId, costCount))
                    {
                        Error(3001, error.ITEM_NOT_ENOUGH);
                        return;
                    }
                    if (!Pay(3001, spent, Const.changeType.CHANGE_COIN, int.Parse(cost[0]), error.COINS_NOT_ENOUGH)) return;
                    SpendItem(acc, spent, costId, costCount);
                    item.exp += int.Parse(exp[1]);
                    target = 0;
                    if (item.exp >= int.Parse(exp[0]))
                    {
                        item.exp = 0;
                        SpendItem(acc, spent, req.itemId, 1);
                        reward = GiveAll(acc, (int)Const.itemType.TOOL * 10000 + "_" + up + "_1");
                        target = up;
                    }
                    changed.itemInfos.Add(item);
                    break;
                case Const.toolType.SOUL_STONE:
                case Const.toolType.RUNE:
                    string[] price = Data.Str(row, "levelUpCost").Split('_');
                    target = Data.Int(row, "levelUpItem");
                    if (target <= 0 || price.Length < 3 || req.itemCount != int.Parse(price[2]))
                    {
                        Error(3001, error.ITEM_LEVEL_UP_TARGET_EMPTY);
                        return;
                    }
                    Const.changeType currency = Data.Table("item").Exists(r => Data.Int(r, "levelUpItem") == req.itemId) ? Const.changeType.CHANGE_GOLD : Const.changeType.CHANGE_COIN;
                    if (!Pay(3001, spent, currency, int.Parse(price[0]), currency == Const.changeType.CHANGE_GOLD ? error.GOLD_NOT_ENOUGH : error.COINS_NOT_ENOUGH)) return;
                    SpendItem(acc, spent, req.itemId, req.itemCount);
                    reward = GiveAll(acc, (int)Const.itemType.TOOL * 10000 + "_" + target + "_1");
                    break;
                case Const.toolType.WORDS_EXCHANGE_SPECIAL:
                    List<Dictionary<string, string>> words = Data.Table("item").FindAll(r => Data.Int(r, "type") == (int)Const.toolType.WORDS_EXCHANGE_NORMAL || Data.Int(r, "type") == (int)Const.toolType.WORDS_EXCHANGE_SPECIAL);
                    if (words.Exists(r => !HasItem(Data.Int(r, "id"), 1)))
                    {
                        Error(3001, error.ITEM_NOT_ENOUGH);
                        return;
                    }
                    foreach (Dictionary<string, string> word in words) SpendItem(acc, spent, Data.Int(word, "id"), 1);
                    reward = GiveAll(acc, Data.Str(Data.Row("reward", "id", Data.WordExchangeReward + (acc.Player.wordExchangeColTime > 19 ? 11 : (acc.Player.wordExchangeColTime + 1) / 2)), "rewardItems"));
                    break;
                case Const.toolType.EXP_SPEED_CARD:
                    SpendItem(acc, spent, req.itemId, req.itemCount);
                    Earn(acc, req.itemCount * Data.AddExp(req.itemId), 0);
                    break;
                case Const.toolType.BOSS_CHALLENGE_TIMES:
                case Const.toolType.ELITE_MAP_BOOK:
                    SpendItem(acc, spent, req.itemId, req.itemCount);
                    if (type == (int)Const.toolType.BOSS_CHALLENGE_TIMES) acc.State.bossFightTimes += req.itemCount;
                    else acc.State.eliteFightTimes += req.itemCount;
                    break;
                default:
                    bool fragment = type == (int)Const.toolType.FRAGMENT;
                    int times = fragment ? req.itemCount / 10 : req.itemCount;
                    if (times <= 0)
                    {
                        Error(3001, error.ITEM_NOT_ENOUGH);
                        return;
                    }
                    SpendItem(acc, spent, req.itemId, fragment ? times * 10 : times);
                    if (Data.Int(row, "containItem") > 0) reward = GiveAll(acc, (int)Const.itemType.TOOL * 10000 + "_" + Data.Int(row, "containItem") + "_" + times);
                    break;
            }
            Send(110, spent);
            if (changed.itemInfos.Count > 0) Send(104, changed);
            if (reward.rewards.Count > 0) Send(109, reward);
            if (type == (int)Const.toolType.BOSS_CHALLENGE_TIMES || type == (int)Const.toolType.ELITE_MAP_BOOK) Send(107, acc.State);
            Send(3002, new ItemOpr.HPItemUseRet { targetItemId = target });
        }

        // The equipment in the bag: the pieces no role wears.
        static List<Equip.EquipInfo> BagEquips(Account acc)
        {
            return acc.Equips.FindAll(e => !acc.Roles.Exists(r => r.equips.Exists(w => w.equipId == e.id)));
        }

        // 5025: sells the bag's piece equipId, or with none every piece of the quality in the bag;
        // a godly piece stays.
        void SellEquips(EquipOpr.HPEquipSell req)
        {
            Account acc = account;
            List<Equip.EquipInfo> sold = BagEquips(acc).FindAll(e => req.equipId > 0 ? e.id == req.equipId
                : Data.Int(Data.Row("equip", "id", e.equipId), "quality") == req.quality && e.godlyAttrId <= 0 && e.godlyAttrId2 <= 0);
            if (sold.Count == 0)
            {
                Error(5025, error.EQUIP_NOT_FOUND);
                return;
            }
            if (sold.Exists(e => e.godlyAttrId > 0 || e.godlyAttrId2 > 0))
            {
                Error(5025, error.EQUIP_GODLY_SELL_LIMIT);
                return;
            }
            HPPlayerConsume spent = new HPPlayerConsume();
            foreach (Equip.EquipInfo e in sold)
            {
                acc.Equips.Remove(e);
                spent.consumeItems.Add(new ConsumeItem { type = (int)Const.changeType.CHANGE_EQUIP, id = e.id, itemId = e.equipId, count = 1 });
            }
            Send(110, spent);
            Send(5026, new EquipOpr.HPEquipSellRet());
        }

        // 5027: ten more slots for a hundred diamonds; 5028 has no body.
        void ExtendBag()
        {
            PlayerInfo p = account.Player;
            if (p.gold < ExtendGold)
            {
                Error(5027, error.GOLD_NOT_ENOUGH);
                return;
            }
            p.gold -= ExtendGold;
            p.equipBagSize += ExtendSlots;
            p.extendsNum++;
            Send(102, p);
            Send(5028, null);
        }

        // 80601: a special word goes back for its price in coins; 80602 has no handler in the
        // client, so the pushes are the answer.
        void RecycleWord(Adventure.HPGongceWordCycle req)
        {
            Account acc = account;
            Dictionary<string, string> row = Data.Row("item", "id", req.itemId);
            if (Data.Int(row, "type") != (int)Const.toolType.WORDS_EXCHANGE_SPECIAL)
            {
                Error(80601, error.PARAMS_INVALID);
                return;
            }
            if (!HasItem(req.itemId, 1))
            {
                Error(80601, error.ITEM_NOT_FOUND);
                return;
            }
            HPPlayerConsume spent = new HPPlayerConsume();
            SpendItem(acc, spent, req.itemId, 1);
            Send(110, spent);
            Send(109, GiveAll(acc, (int)Const.itemType.PLAYER_ATTR * 10000 + "_" + (int)Const.playerAttr.COIN + "_" + Data.Int(row, "price")));
        }
    }

    static partial class Data
    {
        // The reward row of the word exchange's tier t (1-11) is WordExchangeReward + t.
        public const int WordExchangeReward = 1000;
    }
}
