// Stand-in for the game's servers: the game server's answers. Each request of one connection is
// read with the Game assembly's message classes and answered from the account's state; an unknown
// opcode is logged and gets no answer. The requests of each area are answered in a file of its own.
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using Player;
using Status;

namespace GameServer
{
    sealed partial class Game
    {
        readonly Server server;
        readonly Connection connection;

        public Game(Server server, Connection connection)
        {
            this.server = server;
            this.connection = connection;
        }

        Account account { get { return connection.Account; } }

        public void Handle(int opcode, byte[] body)
        {
            try
            {
                switch (opcode)
                {
                    case 1000: Login(Read<Login.HPLogin>(body)); break;
                    case 6002: if (Ready(opcode, false)) CreateRole(Read<HPRoleCreate>(body)); break;
                    case 205: if (Ready(opcode, true)) FetchGift(Read<Reward.HPFetchGift>(body)); break;
                    case 16003: if (Ready(opcode, true)) ShopList(); break;
                    case 81601: if (Ready(opcode, true)) LoginRewardInfo(); break;
                    case 80001: if (Ready(opcode, true)) ActivityList(); break;
                    default:
                        bool handled = false;
                        BagRequests(opcode, body, ref handled);
                        EquipmentRequests(opcode, body, ref handled);
                        MailRequests(opcode, body, ref handled);
                        ChatRequests(opcode, body, ref handled);
                        AllianceRequests(opcode, body, ref handled);
                        ActivitiesRequests(opcode, body, ref handled);
                        ShopRequests(opcode, body, ref handled);
                        MercenariesRequests(opcode, body, ref handled);
                        BattleRequests(opcode, body, ref handled);
                        ArenaRequests(opcode, body, ref handled);
                        CampWarRequests(opcode, body, ref handled);
                        SystemRequests(opcode, body, ref handled);
                        if (!handled) Console.WriteLine("GameServer: unknown opcode " + opcode);
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("GameServer: opcode " + opcode + ": " + e.Message);
                Error(opcode, error.PARAMS_INVALID);
            }
        }

        // Each area's requests (Bag.cs, Mail.cs, ...): a method sets handled for the opcodes it
        // answers.
        partial void BagRequests(int opcode, byte[] body, ref bool handled);
        partial void EquipmentRequests(int opcode, byte[] body, ref bool handled);
        partial void MailRequests(int opcode, byte[] body, ref bool handled);
        partial void ChatRequests(int opcode, byte[] body, ref bool handled);
        partial void AllianceRequests(int opcode, byte[] body, ref bool handled);
        partial void ActivitiesRequests(int opcode, byte[] body, ref bool handled);
        partial void ShopRequests(int opcode, byte[] body, ref bool handled);
        partial void MercenariesRequests(int opcode, byte[] body, ref bool handled);
        partial void BattleRequests(int opcode, byte[] body, ref bool handled);
        partial void ArenaRequests(int opcode, byte[] body, ref bool handled);
        partial void CampWarRequests(int opcode, byte[] body, ref bool handled);
        partial void SystemRequests(int opcode, byte[] body, ref bool handled);

        // Called four times a second for a signed-in connection: each area pushes what is due.
        public void Tick()
        {
            BattleTick();
            AllianceTick();
            CampWarTick();
        }

        partial void BattleTick();
        partial void AllianceTick();
        partial void CampWarTick();

        // A request needs a login first, and most need a role too.
        bool Ready(int opcode, bool needsRole)
        {
            if (account != null && (!needsRole || account.Player != null)) return true;
            Error(opcode, error.PLAYER_NOT_FOUND);
            return false;
        }

        static T Read<T>(byte[] body)
        {
            return Serializer.Deserialize<T>(new MemoryStream(body));
        }

        void Send(int opcode, object proto)
        {
            connection.Send(opcode, proto);
        }

        void Error(int opcode, error code)
        {
            Send(4, new HPErrorCode { hpCode = opcode, errCode = (int)code, errMsg = code.ToString() });
        }

        // 1000: a second login of the account sends push 100 to the first connection. The VIP
        // shop is open when the VIP level has more shop slots than level 0.
        void Login(Login.HPLogin req)
        {
            if (string.IsNullOrEmpty(req.puid))
            {
                Error(1000, error.PARAMS_INVALID);
                return;
            }
            Account acc = server.GetAccount(req.puid);
            if (acc.Connection != null && acc.Connection != connection)
            {
                acc.Connection.Send(100, new HPPlayerKickout { reason = (int)Const.kickReason.DUPLICATE_LOGIN });
                // The kicked client logs out and closes its own socket.
                acc.Connection.Account = null;
            }
            acc.Connection = connection;
            connection.Account = acc;
            int area;
            if (int.TryParse(req.areaid, out area)) acc.LastArea = area;
            if (acc.Player != null) acc.LoginDays.Add(DateTime.Today);
            RoleInfo main = acc.MainRole;
            Send(1001, new Login.HPLoginRet
            {
                roleItemId = main != null ? main.itemId : 0,
                timeStamp = DateUtil.NowSec,
                vipShopOpen = acc.Player != null && VipShopOpen(acc) ? 1 : 0
            });
            if (main != null) SendAll(acc);
        }

        // 6002: one main role per account, its name unused by any account.
        void CreateRole(HPRoleCreate req)
        {
            Account acc = account;
            Dictionary<string, string> role = Data.Row("role", "id", req.roleItemId);
            int status = 0;
            if (acc.MainRole != null) status = (int)error.MAIN_ROLE_EXIST;
            else if (string.IsNullOrEmpty(req.roleName) || req.roleName.Trim().Length == 0) status = (int)error.PARAMS_INVALID;
            else if (NameTaken(req.roleName)) status = (int)error.ROLE_NAME_EXIST;
            else if (role == null) status = (int)error.CREATE_ROLE_FAILED;
            if (status != 0)
            {
                Send(6003, new HPRoleCreateRet { status = status });
                return;
            }
            acc.Created = DateTime.Now;
            acc.LoginDays.Add(DateTime.Today);
            acc.Player = new PlayerInfo
            {
                playerId = server.NextId(),
                name = req.roleName,
                gold = Data.KitGold,
                coin = Data.KitCoin,
                curMapId = FirstMap(),
                equipBagSize = Data.KitEquipBagSize,
                signature = string.Empty
            };
            acc.Player.passMapId = acc.Player.curMapId - 1;
            acc.State = new HPPlayerStateSync { musicOn = 1, soundOn = 1 };
            AddRole(acc, role, (int)Const.roleType.MAIN_ROLE, req.roleName);
            GiveMercenaries(acc);
            foreach (int[] item in Data.KitItems)
            {
                if (Data.Row("item", "id", item[0]) != null) AddItem(acc, item[0], item[1]);
            }
            foreach (int equip in Data.KitEquips)
            {
                string prof = Data.Str(Data.Row("equip", "id", equip), "profession");
                if (prof == "0" || Array.IndexOf(prof.Split('_'), acc.MainRole.prof.ToString()) >= 0) AddEquip(acc, equip);
            }
            acc.Titles.AddRange(Data.KitTitles);
            StarterMails(acc);
            Send(6003, new HPRoleCreateRet { status = 0 });
            SendAll(acc);
            // A system message (chat type 3, the marquee) tells everyone online of the new hero.
            server.Broadcast(101, new Chat.HPPushChat { chatMsg = { new Chat.HPChatMsg { type = 3, name = req.roleName, chatMsg = req.roleName + " has joined the game." } } });
        }

        bool NameTaken(string name)
        {
            foreach (Account a in server.Accounts.Values)
            {
                foreach (RoleInfo r in a.Roles)
                {
                    if (r.name == name) return true;
                }
            }
            return false;
        }

        static int FirstMap()
        {
            int first = 0;
            foreach (Dictionary<string, string> row in Data.Table("map"))
            {
                int id = Data.Int(row, "id");
                if (first == 0 || id < first) first = id;
            }
            return first;
        }

        RoleInfo AddRole(Account acc, Dictionary<string, string> row, int type, string name)
        {
            RoleInfo role = new RoleInfo
            {
                roleId = server.NextId(),
                itemId = Data.Int(row, "id"),
                name = name,
                type = type,
                prof = Data.Int(row, "prof"),
                level = Math.Max(1, Data.Int(row, "level")),
                status = (int)Const.roleStatus.FIGHTING
            };
            acc.Roles.Add(role);
            SetAttributes(role);
            foreach (string id in Data.Str(row, "skills").Split(','))
            {
                int skill;
                if (int.TryParse(id, out skill) && Data.Row("skill", "id", skill) != null)
                {
                    acc.Skills.Add(new Skill.SkillInfo { id = server.NextId(), itemId = skill, roleId = role.roleId, skillLevel = 1 });
                }
            }
            return role;
        }

        Item.ItemInfo AddItem(Account acc, int itemId, int count)
        {
            Item.ItemInfo item = acc.Items.Find(i => i.itemId == itemId);
            if (item == null)
            {
                item = new Item.ItemInfo { id = server.NextId(), itemId = itemId };
                acc.Items.Add(item);
            }
            item.count += count;
            return item;
        }

        // A new piece has the main attributes of its equipAttr (attrId_value, ...); its score is
        // their sum. Its four gem slots are not punched (-1).
        Equip.EquipInfo AddEquip(Account acc, int equipId)
        {
            Equip.EquipInfo equip = new Equip.EquipInfo { id = server.NextId(), equipId = equipId };
            for (int pos = 1; pos <= 4; pos++) equip.gemInfos.Add(new Equip.GemInfo { pos = pos, gemItemId = -1 });
            foreach (string each in Data.Str(Data.Row("equip", "id", equipId), "equipAttr").Split(','))
            {
                string[] p = each.Split('_');
                int id, value;
                if (p.Length != 2 || !int.TryParse(p[0], out id) || !int.TryParse(p[1], out value)) continue;
                equip.attrInfos.Add(new Equip.EquipAttr { attrGrade = 1, attrData = new Attribute.Attr { attrId = id, attrValue = value } });
                equip.score += value;
            }
            acc.Equips.Add(equip);
            return equip;
        }

        // The login sync: 102, 105, 103 (after the equipment, so that the client marks the worn
        // pieces), 104, 106, 120 (a role each), 121, 123, 124, 107, 108, then the registration day
        // (80902: 1 on the day the role was made), the missions (12002) and the mails (13002).
        void SendAll(Account acc)
        {
            // The days of collecting words for the word exchange are the days logged in.
            acc.Player.wordExchangeColTime = acc.LoginDays.Count;
            BattleNewDay(acc);
            SetFights(acc);
            Send(102, acc.Player);
            Equip.HPEquipInfoSync equips = new Equip.HPEquipInfoSync();
            equips.equipInfos.AddRange(acc.Equips);
            Send(105, equips);
            HPRoleInfoSync roles = new HPRoleInfoSync();
            roles.roleInfos.AddRange(acc.Roles);
            Send(103, roles);
            Item.HPItemInfoSync items = new Item.HPItemInfoSync();
            items.itemInfos.AddRange(acc.Items);
            Send(104, items);
            Skill.HPSkillInfoSync skills = new Skill.HPSkillInfoSync { specialtyLevel = SpecialtyLevel(acc) };
            skills.skillInfos.AddRange(acc.Skills);
            Send(106, skills);
            foreach (RoleInfo role in acc.Roles) Send(120, SkillBags(acc, role));
            PlayerTitle.HPTitleSync titles = new PlayerTitle.HPTitleSync { selectedTitle = acc.SelectedTitle };
            titles.titleIds.AddRange(acc.Titles);
            Send(121, titles);
            Send(123, Rings(acc));
            Send(124, EliteMaps(acc));
            Send(107, acc.State);
            Send(108, null);
            Send(80902, new Activity.HPRegisterCycleRet { registerSpaceDays = (DateTime.Today - acc.Created.Date).Days + 1 });
            Send(12002, Missions(acc));
            Send(13002, Mails(acc));
            AllianceSync(acc);
        }

        // The three skill bags of a role hold its skills that its level allows, until the player
        // changes them (Mercenaries.cs); each has as many places as the role has open slots, the
        // empty ones 0.
        static Skill.HPSkillInfo SkillBags(Account acc, RoleInfo role)
        {
            Skill.HPSkillInfo bags;
            if (!acc.Bags.TryGetValue(role.roleId, out bags))
            {
                bags = new Skill.HPSkillInfo { roleId = role.roleId };
                foreach (Skill.SkillInfo skill in acc.Skills)
                {
                    if (skill.roleId != role.roleId || Data.Int(Data.Row("skill", "id", skill.itemId), "levelLimit") > role.level) continue;
                    bags.skillId1.Add(skill.id);
                    bags.skillId2.Add(skill.id);
                    bags.skillId3.Add(skill.id);
                }
            }
            int slots = Slots(role);
            foreach (List<int> bag in new[] { bags.skillId1, bags.skillId2, bags.skillId3 })
            {
                if (bag.Count > slots) bag.RemoveRange(slots, bag.Count - slots);
                while (bag.Count < slots) bag.Add(0);
            }
            return bags;
        }

        // 205: the newbie gift is the reward row of the gift id; push 109 with what it gave, then
        // 102 with the gift marked fetched.
        void FetchGift(Reward.HPFetchGift req)
        {
            Account acc = account;
            Dictionary<string, string> row = Data.Row("reward", "id", req.giftId);
            if (acc.Player.fetchGift == 1)
            {
                Error(205, error.PARAMS_INVALID);
                return;
            }
            if (row == null)
            {
                Error(205, error.CONFIG_NOT_FOUND);
                return;
            }
            Reward.HPPlayerReward reward = GiveAll(acc, Data.Str(row, "rewardItems"));
            acc.Player.fetchGift = 1;
            Send(109, reward);
            Send(102, acc.Player);
        }

        // Gives each reward of a list "type_id_count,..." and returns the push 109 that tells of them.
        Reward.HPPlayerReward GiveAll(Account acc, string items)
        {
            Reward.HPPlayerReward reward = new Reward.HPPlayerReward();
            foreach (string each in items.Split(','))
            {
                string[] p = each.Split('_');
                int type, id, count;
                if (p.Length < 3 || !int.TryParse(p[0], out type) || !int.TryParse(p[1], out id) || !int.TryParse(p[2], out count)) continue;
                if (Give(acc, reward, type, id, count))
                {
                    reward.rewards.Add(new Reward.RewardItem { itemType = type, itemId = id, itemCount = count });
                }
            }
            return reward;
        }

        // Adds one reward (type / 10000 a Const.itemType) to the state and to the push.
        bool Give(Account acc, Reward.HPPlayerReward reward, int type, int id, int count)
        {
            PlayerInfo p = acc.Player;
            switch ((Const.itemType)(type / 10000))
            {
                case Const.itemType.PLAYER_ATTR:
                    switch ((Const.playerAttr)id)
                    {
                        case Const.playerAttr.GOLD: p.gold += count; return true;
                        case Const.playerAttr.COIN: p.coin += count; return true;
                        case Const.playerAttr.SMELT_VALUE: p.smeltValue += count; return true;
                        case Const.playerAttr.HONOR_VALUE: p.honorValue += count; return true;
                        case Const.playerAttr.REPUTATION_VALUE: p.reputationValue += count; return true;
                    }
                    break;
                case Const.itemType.TOOL:
                    if (Data.Row("item", "id", id) == null) break;
                    Item.ItemInfo item = AddItem(acc, id, count);
                    reward.itemInfos.RemoveAll(i => i.itemId == id);
                    reward.itemInfos.Add(item);
                    return true;
                case Const.itemType.EQUIP:
                    if (Data.Row("equip", "id", id) == null) break;
                    for (int i = 0; i < count; i++) reward.equipInfos.Add(AddEquip(acc, id));
                    return true;
                case Const.itemType.ROLE:
                    Dictionary<string, string> row = Data.Row("role", "id", id);
                    if (row == null) break;
                    for (int i = 0; i < count; i++) reward.roleInfos.Add(AddRole(acc, row, (int)Const.roleType.MERCENARY, Data.Str(row, "name")));
                    return true;
            }
            Console.WriteLine("GameServer: reward " + type + "_" + id + "_" + count + " not given");
            return false;
        }

        // Lowers a value of the player (coins, diamonds, smelting points, reputation, honor) and
        // notes it in the push; false with the error sent when there is too little. The diamonds
        // count as spent for the accumulated consumption.
        bool Pay(int opcode, Reward.HPPlayerConsume spent, Const.changeType type, int count, error lack)
        {
            PlayerInfo p = account.Player;
            int have = type == Const.changeType.CHANGE_GOLD ? p.gold : type == Const.changeType.CHANGE_COIN ? p.coin
                : type == Const.changeType.CHANGE_SMELT_VALUE ? p.smeltValue
                : type == Const.changeType.CHANGE_HONOR_VALUE ? p.honorValue : p.reputationValue;
            if (have < count)
            {
                Error(opcode, lack);
                return false;
            }
            if (type == Const.changeType.CHANGE_GOLD)
            {
                p.gold -= count;
                account.GoldSpent += count;
            }
            else if (type == Const.changeType.CHANGE_COIN) p.coin -= count;
            else if (type == Const.changeType.CHANGE_SMELT_VALUE) p.smeltValue -= count;
            else if (type == Const.changeType.CHANGE_HONOR_VALUE) p.honorValue -= count;
            else p.reputationValue -= count;
            if (count > 0) spent.consumeItems.Add(new Reward.ConsumeItem { type = (int)type, count = count });
            return true;
        }

        // Pays one value as above and tells it at once (push 110).
        bool Pay(int opcode, Const.changeType type, int count, error lack)
        {
            Reward.HPPlayerConsume spent = new Reward.HPPlayerConsume();
            if (!Pay(opcode, spent, type, count, lack)) return false;
            Send(110, spent);
            return true;
        }

        bool HasItem(int itemId, int count)
        {
            return account.Items.Exists(i => i.itemId == itemId && i.count >= count);
        }

        // Uses up items that the account holds (an item at 0 leaves the bag).
        static void SpendItem(Account acc, Reward.HPPlayerConsume spent, int itemId, int count)
        {
            Item.ItemInfo item = acc.Items.Find(i => i.itemId == itemId);
            item.count -= count;
            if (item.count == 0) acc.Items.Remove(item);
            spent.consumeItems.Add(new Reward.ConsumeItem { type = (int)Const.changeType.CHANGE_TOOLS, id = item.id, itemId = itemId, count = count });
        }

        // 16003: the recharge products; a diamond pack counts double until the first recharge.
        void ShopList()
        {
            Recharge.HPShopListSync list = new Recharge.HPShopListSync();
            foreach (object[] p in Data.Products)
            {
                list.shopItems.Add(new Recharge.ShopItem
                {
                    productId = (string)p[0],
                    productType = (int)p[1],
                    productPrice = (int)p[2],
                    gold = (int)p[3],
                    ratio = account.Player.recharge == 0 ? 2 : 1
                });
            }
            Send(16004, list);
        }

        // 81601: the days logged in and the day rewards taken in the 7 days after the role was made.
        void LoginRewardInfo()
        {
            Activity.HPAccLoginInfoRet ret = new Activity.HPAccLoginInfoRet
            {
                loginDays = account.LoginDays.Count,
                leftTime = Math.Max(0, (int)(account.Created.AddDays(7) - DateTime.Now).TotalSeconds)
            };
            ret.gotAwardCfgId.AddRange(account.LoginAwards);
            Send(81602, ret);
        }

        // 80001: every activity of ActivityCfg (row id = activity id * 1000 + stage) is open.
        void ActivityList()
        {
            Activity.HPOpenActivitySyncS ret = new Activity.HPOpenActivitySyncS();
            foreach (Dictionary<string, string> row in Data.Table("ActivityCfg"))
            {
                int id = Data.Int(row, "id");
                ret.activity.Add(new Activity.OpenActivity { activityId = id / 1000, stageId = Math.Max(1, id % 1000) });
            }
            Send(80002, ret);
        }
    }
}
