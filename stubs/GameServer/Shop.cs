// Stand-in for the game's servers: the shop. Each account has a list of goods (as many as its VIP
// level's shopItemCount, taken in turn from Data.ShopGoods, the next ones after each refresh), the
// coin purchases and VIP gift packs it may still buy today, and today's refresh count. A purchase
// is paid (push 110) and given (push 109) before the reply.
using System;
using System.Collections.Generic;
using Reward;
using Shop;
using Status;

namespace GameServer
{
    sealed partial class Game
    {
        partial void ShopRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 10001: handled = true; if (Ready(opcode, true)) ShopInfo(Read<OPShopInfo>(body)); break;
                case 10003: handled = true; if (Ready(opcode, true)) ShopBuyCoin(Read<OPBuyCoin>(body)); break;
            }
        }

        // 10001: type 1 the list, 2 buy the entry itemId, 3 buy the whole list, 4 refresh for
        // ShopCommand.REFRESH_COST diamonds; 5 the VIP gift packs, 6 buy the pack itemId.
        void ShopInfo(OPShopInfo req)
        {
            Account acc = account;
            ShopNewDay(acc);
            if (acc.ShopItems == null) acc.ShopItems = ShopGoods(acc);
            switch (req.type)
            {
                case 1:
                    break;
                case 2:
                    ShopItemInfo item = acc.ShopItems.Find(i => i.id == req.itemId);
                    if (item == null)
                    {
                        Error(10001, error.DATA_NOT_FOUND);
                        return;
                    }
                    if (!ShopBuy(acc, 10001, new List<ShopItemInfo> { item })) return;
                    break;
                case 3:
                    if (acc.ShopItems.Count == 0)
                    {
                        Error(10001, error.DATA_NOT_FOUND);
                        return;
                    }
                    if (!ShopBuy(acc, 10001, new List<ShopItemInfo>(acc.ShopItems))) return;
                    break;
                case 4:
                    if (!Pay(10001, Const.changeType.CHANGE_GOLD, ShopCommand.REFRESH_COST[Math.Min(acc.ShopRefreshes, ShopCommand.REFRESH_COST.Length - 1)], error.GOLD_NOT_ENOUGH)) return;
                    acc.ShopRefreshes++;
                    acc.ShopRefreshTotal++;
                    acc.ShopItems = ShopGoods(acc);
                    break;
                case 5:
                case 6:
                    ShopVip(acc, req);
                    return;
                default:
                    Error(10001, error.PARAMS_INVALID);
                    return;
            }
            OPShopInfoRet ret = new OPShopInfoRet { type = req.type, refreshCount = acc.ShopRefreshes };
            ret.shopItems.AddRange(acc.ShopItems);
            Send(10002, ret);
        }

        // The VIP gift packs are open to the VIP levels that have more shop slots than level 0 (as
        // the login tells the client).
        static bool VipShopOpen(Account acc)
        {
            return Data.Int(Data.Row("vipPrivilege", "level", acc.Player.vipLevel), "shopItemCount") > Data.Int(Data.Row("vipPrivilege", "level", 0), "shopItemCount");
        }

        // The VIP gift packs; each pack's itemCount is the buys left today.
        void ShopVip(Account acc, OPShopInfo req)
        {
            if (!VipShopOpen(acc))
            {
                Error(10001, error.VIP_NOT_ENOUGH);
                return;
            }
            if (req.type == 6)
            {
                int id;
                object[] pack = int.TryParse(req.itemId, out id) ? Array.Find(Data.ShopVipPacks, p => (int)p[0] == id) : null;
                if (pack == null)
                {
                    Error(10001, error.DATA_NOT_FOUND);
                    return;
                }
                if (acc.Player.vipLevel < id)
                {
                    Error(10001, error.VIP_NOT_ENOUGH);
                    return;
                }
                int bought;
                acc.ShopVipBuys.TryGetValue(id, out bought);
                if (bought >= (int)pack[1])
                {
                    Error(10001, error.PARAMS_INVALID);
                    return;
                }
                if (!Pay(10001, Const.changeType.CHANGE_GOLD, (int)pack[2], error.GOLD_NOT_ENOUGH)) return;
                acc.ShopVipBuys[id] = bought + 1;
                Send(109, GiveAll(acc, (string)pack[4]));
            }
            OPShopInfoRet ret = new OPShopInfoRet { type = req.type, refreshCount = acc.ShopRefreshes };
            foreach (object[] p in Data.ShopVipPacks)
            {
                int bought;
                acc.ShopVipBuys.TryGetValue((int)p[0], out bought);
                ret.shopItems.Add(new ShopItemInfo { id = "vip#" + p[0] + "#" + p[4], itemId = (int)p[0], itemType = 50000, itemCount = (int)p[1] - bought, buyType = 2, buyPrice = (int)p[2], buyDiscont = (int)p[3] });
            }
            Send(10002, ret);
        }

        // 10003: type 1 tells the offer, 2 buys once, 3 buys all the purchases left today, which
        // the VIP level's buyCoinTimes allows.
        void ShopBuyCoin(OPBuyCoin req)
        {
            Account acc = account;
            ShopNewDay(acc);
            if (req.type < 1 || req.type > 3)
            {
                Error(10003, error.PARAMS_INVALID);
                return;
            }
            int left = Math.Max(0, Data.Int(Data.Row("vipPrivilege", "level", acc.Player.vipLevel), "buyCoinTimes") - acc.ShopCoinBuys);
            int times = req.type == 2 ? 1 : req.type == 3 ? left : 0;
            if (req.type != 1 && left == 0)
            {
                Error(10003, error.VIP_NOT_ENOUGH);
                return;
            }
            if (times > 0)
            {
                if (!Pay(10003, Const.changeType.CHANGE_GOLD, times * Data.ShopCoinPrice, error.GOLD_NOT_ENOUGH)) return;
                acc.ShopCoinBuys += times;
                Send(109, GiveAll(acc, "10000_" + (int)Const.playerAttr.COIN + "_" + times * Data.ShopCoinCount));
            }
            Send(10004, new OPBuyCoinRet { coin = Data.ShopCoinCount, canBuyNums = left - times, coinNums = times * Data.ShopCoinCount, coinPrice = Data.ShopCoinPrice });
        }

        // The counts of the day start anew on a new day.
        static void ShopNewDay(Account acc)
        {
            if (acc.ShopDay == DateTime.Today) return;
            acc.ShopDay = DateTime.Today;
            acc.ShopRefreshes = 0;
            acc.ShopCoinBuys = 0;
            acc.ShopVipBuys.Clear();
        }

        // The next shopItemCount goods of Data.ShopGoods, each a new entry id.
        List<ShopItemInfo> ShopGoods(Account acc)
        {
            int count = Data.Int(Data.Row("vipPrivilege", "level", acc.Player.vipLevel), "shopItemCount");
            List<ShopItemInfo> list = new List<ShopItemInfo>();
            for (int i = 0; i < count; i++)
            {
                int[] g = Data.ShopGoods[(acc.ShopRefreshTotal * count + i) % Data.ShopGoods.Length];
                list.Add(new ShopItemInfo { id = server.NextId().ToString(), itemType = g[0], itemId = g[1], itemCount = g[2], buyType = g[3], buyPrice = g[4], buyDiscont = g[5] });
            }
            return list;
        }

        // Buys the goods if the account has the coins (buyType 1) and diamonds (else) for all of
        // them; they leave the list.
        bool ShopBuy(Account acc, int opcode, List<ShopItemInfo> goods)
        {
            int coin = 0, gold = 0;
            foreach (ShopItemInfo g in goods)
            {
                if (g.buyType == 1) coin += g.buyPrice;
                else gold += g.buyPrice;
            }
            if (!ShopPay(acc, opcode, coin, gold)) return false;
            HPPlayerReward reward = new HPPlayerReward();
            foreach (ShopItemInfo g in goods)
            {
                if (Give(acc, reward, g.itemType, g.itemId, g.itemCount)) reward.rewards.Add(new RewardItem { itemType = g.itemType, itemId = g.itemId, itemCount = g.itemCount });
                acc.ShopItems.Remove(g);
            }
            Send(109, reward);
            return true;
        }

        // Takes the coins and diamonds (push 110), or answers the error of the one that is short.
        bool ShopPay(Account acc, int opcode, int coin, int gold)
        {
            if (coin > acc.Player.coin || gold > acc.Player.gold)
            {
                Error(opcode, coin > acc.Player.coin ? error.COINS_NOT_ENOUGH : error.GOLD_NOT_ENOUGH);
                return false;
            }
            HPPlayerConsume consume = new HPPlayerConsume();
            Pay(opcode, consume, Const.changeType.CHANGE_COIN, coin, error.COINS_NOT_ENOUGH);
            Pay(opcode, consume, Const.changeType.CHANGE_GOLD, gold, error.GOLD_NOT_ENOUGH);
            Send(110, consume);
            return true;
        }
    }

    sealed partial class Account
    {
        public List<ShopItemInfo> ShopItems;
        public DateTime ShopDay;
        public int ShopRefreshes, ShopRefreshTotal, ShopCoinBuys;
        public readonly Dictionary<int, int> ShopVipBuys = new Dictionary<int, int>();
    }

    static partial class Data
    {
        // The shop's goods: item type, id, count, buyType (1 coins, 2 diamonds), price, discount.
        public static readonly int[][] ShopGoods =
        {
            new[] { 30000, 60001, 5, 1, 2500, 100 },
            new[] { 30000, 20101, 1, 1, 1000, 100 },
            new[] { 30000, 90003, 1, 2, 20, 50 },
            new[] { 40000, 40202, 1, 1, 3000, 80 },
            new[] { 30000, 92002, 2, 1, 2000, 100 },
            new[] { 30000, 60002, 1, 2, 30, 100 },
            new[] { 40000, 40302, 1, 1, 4000, 100 },
            new[] { 30000, 20201, 1, 1, 1000, 100 },
            new[] { 30000, 70002, 1, 2, 10, 10 },
            new[] { 40000, 40203, 1, 2, 80, 50 },
            new[] { 30000, 90004, 1, 2, 50, 100 },
            new[] { 30000, 20301, 1, 1, 1000, 100 },
        };

        // Coins per purchase and its price in diamonds.
        public const int ShopCoinCount = 5000, ShopCoinPrice = 10;

        // The VIP gift packs: id (6 on, as the shop's views count them; the VIP level that may buy
        // it, as they name it), buys a day, price in diamonds, discount, contents (type_id_count,...).
        public static readonly object[][] ShopVipPacks =
        {
            new object[] { 6, 1, 60, 30, "10000_1002_20000,30000_60001_10" },
            new object[] { 7, 1, 120, 50, "10000_1002_40000,30000_90004_2" },
            new object[] { 8, 1, 200, 80, "30000_60003_2,40000_40204_1" },
        };
    }
}
