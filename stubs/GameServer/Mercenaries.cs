// Stand-in for the game's servers: the mercenary and skill requests. The account keeps its roles'
// stars, the halos activated, the fighting mercenary and each role's three skill bags; a skill's
// level and exp grow with the materials spent on it.
using System;
using System.Collections.Generic;
using System.Linq;
using Player;
using Status;

namespace GameServer
{
    sealed partial class Account
    {
        // The halos activated on the account's mercenaries (push 123).
        public readonly List<RoleRingInfo> Rings = new List<RoleRingInfo>();
        // The skill bags a role's player has changed, by role id; the others follow SkillBags.
        public readonly Dictionary<int, Skill.HPSkillInfo> Bags = new Dictionary<int, Skill.HPSkillInfo>();
    }

    static partial class Data
    {
        // The mercenaries (role ids) a new account gets; the first one fights.
        public static readonly int[] KitMercenaries = { 7, 8, 9 };

        // The role levels at which the main role's skill slots open, by slot (SkillItem shows them).
        public static readonly int[] SkillSlotLevels = { 5, 15, 25, 35 };

        // The exp an item gives when it is spent on a star or a skill, or an exp card when it is
        // used: the second number of its maxConsumption ("max,add").
        public static int AddExp(int itemId)
        {
            string[] p = Str(Row("item", "id", itemId), "maxConsumption").Split(',');
            int exp;
            return p.Length == 2 && int.TryParse(p[1], out exp) ? exp : 0;
        }
    }

    sealed partial class Game
    {
        partial void MercenariesRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 6005: handled = true; if (Ready(opcode, true)) RoleFight(Read<RoleOpr.HPRoleFight>(body)); break;
                case 208: handled = true; if (Ready(opcode, true)) IncStarExp(Read<HPRoleIncStarExp>(body)); break;
                case 207: handled = true; if (Ready(opcode, true)) RingActive(Read<HPRoleRingActive>(body)); break;
                case 4001: handled = true; if (Ready(opcode, true)) CarrySkills(Read<Skill.HPSkillCarry>(body)); break;
                case 4003: handled = true; if (Ready(opcode, true)) ChangeSkillOrder(Read<Skill.HPSkillChangeOrder>(body)); break;
                case 4005: handled = true; if (Ready(opcode, true)) UpgradeSkill(Read<Skill.HPSkillUpgrage>(body)); break;
            }
        }

        // Role creation: the kit's mercenaries join the new account, resting but for the first.
        void GiveMercenaries(Account acc)
        {
            foreach (int id in Data.KitMercenaries)
            {
                Dictionary<string, string> row = Data.Row("role", "id", id);
                if (row == null) continue;
                RoleInfo role = AddRole(acc, row, (int)Const.roleType.MERCENARY, Data.Str(row, "name"));
                if (id != Data.KitMercenaries[0]) role.status = (int)Const.roleStatus.RESTTING;
            }
        }

        RoleInfo Mercenary(int roleId)
        {
            return account.Roles.Find(r => r.roleId == roleId && r.type == (int)Const.roleType.MERCENARY);
        }

        void SendRoles(params RoleInfo[] roles)
        {
            HPRoleInfoSync sync = new HPRoleInfoSync();
            sync.roleInfos.AddRange(roles);
            Send(103, sync);
        }

        // 6005: the chosen mercenary fights and the others rest; push 103, then 6006.
        void RoleFight(RoleOpr.HPRoleFight req)
        {
            RoleInfo role = Mercenary(req.roleId);
            if (role == null)
            {
                Error(6005, error.ROLE_NOT_FOUND);
                return;
            }
            List<RoleInfo> mercenaries = account.Roles.FindAll(r => r.type == (int)Const.roleType.MERCENARY);
            foreach (RoleInfo r in mercenaries)
            {
                r.status = (int)(r == role ? Const.roleStatus.FIGHTING : Const.roleStatus.RESTTING);
            }
            SendRoles(mercenaries.ToArray());
            Send(6006, null);
        }

        // 208: soul-stone books give a mercenary star exp; a star costs its starLevelExp exp (past
        // it, as the client previews), up to star 10. The books count against the VIP level's
        // daily uses. Pushes 104, 102 and 103.
        void IncStarExp(HPRoleIncStarExp req)
        {
            Account acc = account;
            RoleInfo role = Mercenary(req.roleId);
            if (role == null)
            {
                Error(208, error.ROLE_NOT_FOUND);
                return;
            }
            int times = Data.Int(Data.Row("vipPrivilege", "level", acc.Player.vipLevel), "soulStoneTimes");
            if (req.itemId.Count == 0 || acc.Player.mercenaryRefreshNum + req.itemId.Count > times)
            {
                Error(208, req.itemId.Count == 0 ? error.PARAMS_INVALID : error.STAR_STONE_TIMES_NOT_ENOUGH);
                return;
            }
            int exp = 0;
            foreach (int itemId in req.itemId)
            {
                Item.ItemInfo item = acc.Items.Find(i => i.itemId == itemId);
                if (Data.AddExp(itemId) == 0 || item == null || item.count < req.itemId.FindAll(i => i == itemId).Count)
                {
                    Error(208, error.STAR_STONE_NOT_ENOUGH);
                    return;
                }
                exp += Data.AddExp(itemId);
            }
            SendItems(Spend(acc, req.itemId));
            acc.Player.mercenaryRefreshNum += req.itemId.Count;
            role.starExp += exp;
            while (role.starLevel < 10)
            {
                Dictionary<string, string> star = StarRow(role.itemId, role.starLevel);
                if (star == null || role.starExp <= Data.Int(star, "exp")) break;
                role.starExp -= Data.Int(star, "exp");
                role.starLevel++;
            }
            Send(102, acc.Player);
            SendRoles(role);
        }

        static Dictionary<string, string> StarRow(int roleItemId, int starLevel)
        {
            return Data.Table("starLevelExp").Find(r => Data.Int(r, "MercnaryId") == roleItemId && Data.Int(r, "startLevel") == starLevel);
        }

        // Takes one of each listed item id from the bag; returns the entries changed (count 0 once
        // used up, as push 104 tells it).
        static List<Item.ItemInfo> Spend(Account acc, List<int> itemIds)
        {
            List<Item.ItemInfo> changed = new List<Item.ItemInfo>();
            foreach (int itemId in itemIds)
            {
                Item.ItemInfo item = acc.Items.Find(i => i.itemId == itemId);
                item.count--;
                if (item.count == 0) acc.Items.Remove(item);
                if (!changed.Contains(item)) changed.Add(item);
            }
            return changed;
        }

        void SendItems(List<Item.ItemInfo> items)
        {
            Item.HPItemInfoSync sync = new Item.HPItemInfoSync();
            sync.itemInfos.AddRange(items);
            Send(104, sync);
        }

        // 207: a halo of the mercenary's ring rows, once its star level is reached, for its coins.
        // Pushes 102 and 123, then the success code (push 4).
        void RingActive(HPRoleRingActive req)
        {
            Account acc = account;
            RoleInfo role = Mercenary(req.roleId);
            Dictionary<string, string> ring = Data.Row("ring", "id", req.itemId);
            error code = 0;
            if (role == null) code = error.ROLE_NOT_FOUND;
            else if (ring == null || Data.Int(ring, "mercenaryId") != role.itemId) code = error.RING_CONFIG_NOT_FOUND;
            else if (acc.Rings.Exists(r => r.itemId == req.itemId)) code = error.RING_HAS_ACTIVE;
            else if (role.starLevel < Data.Int(ring, "starLevel")) code = error.RING_ACTIVE_NEED_STAR_LIMIT;
            else if (acc.Player.coin < Data.Int(ring, "coinCost")) code = error.COINS_NOT_ENOUGH;
            if (code != 0)
            {
                Error(207, code);
                return;
            }
            acc.Player.coin -= Data.Int(ring, "coinCost");
            acc.Rings.Add(new RoleRingInfo { itemId = req.itemId, level = 1 });
            Send(102, acc.Player);
            Send(123, Rings(acc));
            Error(207, error.ROLE_RING_ACTIVE_SUCC);
        }

        static HPRoleRingInfoSync Rings(Account acc)
        {
            HPRoleRingInfoSync sync = new HPRoleRingInfoSync();
            sync.ringInfos.AddRange(acc.Rings);
            return sync;
        }

        // A bag's open slots: the main role's by its level (Data.SkillSlotLevels), a mercenary's
        // by its star level (MercenarySkillOpenCfg).
        static int Slots(RoleInfo role)
        {
            if (role.type == (int)Const.roleType.MAIN_ROLE) return Array.FindAll(Data.SkillSlotLevels, l => l <= role.level).Length;
            int slots = 0, best = -1;
            foreach (Dictionary<string, string> row in Data.Table("MercenarySkillOpenCfg"))
            {
                int open = Data.Int(row, "openLevel");
                if (open <= role.starLevel && open > best)
                {
                    best = open;
                    slots = Data.Int(row, "id");
                }
            }
            return slots;
        }

        // The bag (1-3) of a role, kept from now on as the player changes it.
        List<int> Bag(RoleInfo role, int bagId)
        {
            Skill.HPSkillInfo bags = SkillBags(account, role);
            account.Bags[role.roleId] = bags;
            return bagId == 1 ? bags.skillId1 : bagId == 2 ? bags.skillId2 : bagId == 3 ? bags.skillId3 : null;
        }

        // 4001: the bag holds the chosen skills of the role (those its level, or a mercenary's
        // stars, allow) in order, its other open slots empty (0); push 120, then 4002.
        void CarrySkills(Skill.HPSkillCarry req)
        {
            RoleInfo role = account.Roles.Find(r => r.roleId == req.roleId);
            List<int> bag = role != null ? Bag(role, req.skillBagId) : null;
            List<int> chosen = req.skillId.FindAll(id => id != 0);
            error code = 0;
            if (bag == null) code = role == null ? error.ROLE_NOT_FOUND : error.PARAMS_INVALID;
            else if (chosen.Count > Slots(role) || chosen.Count != new HashSet<int>(chosen).Count) code = error.PARAMS_INVALID;
            foreach (int id in chosen)
            {
                if (code != 0) break;
                Skill.SkillInfo skill = account.Skills.Find(s => s.id == id && s.roleId == req.roleId);
                int reached = role.type == (int)Const.roleType.MAIN_ROLE ? role.level : role.starLevel;
                if (skill == null) code = error.ROLE_SKILL_NOT_FOUND;
                else if (Data.Int(Data.Row("skill", "id", skill.itemId), "levelLimit") > reached) code = error.LEVEL_NOT_LIMIT;
            }
            if (code != 0)
            {
                Error(4001, code);
                return;
            }
            bag.Clear();
            bag.AddRange(chosen);
            Send(120, SkillBags(account, role));
            Send(4002, null);
        }

        // 4003: the skill at srcOrder of the bag trades places with the one at dstOrder; push 120,
        // then 4004.
        void ChangeSkillOrder(Skill.HPSkillChangeOrder req)
        {
            RoleInfo role = account.Roles.Find(r => r.roleId == req.roleId);
            List<int> bag = role != null ? Bag(role, req.skillBagId) : null;
            if (bag == null || req.srcOrder < 0 || req.srcOrder >= bag.Count || req.dstOrder < 0 || req.dstOrder >= bag.Count)
            {
                Error(4003, role == null ? error.ROLE_NOT_FOUND : error.PARAMS_INVALID);
                return;
            }
            if (req.skillId == 0 || bag[req.srcOrder] != req.skillId)
            {
                Error(4003, error.ROLE_SKILL_NOT_FOUND);
                return;
            }
            bag[req.srcOrder] = bag[req.dstOrder];
            bag[req.dstOrder] = req.skillId;
            Send(120, SkillBags(account, role));
            Send(4004, null);
        }

        // 4005: one (type 1) or up to ten (type 10) of a material of the skill's level row give the
        // skill exp; the skill levels up while its exp reaches the next level's (skillLevelExp, from
        // level 2 on, as a running total) and the main role's level and the specialty level the
        // next level's limitLevel and limitSpecialLevel (SpecialSkillParam). Pushes 104 and 106,
        // then 4006.
        void UpgradeSkill(Skill.HPSkillUpgrage req)
        {
            Account acc = account;
            Skill.SkillInfo skill = acc.Skills.Find(s => s.id == req.skillId);
            Dictionary<string, string> level = skill != null ? Data.Row("skillLevelExp", "level", skill.skillLevel) : null;
            Item.ItemInfo material = acc.Items.Find(i => i.itemId == req.materialId);
            error code = 0;
            if (skill == null) code = error.ROLE_SKILL_NOT_FOUND;
            else if (level == null || Array.IndexOf(Data.Str(level, "materialIds").Split('_'), req.materialId.ToString()) < 0 || Data.AddExp(req.materialId) == 0) code = error.PARAMS_INVALID;
            else if (material == null) code = error.ITEM_NOT_ENOUGH;
            else if (!LevelAllows(skill, skill.skillLevel + 1)) code = error.LEVEL_NOT_LIMIT;
            if (code != 0)
            {
                Error(4005, code);
                return;
            }
            int count = req.type == 10 ? Math.Min(10, material.count) : 1;
            SendItems(Spend(acc, Enumerable.Repeat(req.materialId, count).ToList()));
            skill.skillExp += count * Data.AddExp(req.materialId);
            while (Data.Row("skillLevelExp", "level", skill.skillLevel + 1) != null && skill.skillExp >= LevelExp(skill.skillLevel + 1) && LevelAllows(skill, skill.skillLevel + 1))
            {
                skill.skillLevel++;
            }
            Skill.HPSkillInfoSync sync = new Skill.HPSkillInfoSync { specialtyLevel = SpecialtyLevel(acc) };
            sync.skillInfos.Add(skill);
            Send(106, sync);
            Send(4006, null);
        }

        // The exp total that reaches a skill level: the costs of levels 2 to it.
        static int LevelExp(int skillLevel)
        {
            int exp = 0;
            for (int l = 2; l <= skillLevel; l++) exp += Data.Int(Data.Row("skillLevelExp", "level", l), "exp");
            return exp;
        }

        bool LevelAllows(Skill.SkillInfo skill, int skillLevel)
        {
            int script = Data.Int(Data.Row("skill", "id", skill.itemId), "scriptId");
            Dictionary<string, string> param = Data.Row("SpecialSkillParam", "id", 100000 + script * 1000 + skillLevel);
            return param != null && account.MainRole.level >= Data.Int(param, "limitLevel") && SpecialtyLevel(account) >= Data.Int(param, "limitSpecialLevel");
        }

        // The skill specialty level: the levels the main role's skills have gained.
        static int SpecialtyLevel(Account acc)
        {
            int level = 0;
            foreach (Skill.SkillInfo skill in acc.Skills)
            {
                if (skill.roleId == acc.MainRole.roleId) level += skill.skillLevel - 1;
            }
            return level;
        }
    }
}
