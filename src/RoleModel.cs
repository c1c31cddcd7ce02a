/*
 * Keeps the player's roles and ring records on the client. Adding a role removes any entry with
 * the same roleId before appending the new one, and a role with type 1 becomes mainRole. After
 * each add or bulk set, refreshEquip walks every role's parts 1–10 and passes each equipped id to
 * EquipModel.swapEquip, so equipment state follows the role list. Lookups scan the list linearly
 * and return null, 0, -1 or an empty string when nothing matches.
 */
using System.Collections.Generic;
using Player;
/**
 * 角色Model
 */
public class RoleModel : BaseModel
{
	/**需要初始刷新*/
	public static string REFRESH_ROLE = "RoleRefresh";
	
	public static string FIGHTING_ROLE = "REPLACE_ROLE";
	
    public static string REFRESH_RING = "RoleModel.REFRESH_RING";
	
	 //是否为3D模型
	public const bool Is3dRole = true;

	public const int PROF_WARRIOR = 1001;
	public const int PROF_ARCHER = 1002;
	public const int PROF_MAGIC = 1003;
	/**未开启的技能位*/
	public const int INVALID_ID = -1;

	/**角色信息*/
	public List<RoleInfo> roleInfos = new List<RoleInfo>();
	public List<Player.RoleRingInfo> roleRingInfos = new List<RoleRingInfo>();
	public RoleInfo mainRole;


	public List<RoleInfo> RoleInfos
	{
		get { return roleInfos; }
		set
		{
			if (roleInfos == null) roleInfos =value;
			
			// Each incoming role replaces any held entry with the same roleId and is appended, so
			// a replaced role moves to the end of the list.
			foreach (RoleInfo roleInfo in value)
			{
                if (roleInfo.type == 1) mainRole = roleInfo;	
                int index = GetRoleIndex(roleInfo.roleId);
                if (index != -1)
                {
                    roleInfos.RemoveAt(index);
                }
				roleInfos.Add(roleInfo);
			}

			refreshEquip();
		}
	}
	
	/** 检查是否拥有该角色 */
	public bool ContainRole(RoleInfo roleInfo)
	{
		foreach(RoleInfo info in roleInfos)
		{
			if (info.roleId == roleInfo.roleId)
			{
				return true;
			}
		}
		return false;
	}

	
	/** 增加角色信息 */
	public void AddRoleInfo(RoleInfo roleInfo)
	{
	    if (roleInfo.type == 1) mainRole = roleInfo;
	    int index = GetRoleIndex(roleInfo.roleId);
	    if (index != -1)
	    {
	        roleInfos.RemoveAt(index);
	    }
		roleInfos.Add(roleInfo);
		refreshEquip();
	}
	
	/** 刷新角色身上装备状态 */
	private void refreshEquip()
	{
		EquipModel equipModel = ModelManager.Instance.GetModel<EquipModel>();
		foreach(RoleInfo roleinfo in roleInfos)
		{
			for(int i = 1; i <= 10; i++)
				{
					long equipId = getEquipIdByPart(roleinfo, i);
					// A part id of 0 means the slot is empty, so only positive ids reach
					// swapEquip.
					if (equipId > 0 )
                    {
                        equipModel.swapEquip(equipId);
					}
            }
        }
    }

    public long getEquipIdByPart(RoleInfo roleInfo, int part)
    {
        foreach (RoleEquip equip in roleInfo.equips)
        {
            if (equip.part == part)
            {
                return equip.equipId;
            }
        }
        // Returns 0 when no equipment sits in that part; if a part repeats, the first match wins.
        return 0;
    }

	/** 通过创建装备获取所拥有的角色 */
	public RoleInfo getEquipOwner(long equipId)
	{
		foreach(RoleInfo roleInfo in roleInfos)
		{
			for (int i = 1; i <= 10; i++)
			{
				// Because empty parts read as 0, an equipId of 0 matches the first role with any
				// empty part among 1–10.
				if (getEquipIdByPart(roleInfo,i) == equipId)
				{
					return roleInfo;
				}
			}
		}
		return null;
	}
	
	public string getNameByProfessionId(string professionId)
	{
        Dictionary<int, BaseData> dataList = DataManager.Instance.GetAllData<roleData>();
        roleData roleData = null;
        foreach (var tmp in dataList)
        {
            roleData = tmp.Value as roleData;
            // Only the text before the first '_' is parsed, so "1001_2" matches prof 1001; a
            // non-numeric prefix makes int.Parse throw.
            if (roleData.prof == int.Parse(professionId.Split("_"[0])[0]))
            {
                return roleData.name;
            }
        }
		return string.Empty;
	}
	
	
	
	/** 主角名 */
	public string getMainRoleName()
	{
		if (mainRole != null)
		{
			return mainRole.name;
		}
		return string.Empty;
	}

    public int GetMainRoleLevel()
    {
        return mainRole != null ? mainRole.level : 0;
    }

    public int GetMainRoleProf()
    {
        return mainRole != null ? mainRole.prof:0;
    }

	
	/**获得角色信息*/
	internal RoleInfo getRole(int roleId)
	{
		foreach(RoleInfo role in roleInfos)
		{
			if (role.roleId == roleId)
			{
				return role;
			}
		}
		return null;
	}

    public int GetRoleIndex(int id)
    {
        for (int i = 0; i < RoleInfos.Count; i++)
        {
            if (RoleInfos[i].roleId == id)
            {
                return i;
            }
        }
        return -1;
    }
	
	public RoleInfo getRoleByProf(int prof)
	{
		foreach(RoleInfo roleInfo in roleInfos)
		{
			if (roleInfo.prof == prof)
			{
				return roleInfo;
			}
		}
		return null;
	}
	
	internal void removeEquipFromRole(RoleInfo roleInfo, long equipId)
	{
		RoleEquip re = null;
		// The loop does not stop at a match, so if the id appears more than once, the last entry
		// is removed.
		foreach (RoleEquip equip in roleInfo.equips)
		{
			if(equip.equipId == equipId)
			{
				re = equip;
			}
		}
		if (re != null)
		{
			roleInfo.equips.Remove(re);
		}
	}

    /// <summary>
    /// 判断戒灵是否存在
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
	public bool RingIsActive(int id) 
    {
        bool b = false;
        foreach(RoleRingInfo info in roleRingInfos)
        {
            // A ring counts as active at level 0 or above; a negative level or no record means
            // inactive.
            if (info.itemId == id && info.level >= 0)
            {
                b= true;
                break;
            }
        }
        return b;
	}
}
