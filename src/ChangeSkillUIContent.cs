/*
 * Shows a popup in which the player picks which of one role's skills go into a skill bag, with at
 * most skillNum picks, and then sends that choice to the server. show reads the bag number, slot
 * count, current pick count and optional role from its parameters, subscribes to
 * SKILL_CHANGE_SELECT and builds one SkillItem per skill configured for the role. Each item click
 * dispatches SKILL_CHANGE_SELECT, and onChangeSkillSelect updates the hasOpenNum counter and
 * refreshes every item. onSaveBtnClick sends the toggled skills as HPSkillCarry and closes the
 * popup. hide unsubscribes and destroys the items.
 */
using UnityEngine;
using Skill;
using System.Collections.Generic;
using System;

public class ChangeSkillUIContent : KUIContent {
    /// <summary>
    /// Item views under skillGrid; position i equals the index passed to initChangeSkillData, which
    /// is the index each item later sends back in SKILL_CHANGE_SELECT.
    /// </summary>
    private List<SkillItem> itemList;
    public GameObject skillGrid;
    public GameObject skillItemObj;
    public UIPanel scrollPanel;

    /// <summary>
    /// skillNum is the slot cap, skillType is the bag number (1 to 3) used to index
    /// SkillCommand._PRE, and hasOpenNum counts the skills currently picked.
    /// </summary>
    private int skillNum;
    private int skillType;
    private int hasOpenNum;

    private UILabel changeDesc;
    private RoleModel rolemodel;
    private Player.RoleInfo roleInfo;
	
	private void Awake(){
		base.Awake();
		changeDesc = transform.Find("Container/Desc").GetComponent<UILabel>();
	}

	public override void show (Params param)
	{
		base.show(param);
		if(itemList == null)
        {
			itemList = new List<SkillItem>();
		}

        // Each of these keys is read exactly as spelled, including "skiltype", and must hold a
        // boxed int or the cast throws.
        skillNum = (int)param.Get("skillnum");
        skillType = (int)param.Get("skiltype");
        hasOpenNum = (int)param.Get("hasopennum");
        // ROLEINFO is optional; without it the main role is edited.
        roleInfo = param.Get("ROLEINFO") as Player.RoleInfo;
        if (roleInfo == null)
            roleInfo = this.GetModel<RoleModel>().mainRole;
		
		// hide removes this listener again, so each show should be matched by one hide.
		ModelManager.Instance.kDispatcher.AddEventListener(SkillCommand.SKILL_CHANGE_SELECT,onChangeSkillSelect);

		init();
	}

	public override void hide()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(SkillCommand.SKILL_CHANGE_SELECT,onChangeSkillSelect);
		// itemList is set to null so the next show builds new views. Views from this show are
		// destroyed first so they do not stay under skillGrid.
		for (int i = 0; i < itemList.Count; i++)
		{
			UnityEngine.Object.Destroy(itemList[i].gameObject);
		}
		itemList.Clear();
		itemList = null;
	}

    /// <summary>
    /// Picks the carried list and the level to compare against, writes the description, then fills
    /// items. For the main role, bag skillType's list comes from key _PRE[skillType] + roleId and
    /// the role level is used. For any other role, bag 1 is always used and its star level is
    /// compared instead.
    /// </summary>
    private void init()
    {
        SkillModel skillModel = ModelManager.Instance.GetModel<SkillModel>();
        rolemodel = ModelManager.Instance.GetModel<RoleModel>();

        List<Skill.SkillInfo> skillList = skillModel.getSkilsByRoleId(roleInfo.roleId);
        List<int> hasOpenSkills = null;
        int roleLv = 0;
        int skillsLen = skillList.Count;
        if (roleInfo.roleId == rolemodel.mainRole.roleId)
        {
            switch (skillType)
            {
                case 1:
                    hasOpenSkills = skillModel.getSkillsByRoleId(SkillCommand._PRE[1] + roleInfo.roleId);
                    break;
                case 2:
                    hasOpenSkills = skillModel.getSkillsByRoleId(SkillCommand._PRE[2] + roleInfo.roleId);
                    break;
                case 3:
                    hasOpenSkills = skillModel.getSkillsByRoleId(SkillCommand._PRE[3] + roleInfo.roleId);
                    break;
            }
            roleLv = roleInfo.level;
            changeDesc.text = GetLangValueByParams("@ReplaceSkillTex", roleInfo.level.ToString(), hasOpenSkills.Count.ToString());
            // An empty carried list shows a notice and closes the popup before any item is built.
            if (hasOpenSkills.Count == 0)
            {
                NoticeManager.Instance.PushNoticeList(new List<string>() { "5级开启更换技能！"});
                onClose();
                return;
            }
        }
        else
        {
            hasOpenSkills = skillModel.getSkillsByRoleId(SkillCommand._PRE[1] + roleInfo.roleId);
            // The loop below walks down from the star level until a mercenarySkillOpenCfgData row
            // exists. For example, star level 7 with a row only at 5 tries 7, 6 and 5, giving
            // needLvl 5.
            roleLv = roleInfo.starLevel;
            mercenarySkillOpenCfgData data=DataManager.Instance.GetData<mercenarySkillOpenCfgData>(roleLv);
            int i = 0;
            while (data == null)
            {
                i++;
                data = DataManager.Instance.GetData<mercenarySkillOpenCfgData>(roleLv - i);
            }
            int needLvl = data.id;
            changeDesc.text = GetLangValueByParams("@ReplaceMercenarySkillTex", roleInfo.starLevel.ToString(), needLvl.ToString());
        }

        // Existing views are reused by position and missing ones are created. After hide the list
        // starts empty, so a fresh show always creates them.
        int itemsLen = itemList.Count;
        List<skillData> skills = GetSkillDatasByProf(roleInfo.itemId);
        int len = skills.Count;
        for (int i = 0; i < len; i++)
        {
            SkillItem item;
            if (i < itemsLen)
            {
                item = itemList[i];
            }
            else
            {
                GameObject obj = NGUITools.AddChild(skillGrid.gameObject, skillItemObj);
                obj.transform.localScale = new Vector3(1, 1, 1);
                obj.name = "" + i;
                item = obj.GetComponent<SkillItem>();
                itemList.Add(item);
            }

            bool status = false;
            // skills[i] comes from config and skillList[i] from the model, paired by position. A
            // skill is marked picked when its instance id is in the carried list.
            if (skills[i].levelLimit <= roleLv)
            {
                for (int j = 0; j < hasOpenSkills.Count; j++)
                {
                    if (skillList[i].id == hasOpenSkills[j])
                    {
                        status = true;
                        break;
                    }
                }
                item.initChangeSkillData(skillList[i], status, roleLv, i);

                // All slots full passes false, so unpicked items show UnSelectedObj; otherwise
                // every item hides it (see SkillItem.setChangeItemStatus).
                if(hasOpenNum == skillNum)
                {
                    item.setChangeItemStatus(false, true);
                }
                else
                {
                    item.setChangeItemStatus(true, true);
                }
            }
            else
            {
                // A locked skill gets a level-1 placeholder carrying the config id.
                // initChangeSkillData then takes its level-limit branch, shows the unlock text and
                // disables selection.
                Skill.SkillInfo defSkillInfo=new SkillInfo();
                defSkillInfo.itemId = skills[i].id;
                defSkillInfo.skillLevel = 1;
                item.initChangeSkillData(defSkillInfo, false, roleLv, i);
            }
        }

        UIPanel curPan = this.transform.GetComponent<UIPanel>();
        // NGUI draws higher panel depth on top, so the scroll list renders above this popup's own
        // panel.
        scrollPanel.depth = curPan.depth + 1;
    }

	/// <summary>
	/// status is the state the item asks for, the inverse of its current toggle. A pick applies
	/// only while hasOpenNum &lt; skillNum and an unpick only while hasOpenNum &gt; 0. For example,
	/// with skillNum 3 and hasOpenNum 3, a pick request is ignored and the count stays 3.
	/// </summary>
	private void onChangeSkillSelect(KBaseEvent<string, KEventArgs> args)
    {
		int index=(int)args.data.Get("index");
		bool status=(bool)args.data.Get("status");

		if(status)
        {
			if(hasOpenNum<skillNum)
            {
				this.hasOpenNum++;
				itemList[index].setChangeItemStatus(status,false);
			}
		}
        else
        {
			if(hasOpenNum>0)
            {
				this.hasOpenNum--;
				itemList[index].setChangeItemStatus(status,false);
			}
		}

		// Every item is refreshed after the count changes, so reaching or leaving the cap updates
		// all rows at once.
		for(int i=itemList.Count-1;i>=0;i--)
        {
			if(hasOpenNum==skillNum)
            {
				itemList[i].setChangeItemStatus(false,true);
			}
            else
            {
				itemList[i].setChangeItemStatus(true,true);
			}
		}
	}

    /// <summary>
    /// Sends the instance ids of toggled items, or a single 0 when none are toggled, together with
    /// the role and bag number.
    /// </summary>
    public void onSaveBtnClick()
    {
		int itemlen=itemList.Count;
        Skill.HPSkillCarry hpcarry = new Skill.HPSkillCarry();
		for(int i=0;i<itemlen;i++)
        {
			if(itemList[i].changeToggle)
            {
				hpcarry.skillId.Add(itemList[i].skillInfo.id);
			}
		}
		if(hpcarry.skillId.Count==0)
        {
			hpcarry.skillId.Add(0);
		}

        hpcarry.roleId = roleInfo.roleId;
		hpcarry.skillBagId=skillType;
		PacketManager.getInstance().sendProto((Int32)PacketManager.ClientProto.SKILL_CARRY_YC,hpcarry);
        // The loading name equals the one SkillSyncCommand passes to EndLoading after its reply is
        // handled.
        LoadingMCManager.Instance.StartLoading(SkillSyncCommand.LOADING_NAME);

        onClose();
	}
	
    public void onClose()
    {
		UIManager.Instance.HidePop(this.gameObject, true);
	}


    /// <summary>
    /// Splits the role row's comma-separated skills string into ids and looks each one up in order,
    /// so "101,102" yields two skillData entries. A missing role row gives an empty list; a
    /// non-numeric id makes int.Parse throw.
    /// </summary>
    public List<skillData> GetSkillDatasByProf(int itemid)
    {
        List<skillData> _datas = new List<skillData>();
        roleData _data = dataManager.GetData<roleData>(itemid);
        if (_data != null)
        {
            string skillsLv = _data.skills;
            string[] skillidArray = skillsLv.Split(","[0]);
            foreach (string id in skillidArray)
            {
                _datas.Add(dataManager.GetData<skillData>(int.Parse(id)));
            }
        }
        return _datas;
    }
}
