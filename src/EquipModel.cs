/*
 * Keeps the player's equipment in two lists, unworn bag pieces and pieces worn by any hero, and
 * moves entries between them as pieces are dressed, undressed, added or removed. Query methods
 * filter these lists by slot, profession, quality and the two godly attribute ids, and sort the
 * results with the static comparators, which read quality from the equipData table through
 * DataManager. CheckNewEquip compares the bag against each hero's worn set and keeps a per-hero
 * bit mask of slots that are empty or can be improved, dispatching CHECK_NEWEQUIP when a mask
 * changes. ReduceNewInfo clears one bit and dispatches NEWEQUIP_UPDATE when a mask reaches zero.
 * Static helpers classify godly attributes and format attribute text for display.
 */
using Equip;
using Player;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class EquipModel : BaseModel
{
    /// <summary>
    /// Dispatched by CheckNewEquip once for each hero whose mask changed, so one check can raise it
    /// several times.
    /// </summary>
    public  const string CHECK_NEWEQUIP         = "EquipModel.CHECK_NEWEQUIP";
    public  const string CHECK_BAGFULL          = "EquipModel.CHECK_BAGFULL";
    public  const string EQUIP_INFO_SYNC_M      = "EquipModel.EQUIP_INFO_SYNC_M";
    public  const string EQUIP_EXTEND_M         = "EQUIP_EXTEND_M";
    public  const string EQUIP_DRESS_M          = "EquipModel.EQUIP_DRESS_M";
    public  const string REFRESH_EQUIP_SHOW     = "RefreshEquipBagShow";
    /// <summary>
    /// Dispatched by ReduceNewInfo whenever a hero's mask is zero after a clear, including when it
    /// was already zero.
    /// </summary>
    public  const string NEWEQUIP_UPDATE        = "EquipModel.NEWEQUIP_UPDATE";

    /// <summary>
    /// Bag: pieces not worn by any hero. dressEquip, swapEquip and unDressEquip move an entry
    /// between this list and roleEquipInfoList, so a piece is expected in only one of them. Most
    /// queries read this list alone.
    /// </summary>
    private List<EquipInfo> equipInfoList       = new List<EquipInfo>();
    /// <summary>
    /// Pieces worn by all heroes together. A piece is tied to a hero only through the hero's
    /// RoleEquip.equipId, which is looked up here by id.
    /// </summary>
    private List<EquipInfo> roleEquipInfoList   = new List<EquipInfo>();

    //换装 玩家roleId : 装备部位 加载进度
    private Dictionary<int, int> RoleNewEquipFlag = new Dictionary<int,int>();

    /// <summary>
    /// Direction for the comparators below. With ASC a larger key sorts first, because the
    /// comparator returns -1 when a is larger. DESC puts the smaller key first.
    /// </summary>
    public enum SortType
    {
        DESC,
        ASC
    };

    public EquipModel()
    {
    }

    /// <summary>
    /// Moves a bag piece into the worn list and does nothing when the id isn't in the bag. The move
    /// is the same as dressEquip apart from this null check.
    /// </summary>
    public void swapEquip(long equipId)
    {
        EquipInfo equipInfo = getEquipInfo(equipId);
        if (equipInfo != null)
        {
            equipInfoList.Remove(equipInfo);
            roleEquipInfoList.Add(equipInfo);
        }
    }
    
    /// <summary>
    /// Works as an upsert by instance id. An entry already in the bag or the worn list is replaced
    /// in place, so an update keeps its list and position. Only unknown ids are appended, and they
    /// always go to the bag.
    /// </summary>
    public void addEquip(EquipInfo equipInfo)
    {
        int index = getEquipIndex(equipInfo.id);
        if (index >= 0)
        {
            equipInfoList[index] = equipInfo; 
        }
        else
        {
            index = getRoleEquipIndex(equipInfo.id);
            if (index >= 0)
                roleEquipInfoList[index] = equipInfo;
            else
                equipInfoList.Add(equipInfo);
        }
    }

    /// <summary>
    /// Returns true only when some hero lacks a slot that a bag piece of a matching profession
    /// could fill. A slot where a bag piece merely outscores the worn one sets that hero's mask bit
    /// but not the return value. Until PlayerBasicInfoModel is initialised it returns false and
    /// leaves every mask unchanged.
    /// </summary>
    public bool CheckNewEquip()
    {
        if (ModelManager.Instance.GetModel<PlayerBasicInfoModel>().IsInit == false)
            return false;

        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        bool isNewEquip = false;
        bool isNewFlag = false;

        List<EquipInfo> tmpList = new List<EquipInfo>();
        tmpList.AddRange(equipInfoList);

        foreach (RoleInfo roleInfo in roleModel.RoleInfos)
        {
            //获取玩家身上缺少的部位
            List<int> equipLackParts = new List<int>();
            // Slots run from 1 to 10. A slot with no RoleEquip entry for this hero counts as
            // lacking.
            for (int partIndex = 1; partIndex <= 10; ++partIndex)
            {
                var bodyEquips = roleInfo.equips.Where(rEquip => rEquip.part == partIndex);
                if (bodyEquips == null || bodyEquips.Count() == 0)
                {
                    equipLackParts.Add(partIndex);//这个部位没有装备就加入未装备装备集
                }
            }

            // A hero seen for the first time starts with mask 0, so a first check that flags any
            // slot differs from it and dispatches.
            if (RoleNewEquipFlag.ContainsKey(roleInfo.roleId) == false)
            {
                RoleNewEquipFlag.Add(roleInfo.roleId, 0);
            }

            // playerFlag is rebuilt from zero on every check, so bits for slots that are no longer
            // lacking or outclassed drop out of the stored mask.
            int value = 0;
            int playerFlag = 0;
            foreach (EquipInfo equipInfo in tmpList)
            {
                equipData metaEquipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
                //为空则为全职业能穿戴
                if (equipLackParts.IndexOf(metaEquipData.part) != -1)
                {
                    if (ProfEquals(metaEquipData.profession, roleInfo.prof.ToString()))
                    {
                        isNewEquip = true;
                        // Slot p maps to bit p-1: slot 1 gives 1 and slot 3 gives 4, so a hero
                        // flagged on slots 1 and 3 ends with mask 5. The test against playerFlag
                        // stops += from adding the same bit twice.
                        value = 1 << (metaEquipData.part - 1);
                        if ((value & playerFlag) == 0)
                            playerFlag += value;
                    }
                }

                // Second test: a bag piece for this hero's profession whose score beats the piece
                // the hero wears in the same slot also flags that slot.
                foreach (RoleEquip roleEquip in roleInfo.equips)
                {
                    if (roleEquip.part == metaEquipData.part)
                    {
                        if (ProfEquals(metaEquipData.profession, roleInfo.prof.ToString()))
                        {
                            // The worn piece is looked up in roleEquipInfoList by id. A worn id
                            // that is missing from that list is passed over.
                            EquipInfo info = getRoleEquipInfoById(roleEquip.equipId);
                            if (info != null && info.score < equipInfo.score)
                            {
                                value = 1 << (metaEquipData.part - 1);
                                if ((value & playerFlag) == 0)
                                    playerFlag += value;
                                break;
                            }
                        }
                    }
                }
            }

            // A mask is stored and announced only when it changed, so repeated checks with the
            // same result raise no event.
            if (playerFlag != RoleNewEquipFlag[roleInfo.roleId])
            {
                RoleNewEquipFlag[roleInfo.roleId] = playerFlag;
                Dispach(CHECK_NEWEQUIP);
            }

        }
        return isNewEquip;
    }

    /// <summary>
    /// Returns the slot mask from the last CheckNewEquip for this hero, or 0 for a hero not yet
    /// checked.
    /// </summary>
    public int GetNewInfoById(int roleId)
    {
        if (RoleNewEquipFlag.ContainsKey(roleId))
            return RoleNewEquipFlag[roleId];
        return 0;
    }

    /// <summary>
    /// Clears the bit for one slot (part 1 to 10) and returns the remaining mask. Clearing a bit
    /// that is already off leaves the mask alone. The hero must already have a mask from
    /// CheckNewEquip, because the dictionary is indexed directly and an unknown roleId throws
    /// KeyNotFoundException. Example: mask 5 with part 3 becomes 1.
    /// </summary>
    public int ReduceNewInfo(int roleId, int part)
    {
        int value = 1 << (part - 1);
        if ((value & RoleNewEquipFlag[roleId]) != 0)
            RoleNewEquipFlag[roleId] -= value;

        if (RoleNewEquipFlag[roleId] == 0)
        {
            Dispach(NEWEQUIP_UPDATE);
        }
        return RoleNewEquipFlag[roleId];
    }

    /// <summary>
    /// dataProf is the table's profession field. "0" matches every profession; otherwise it is an
    /// underscore-separated list compared as strings, so "2_5" matches "2" and "5" but not "25".
    /// </summary>
    public bool ProfEquals(string dataProf, string prof2)
    {
        if (dataProf.Equals("0"))
            return true;

        string[] dataProfs = dataProf.Split("_"[0]);
        foreach (string item in dataProfs)
        {
            if (item == prof2)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Linear search by instance id (EquipInfo.id, not the table equipId). Returns -1 when the
    /// piece isn't in the bag.
    /// </summary>
    public int getEquipIndex(long equipId)
    {
        for (int i = 0; i < equipInfoList.Count; ++i)
        {
            if (equipInfoList[i].id == equipId)
                return i;
        }
        return -1;
    }

    /// <summary>
    /// Same search over worn pieces, returning -1 when the piece isn't worn.
    /// </summary>
    public int getRoleEquipIndex(long equipId)
    {
        for (int i = 0; i < roleEquipInfoList.Count; ++i)
        {
            if (roleEquipInfoList[i].id == equipId)
                return i;
        }
        return -1;
    }

    /// <summary>
    /// Returns the worn entry with this instance id, or null. getDressedEquipInfo performs the
    /// identical search.
    /// </summary>
    public EquipInfo getRoleEquipInfoById(long equipId)
    {
        for (int i = 0; i < roleEquipInfoList.Count; ++i)
        {
            if (roleEquipInfoList[i].id == equipId)
                return roleEquipInfoList[i];
        }
        return null;
    }

    /// <summary>
    /// Looks in the bag only, so worn pieces return null here.
    /// </summary>
    public EquipInfo getEquipInfo(long equipId)
    {
        for (int i = 0; i < equipInfoList.Count; ++i)
        {
            if (equipInfoList[i].id == equipId)
                return equipInfoList[i];
        }
        return null;
    }

    public EquipInfo getDressedEquipInfo(long equipId)
    {
        for (int i = 0; i < roleEquipInfoList.Count; ++i)
        {
            if (roleEquipInfoList[i].id == equipId)
                return roleEquipInfoList[i];
        }
        return null;
    }

    /// <summary>
    /// Checks worn pieces first and then the bag, returning null when the id is in neither.
    /// </summary>
    public EquipInfo GetEquipInfoByAll(long equipId)
    {
        for (int i = 0; i < roleEquipInfoList.Count; ++i)
        {
            if (roleEquipInfoList[i].id == equipId)
                return roleEquipInfoList[i];
        }

        for (int i = 0; i < equipInfoList.Count; ++i)
        {
            if (equipInfoList[i].id == equipId)
                return equipInfoList[i];
        }

        return null;
    }

    /// <summary>
    /// Removes by reference from the bag only; a worn piece is left in place.
    /// </summary>
    public void removeEquip(EquipInfo equipInfo)
    {
        equipInfoList.Remove(equipInfo);
    }

    /// <summary>
    /// Removes by id from the bag and ignores an id that isn't found.
    /// </summary>
    public void removeEquip(long equipId)
    {
        int index = getEquipIndex(equipId);
        if (index >= 0)
            equipInfoList.RemoveAt(index);
    }

    /// <summary>
    /// Encodes which godly attributes are set: 0 for none, 1 for only godlyAttrId, 2 for only
    /// godlyAttrId2 and 3 for both. A null piece gives 0. The comparators rank by this code, so a
    /// piece with both attributes outranks one with either.
    /// </summary>
    public static int GetGodlyId(EquipInfo equipInfo)
    {
        if (equipInfo == null)
            return 0;

        if (equipInfo.godlyAttrId != 0)
        {
            if (equipInfo.godlyAttrId2 != 0)
                return 3;
            else
                return 1;
        }
        else
        {
            if (equipInfo.godlyAttrId2 != 0)
                return 2;
            else
                return 0;
        }
    }

    /// <summary>
    /// Returns bag pieces that carry exactly one godly attribute (code 1 or 2) whose code differs
    /// from godlyId, leaving out excludeEquip. Part 0 means every slot. Example: godlyId 1 returns
    /// only pieces with just godlyAttrId2 set. Pieces with both attributes are never included.
    /// </summary>
    public List<EquipInfo> getAllGodlyEquipByPart(int part, int godlyId, SortType type, EquipInfo excludeEquip)
    {
        List<EquipInfo> begoodlyList = new List<EquipInfo>();

        equipData equipData;
        int currentGodlyId = 0;
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
            currentGodlyId = GetGodlyId(equipInfo);
            if (currentGodlyId < 3 && currentGodlyId > 0 && currentGodlyId != godlyId && equipInfo != excludeEquip)
            {
                if (equipData.part == part || part == 0)
                    begoodlyList.Add(equipInfo);
            }
        }

        if (type == SortType.ASC)
            begoodlyList.Sort(EquipModel.EquipSortAsc);
        else
            begoodlyList.Sort(EquipModel.EquipSortDesc);

        return begoodlyList;
    }

    /// <summary>
    /// Unlike the godly queries, this one reads both the bag and the worn pieces and keeps those
    /// with neither godly attribute. Part 0 means every slot.
    /// </summary>
    public List<EquipInfo> getAllNotGodEquipByPart(int part, SortType type)
    {
        List<EquipInfo> beNotGodlyList = new List<EquipInfo>();
        List<EquipInfo> allEquip = new List<EquipInfo>();
        allEquip.AddRange(equipInfoList);
        allEquip.AddRange(roleEquipInfoList);

        equipData equipData;
        foreach (EquipInfo equipInfo in allEquip)
        {
            equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
            if (equipInfo.godlyAttrId == 0 && equipInfo.godlyAttrId2 == 0)
            {
                if (equipData.part == part || part == 0)
                    beNotGodlyList.Add(equipInfo);
            }
        }

        if (type == SortType.ASC)
            beNotGodlyList.Sort(EquipModel.EquipSortAsc);
        else
            beNotGodlyList.Sort(EquipModel.EquipSortDesc);

        return beNotGodlyList;
    }

    /// <summary>
    /// Returns bag pieces whose code equals godlyId, or any godly piece when godlyId is 3, skipping
    /// excludeEquip. The result follows bag order and is unsorted. num caps the count and -1 means
    /// no cap. The cap is tested after each piece, so for num of 1 or more the result never exceeds
    /// num.
    /// </summary>
    public List<EquipInfo> GetAllGodlyEquip(int godlyId, int num, EquipInfo excludeEquip)
    {
        List<EquipInfo> retEquipList = new List<EquipInfo>();

        equipData equipData;
        int currentGodlyId = 0;
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            currentGodlyId = GetGodlyId(equipInfo);
            // && binds tighter than ||, so the test reads: the code equals godlyId, or godlyId is
            // 3 and the piece has any godly attribute.
            if (currentGodlyId == godlyId || godlyId == 3 && currentGodlyId > 0)     //最高品共重
            {
                if (excludeEquip != equipInfo)
                    retEquipList.Add(equipInfo);
            }
            if (num != -1 && retEquipList.Count >= num)
                break;
        }

        return retEquipList;
    }

    /**
     * 获取所有装备
     * */
    public List<EquipInfo> getAllEquip()
    {
        // Returns the live bag list, not a copy. Callers that add or remove through it change the
        // model, and canSmletEquip reorders it in place.
        return equipInfoList;
    }

    /// <summary>
    /// Uses quality-first ordering (see EquipSortByQuality) and drops godly pieces. The part and
    /// prof rules are those of the four-argument overload.
    /// </summary>
    public List<EquipInfo> getEquipByPartAndProfToQuality(int part, int prof, SortType sortType)
    {
        if (sortType == SortType.ASC)
            return getEquipByPartAndProf(part, prof, EquipSortAscByQuality, true);
        else
            return getEquipByPartAndProf(part, prof, EquipSortDescByQuality, true);
    }

    /// <summary>
    /// Uses score-first ordering and keeps godly pieces.
    /// </summary>
    public List<EquipInfo> getEquipByPartAndProf(int part, int prof, SortType sortType)
    {
        if (sortType == SortType.ASC)
            return getEquipByPartAndProf(part, prof, EquipSortAsc);
        else
            return getEquipByPartAndProf(part, prof, EquipSortDesc);
    }

    /// <summary>
    /// Returns bag pieces in slot part that profession prof may wear, sorted by sortFunc. Here -1
    /// means every slot, unlike the 0 used by the godly queries. A prof of 0 or a table profession
    /// of "0" accepts the piece. Otherwise the underscore list is parsed to ints, so a non-numeric
    /// entry makes int.Parse throw. Pieces with no table row are logged and skipped.
    /// </summary>
    public List<EquipInfo> getEquipByPartAndProf(int part, int prof, Comparison<EquipInfo> sortFunc, bool FilterGodly = false)
    {
        List<EquipInfo> retEquipInfoList = new List<EquipInfo>();

        foreach (EquipInfo equipInfo in equipInfoList)
        {
            equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
            if (equipData == null)
            {
                NGUIDebug.Log("equip not found ,euqipId:" + equipInfo.equipId);
                continue;
            }

            if (FilterGodly == true)
            {
                if (GetGodlyId(equipInfo) > 0)  //非神装
                    continue;
            }

            if (equipData.part == part || part == -1)
            {       //-1 代表所有部位
					if (equipData.profession.Equals("0") || prof == 0)
	                {
	                    retEquipInfoList.Add(equipInfo);
	                }
	                else
	                {
	                    string[] proff = equipData.profession.Split("_"[0]);
	                    for (int i = 0; i < proff.Length; i++)
	                    {
	                        if (prof == int.Parse(proff[i].ToString().Trim()))
	                        {
	                            retEquipInfoList.Add(equipInfo);
	                        }
	                    }
	                }
            }
        }
        // List.Sort is not stable, so pieces that the comparator ties on can come back in any
        // order.
        retEquipInfoList.Sort(sortFunc);
        return retEquipInfoList;
    }

    /// <summary>
    /// only call back
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public static int EquipSortDesc(EquipInfo a, EquipInfo b)
    {
        return EquipSort(a, b, SortType.DESC);
    }

    public static int EquipSortAsc(EquipInfo a, EquipInfo b)
    {
        return EquipSort(a, b, SortType.ASC);
    }

    /// <summary>
    /// Compares by score, then by godly code, then by table quality; each later key decides only
    /// when the earlier ones tie. With ASC the larger value comes first: scores 900 and 700 give
    /// -1, which puts the 900 piece ahead. DESC reverses this.
    /// </summary>
    public static int EquipSort(EquipInfo a, EquipInfo b, SortType sortType)
    {
        equipData aData = DataManager.Instance.GetData<equipData>(a.equipId);
        equipData bData = DataManager.Instance.GetData<equipData>(b.equipId);
        int aGodlyId = GetGodlyId(a);
        int bGodlyId = GetGodlyId(b);

        if (a.score > b.score)
            return (sortType == SortType.ASC) ? -1 : 1;
        else if (a.score < b.score)
            return (sortType == SortType.ASC) ? 1 : -1;

        if (aGodlyId > bGodlyId)
            return sortType == SortType.ASC ? -1 : 1;
        else if (aGodlyId < bGodlyId)
            return (sortType == SortType.ASC) ? 1 : -1;

        if (aData.quality > bData.quality)
            return (sortType == SortType.ASC) ? -1 : 1;
        else if (aData.quality < bData.quality)
            return (sortType == SortType.ASC) ? 1 : -1;

        return 0;
    }

    public static int EquipSortDescByQuality(EquipInfo a, EquipInfo b)
    {
        return EquipSortByQuality(a, b, SortType.DESC);
    }

    public static int EquipSortAscByQuality(EquipInfo a, EquipInfo b)
    {
        return EquipSortByQuality(a, b, SortType.ASC);
    }

    /// <summary>
    /// Uses the same three keys as EquipSort in a different order: godly code, then quality, then
    /// score.
    /// </summary>
    public static int EquipSortByQuality(EquipInfo a, EquipInfo b, SortType sortType)
    {
        equipData aData = DataManager.Instance.GetData<equipData>(a.equipId);
        equipData bData = DataManager.Instance.GetData<equipData>(b.equipId);
        int aGodlyId = GetGodlyId(a);
        int bGodlyId = GetGodlyId(b);

        if (aGodlyId > bGodlyId)
            return sortType == SortType.ASC ? -1 : 1;
        else if (aGodlyId < bGodlyId)
            return (sortType == SortType.ASC) ? 1 : -1;

        if (aData.quality > bData.quality)
            return (sortType == SortType.ASC) ? -1 : 1;
        else if (aData.quality < bData.quality)
            return (sortType == SortType.ASC) ? 1 : -1;

        if (a.score > b.score)
            return (sortType == SortType.ASC) ? -1 : 1;
        else if (a.score < b.score)
            return (sortType == SortType.ASC) ? 1 : -1;

        return 0;
    }

    /// <summary>
    /// True when either godly attribute id is non-zero. For a non-null piece this matches
    /// GetGodlyId(e) &gt; 0.
    /// </summary>
    public static bool IsGodly(EquipInfo equipInfo)
    {
        if (equipInfo.godlyAttrId != 0 || equipInfo.godlyAttrId2 != 0)
            return true;

        return false;
    }

    /// <summary>
    /// Defaults to SortType.ASC, which puts the highest score first.
    /// </summary>
    public List<EquipInfo> getEquipByPartAndProf(int part, int prof)
    {
        return getEquipByPartAndProf(part, prof, SortType.ASC);
    }

    /// <summary>
    /// Returns bag pieces whose table quality equals quality, in bag order and unsorted. Pieces
    /// without a table row are logged and skipped. getEquipInfosByQuality does the same.
    /// </summary>
    public List<EquipInfo> getEquipByQuality(int quality)
    {
        List<EquipInfo> retEquipInfoList = new List<EquipInfo>();
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
            if (equipData == null)
            {
                NGUIDebug.Log("equip not found ,euqipId:" + equipInfo.equipId);
                continue;
            }

            if (equipData.quality == quality)
            {
                retEquipInfoList.Add(equipInfo);
            }
        }

        return retEquipInfoList;
    }

    /// <summary>
    /// Returns the lowest strength among the hero's ten worn slots, or 0 as soon as any slot is
    /// empty. The minimum starts at 100, so strengths above 100 never raise the result. Example:
    /// strengths 5, 3 and 8 across a full set give 3.
    /// </summary>
    public int GetMainRoleMinStrength(RoleInfo roleInfo)
    {
        int minStrength = 100; //100表示10个部位全穿,0表示有一个部位以上没穿
        long equipId = 0;
        EquipInfo equipInfo;

        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();

        for (int i = 1; i <= 10; i++)
        {
            equipId = roleModel.getEquipIdByPart(roleInfo, i);
            if (equipId == 0)   //没装备的取0
            {
                minStrength = 0;
                break;
            }
            equipInfo = getRoleEquipInfoById(equipId);
            if (equipInfo.strength < minStrength)
            {
                minStrength = equipInfo.strength;
            }
        }
        return minStrength;
    }

    /// <summary>
    /// Checks the inclusive range 1001 to 1010. getGod1Attr uses it to pick the first matching
    /// attribute.
    /// </summary>
    public static bool isGod1Attr(int attrId)
    {
        if (attrId >= 1001 && attrId <= 1010)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks the inclusive range 2001 to 2010, which getGod2Attr uses.
    /// </summary>
    public static bool isGod2Attr(int attrId)
    {
        if (attrId >= 2001 && attrId <= 2010)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first entry of attrInfos in the first godly range, or null if there is none.
    /// </summary>
    public static Equip.EquipAttr getGod1Attr(EquipInfo equipInfo)
    {
        foreach (Equip.EquipAttr item in equipInfo.attrInfos)
        {
            if (isGod1Attr(item.attrData.attrId))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first entry of attrInfos in the second godly range, or null if there is none.
    /// </summary>
    public static Equip.EquipAttr getGod2Attr(EquipInfo equipInfo)
    {
        foreach (Equip.EquipAttr item in equipInfo.attrInfos)
        {
            if (isGod2Attr(item.attrData.attrId))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Picks up to six non-godly bag pieces: lowest quality first, and lower score first within a
    /// quality. It sorts equipInfoList itself, so the bag order seen through getAllEquip, and by
    /// every later query that keeps bag order, changes after this call.
    /// </summary>
    public List<EquipInfo> canSmletEquip()
    {
        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        List<Equip.EquipInfo> canSmletList = new List<Equip.EquipInfo>();
        int outEquipIndex = 0;

        //排除神装, 品阶从低到高，再按评分排序
        equipInfoList.Sort(delegate(EquipInfo a, EquipInfo b)
        {
            equipData aData = DataManager.Instance.GetData<equipData>(a.equipId);
            equipData bData = DataManager.Instance.GetData<equipData>(b.equipId);
            if (aData.quality > bData.quality)
            {
                return 1;
            }
            else if (aData.quality < bData.quality)
            {
                return -1;
            }
            else
            {
                return a.score > b.score ? 1 : (a.score < b.score ? -1 : 0);
            }
        });

        foreach (EquipInfo equipInfo in equipInfoList)
        {
            if (equipInfo.godlyAttrId > 0 || equipInfo.godlyAttrId2 > 0)
            {
                //神装
                continue;
            }
            else
            {
                // outEquipIndex counts only non-godly pieces, because godly ones continue before
                // the increment. The first six of them are kept.
                if (outEquipIndex < 6)
                {
                    canSmletList.Add(equipInfo);
                }
            }
            outEquipIndex += 1;
        }

        return canSmletList;
    }

    public static string UpdateMainAttrValue(List<Equip.EquipAttr> mainAttr)
    {
        string mainAttrValue = string.Empty;
        if (mainAttr.Count == 2)
        {
            mainAttrValue = HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@EquipDMGVal"),
                                                    mainAttr[0].attrData.attrValue.ToString(),
                                                    mainAttr[1].attrData.attrValue.ToString());

        }
        else
        {
            mainAttrValue = DataManager.Instance.parseLanSymbol("@AttrName_" + mainAttr[0].attrData.attrId) +
                                                " +" + mainAttr[0].attrData.attrValue;
        }
        return mainAttrValue;
    }

    //通过属性的id获取name, 没有找到数据表数据,临时写的
    public static string byAttrIdGetName(int attrId)
    {
        // Ids that are not listed in the switch return the empty string.
        string attrName = string.Empty;
        switch (attrId)
        {
            case 1:
                attrName = "力量";
                break;
            case 2:
                attrName = "敏捷";
                break;
            case 3:
                attrName = "智力";
                break;
            case 4:
                attrName = "耐力";
                break;
            case 101:
                attrName = "生命值";
                break;
            case 102:
                attrName = "法力值";
                break;
            case 103:
                attrName = "最小伤害";
                break;
            case 104:
                attrName = "最大伤害";
                break;
            case 105:
                attrName = "护甲";
                break;
            case 106:
                attrName = "物抗";
                break;
            case 107:
                attrName = "魔抗";
                break;
            case 108:
                attrName = "暴击";
                break;
            case 109:
                attrName = "命中";
                break;
            case 110:
                attrName = "闪避";
                break;
            case 111:
                attrName = "韧性";
                break;
            case 112:
                attrName = "回魔";
                break;
            case 1001:
                attrName = "银两掉落";
                break;
            case 1002:
                attrName = "经验掉落";
                break;
            case 1003:
                attrName = "装备掉落";
                break;
            case 1004:
                attrName = "最高生命值";
                break;
            case 1005:
                attrName = "免控";
                break;
            case 1006:
                attrName = "反伤";
                break;
            case 1007:
                attrName = "护甲穿透等级";
                break;
            case 1008:
                attrName = "吸血";
                break;
            case 1009:
                attrName = "回血";
                break;
            case 1010:
                attrName = "暴击伤害";
                break;
            case 2001:
                attrName = "物理抗性";
                break;
            case 2002:
                attrName = "魔法抗性";
                break;
            case 2103:
                attrName = "物抗穿透等级";
                break;
            case 2104:
                attrName = "魔抗穿透等级";
                break;
            case 2005:
                attrName = "暴击值加成";
                break;
            case 2006:
                attrName = "韧性值加成";
                break;
            case 2007:
                attrName = "闪避值加成";
                break;
            case 2008:
                attrName = "护甲值加成";
                break;
            case 2009:
                attrName = "技能伤害";
                break;
            case 2010:
                attrName = "命中值加成";
                break;
            default:
                break;
        }
        return attrName;
    }

    /// <summary>
    /// Counts bag pieces in one slot; worn pieces are not counted.
    /// </summary>
    internal int getEquipPartSize(int part)
    {
        int count = 0;
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
            if (equipData == null)
            {
                NGUIDebug.Log("equip not found ,euqipId:" + equipInfo.equipId);
                continue;
            }

            if (equipData.part == part)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Counts bag pieces of one table quality; worn pieces are not counted.
    /// </summary>
    internal int getEquipQualitySize(int quality)
    {
        int count = 0;
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
            if (equipData == null)
            {
                NGUIDebug.Log("equip not found ,euqipId:" + equipInfo.equipId);
                continue;
            }

            if (equipData.quality == quality)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Moves a bag piece to the worn list; unDressEquip makes the reverse move.
    /// </summary>
    internal void dressEquip(long equipId)
    {
        EquipInfo equipInfo = getEquipInfo(equipId);
        equipInfoList.Remove(equipInfo);
        roleEquipInfoList.Add(equipInfo);
    }

    /// <summary>
    /// Moves a worn piece back to the end of the bag, so it does not regain its earlier bag
    /// position.
    /// </summary>
    public void unDressEquip(long equipId)
    {
        EquipInfo equipInfoDressed = getDressedEquipInfo(equipId);
        roleEquipInfoList.Remove(equipInfoDressed);
        equipInfoList.Add(equipInfoDressed);
    }

    /// <summary>
    /// Returns bag pieces in one slot, unsorted, skipping pieces with no table row.
    /// </summary>
    public List<EquipInfo> getEquipInfosByPart(int part)
    {
        List<EquipInfo> retEquipInfoList = new List<EquipInfo>();
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
            if (equipData == null)
            {
                NGUIDebug.Log("equip not found ,euqipId:" + equipInfo.equipId);
                continue;
            }

            if (equipData.part == part)
            {
                retEquipInfoList.Add(equipInfo);
            }
        }

        return retEquipInfoList;
    }

    public List<EquipInfo> getEquipInfosByQuality(int quality)
    {
        List<EquipInfo> retEquipInfoList = new List<EquipInfo>();
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            equipData equipData = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
            if (equipData == null)
            {
                NGUIDebug.Log("equip not found ,euqipId:" + equipInfo.equipId);
                continue;
            }

            if (equipData.quality == quality)
            {
                retEquipInfoList.Add(equipInfo);
            }
        }

        return retEquipInfoList;
    }

    /**
     * 获取所有神装
     * */
    public List<EquipInfo> getEquipInfosByGoldy()
    {
        // Returns bag pieces with either godly attribute id positive. getEquipGodlySize counts the
        // same set.
        List<EquipInfo> retEquipInfoList = new List<EquipInfo>();
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            if (equipInfo.godlyAttrId > 0 || equipInfo.godlyAttrId2 > 0)
            {
                retEquipInfoList.Add(equipInfo);
            }
        }

        return retEquipInfoList;
    }

    /// <summary>
    /// Counts the bag only, excluding worn pieces.
    /// </summary>
    public int getFreeEquipCount()
    {
        return equipInfoList.Count;
    }

    public int getEquipGodlySize()
    {
        int number = 0;
        foreach (EquipInfo equipInfo in equipInfoList)
        {
            if (equipInfo.godlyAttrId > 0 || equipInfo.godlyAttrId2 > 0)
            {
                number++;
            }
        }
        return number;
    }
}
