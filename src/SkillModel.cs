/*
 * Keeps skill state in memory in two tables. One holds every skill instance keyed by id, filled by
 * SkillCommand. The other holds carried skill id lists keyed by bag prefix plus role id, filled by
 * SkillSyncCommand. UI code reads both. Lookups of unknown keys return null rather than throwing.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillModel :BaseModel
{
	
	public static string SKILL_INFO_SYNC_M="SKILL_INFO_SYNC_M";

    private int specialtySkillLevel;
	
	private Dictionary<int, Skill.SkillInfo> skillListDic=new Dictionary<int,Skill.SkillInfo>();

    //该角色上阵技能
    private Dictionary<string, List<int>> roleSkills = new Dictionary<string, List<int>>();

    public int SpecialtySkillLevel {
        get {
            return specialtySkillLevel;
        }

        set {
            this.specialtySkillLevel = value;
        }
    }

    /// <summary>
    /// Upsert: a repeated id replaces the stored SkillInfo.
    /// </summary>
    public void addSkill(Skill.SkillInfo skill)
    {
		if(this.skillListDic.ContainsKey(skill.id))
        {
			skillListDic[skill.id]=skill;
		}
        else
        {
			skillListDic.Add(skill.id,skill);
		}
	}

   /// <summary>
   /// Scans every stored skill, so the result follows dictionary enumeration order and is empty
   /// when the role has none.
   /// </summary>
   public List<Skill.SkillInfo> getSkilsByRoleId(int _roleId)
   {
        List<Skill.SkillInfo> tList=new List<Skill.SkillInfo>();
		foreach(KeyValuePair<int,Skill.SkillInfo> kvp in skillListDic)
        {
			if(_roleId==kvp.Value.roleId)
				tList.Add(kvp.Value);
		}
		return tList;
	}
	
	public Skill.SkillInfo getSkillById(int id)
    {
		if(skillListDic.ContainsKey(id))
        {
			return skillListDic[id];
		}
		return null;
	}

    /// <summary>
    /// Stores the given list itself and replaces any earlier list for the key.
    /// </summary>
    public void updataRoleSkill(string _roleId, List<int> _ids)
    {
        if (roleSkills.ContainsKey(_roleId))
        {
            roleSkills[_roleId] = _ids;
        }
        else
        {
            roleSkills.Add(_roleId, _ids);
        }
    }

    /// <summary>
    /// Returns null, not an empty list, for a key that has never been synced.
    /// </summary>
    public List<int> getSkillsByRoleId(string _roleIdStr)
    {
        if (roleSkills.ContainsKey(_roleIdStr))
        {
            return roleSkills[_roleIdStr];
        }
        return null;
    }
	
}
