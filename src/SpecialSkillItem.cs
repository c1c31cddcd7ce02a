/*
 * One row of the specialization list. initData takes a SkillInfo, resolves its skillData row (the
 * special row above level 1), and fills the icon, name, level, MP cost and description. The
 * upgrade button opens the upgrade popup with that SkillInfo under "skillInfo", the key
 * SkillUpgradeContent.show reads. Awake must have resolved the labels before initData runs.
 */
using UnityEngine;

using Skill;
using System;

public class SpecialSkillItem : KUIContent
{


	/**
	 * 技能本身的ID skill.xls
	 * 
	 * **/
	private SkillInfo skillInfo;

	private UILabel skillname;
	private UILabel skilldesc;
	private UISprite skillIcon ;
	private UILabel costMp ;
	private UILabel skillLevel;


    public void Awake()
    {
        skillname = transform.Find("Content/txt/name").GetComponent<UILabel>();
        costMp = transform.Find("Content/txt/costMp").GetComponent<UILabel>();
        skillIcon = transform.Find("Content/skill_pic/SkilIcon").GetComponent<UISprite>();
        skillLevel = transform.Find("Content/txt/level").GetComponent<UILabel>();
        skilldesc = transform.Find("Content/txt/desc").GetComponent<UILabel>();
        
    }


    public void onUpgradeBtnClick()
    {
        Params param = new Params();
        param.Set("skillInfo", skillInfo);
        GameObject popItem = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.SkillUpgrade], false);

        UIManager.Instance.PopUI(popItem, param);
    }


    public void initData(SkillInfo info)
    {
        skillInfo = info;
        

        skillData skillItem = DataManager.Instance.GetData<skillData>(skillInfo.itemId);

		// Level 1 keeps the base row; higher levels switch to the special row when one is set.
		if (skillItem.specialId != 0 && skillInfo.skillLevel > 1) 
		{
			skillItem = dataManager.GetData<skillData>(skillItem.specialId);
		}

        // Second '/' segment cut at its first '.', e.g. "skill/fire.png" gives "fire".
        skillIcon.spriteName = skillItem.icon.Split("/]"[0])[1].Split("."[0])[0];
		skillname.text = skillItem.name;
		skillLevel.text = "Lv." +  skillInfo.skillLevel;
        if (skillInfo.skillLevel > 1)
        {
            // Built from the row chosen above, e.g. scriptId 7 at level 4 gives 107004.
            int dataId = 100000 + skillItem.scriptId * 1000 + this.skillInfo.skillLevel;
            
            specialSkillParamData preParam = DataManager.Instance.GetData<specialSkillParamData>(dataId);
            // Above level 1 the cost comes from the parameter row; level 1 uses the skill row's
            // own costMP.
            costMp.text = "[00d7ff]消耗MP" + preParam.costMp;
            skilldesc.text = HTMLTextParser.FillParams(skillItem.desc, preParam.paramStr);
        }
        else
        {
            costMp.text = "[00d7ff]消耗MP" + skillItem.costMP;
            skilldesc.text = skillItem.desc;
		}
    }
}
