/*
 * Skill lineup panel that shows MAX_LINEUP_COUNT slots for one of three skill bags, picked by a
 * type from 1 to 3. show registers four dispatcher listeners and opens bag 2; skill sync and role
 * refresh rebuild the current bag, and the tab buttons switch bags, all through init. init reuses
 * SkillItem slots across calls and fills unused slots with -1. Order-change events send protocol
 * 4003, moving a skill one slot earlier. The change popup gets the counts left by the last init.
 */
using UnityEngine;
using System.Collections.Generic;

using Skill;
public class SkillUIContent : KUIContent
{

	public GameObject skillItemObj;
	public GameObject skillGrid;
	public UIScrollView scrollview;
	public UIGrid Grid;

	/// <summary>
	/// Created on the first show and kept afterwards, so slot objects are reused across shows and
	/// bag switches.
	/// </summary>
	private List<SkillItem> itemList;

	/**
	 * 最大上阵技能数
	 */
	public static int MAX_LINEUP_COUNT = 4;
	/**
	 * 技能组，与skillType同值
	 */
	public enum SkillType { CampWarSkill = 2 }
	/**
	 * 是攻击技能还是防御技能
	 */
	private int skillType = 0;
	/**
	 * 开启的技能总数
	 */
	private int openSkillNum = 0;
	/// <summary>
	/// Count of non-zero skill ids among the entries placed in slots; reset and recounted by each
	/// init.
	/// </summary>
	private int hasOpenNum = 0;

    /// <summary>
    /// Looked up once on the first show and cached.
    /// </summary>
    private RoleModel rolemodel = null;



	#region MonoBehaviour
	/// <summary>
	/// Tab sprites and buttons, indexed by type minus 1.
	/// </summary>
	public UISprite[] btnMenuS;
	public UIButton[] btnMenuB;
	UILabel skillDesc;
	void Awake()
	{
		base.Awake();
		skillDesc = transform.Find("down/SkillDesc").GetComponent<UILabel>();
	}
	#endregion

	public override void show()
	{
		if (null == itemList)
        {
            itemList = new List<SkillItem>();
        }
		if (null == rolemodel)
           rolemodel = ModelManager.Instance.GetModel<RoleModel>();


		ModelManager.Instance.kDispatcher.AddEventListener(SkillCommand.SKILL_CHANGE_POP, onChangeSkill);
        ModelManager.Instance.kDispatcher.AddEventListener(RoleModel.REFRESH_ROLE, onSkillRoleRefresh);
		ModelManager.Instance.kDispatcher.AddEventListener(SkillCommand.SKILL_CHANGE_ORDER, onSkillChangeOrder);
		ModelManager.Instance.kDispatcher.AddEventListener(SkillCommand.SKILL_INFO_SYNC_S, onSkillSync);


		init(2);
		
	}

	public override void hide()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(SkillCommand.SKILL_CHANGE_POP, onChangeSkill);
        ModelManager.Instance.kDispatcher.RemoveEventListener(RoleModel.REFRESH_ROLE, onSkillRoleRefresh);
		ModelManager.Instance.kDispatcher.RemoveEventListener(SkillCommand.SKILL_CHANGE_ORDER, onSkillChangeOrder);
		ModelManager.Instance.kDispatcher.RemoveEventListener(SkillCommand.SKILL_INFO_SYNC_S, onSkillSync);
	}

	private void onSkillSync(KBaseEvent<string, KEventArgs> args)
	{
		init(skillType);
	}

    private void onSkillRoleRefresh(KBaseEvent<string, KEventArgs> args)
    { 
     init(skillType); 
    }



	/// <summary>
	/// Indexed by type minus 1, so init must only get types 1 to 3; any other value runs past the
	/// array.
	/// </summary>
	private static string[] descArr = {"@Explain1","@Explain2","@Explain3"};
	private void initBtnMenu(int _type)
	{
		for(int i=0; i<3; i++)
		{
			// The selected tab gets btn_105 and the others btn_106; e.g. type 2 highlights index
			// 1.
			if(_type == i+1)
			{
				btnMenuS[i].spriteName = "btn_105";
				btnMenuB[i].normalSprite = "btn_105";
			}else{
				btnMenuS[i].spriteName = "btn_106";
				btnMenuB[i].normalSprite = "btn_106";
			}
		}

		skillDesc.text = DataManager.Instance.parseLanSymbol(descArr[_type - 1]);
	}

	private void init(int _type)
	{
		this.skillType = _type;
		initBtnMenu(this.skillType);
		hasOpenNum = 0;
		int roleId = this.rolemodel.mainRole.roleId;
		SkillModel skillModel = ModelManager.Instance.GetModel<SkillModel>();
		List<int> skillList = null;
		// The bag key is the prefix at index skillType in SkillCommand._PRE plus the role id; a
		// type outside 1 to 3 leaves skillList null.
		switch(this.skillType){
		case 1:
			skillList = skillModel.getSkillsByRoleId(SkillCommand._PRE[1] + roleId);
			break;
		case 2:
			skillList = skillModel.getSkillsByRoleId(SkillCommand._PRE[2] + roleId);
			break;
		case 3:
			skillList = skillModel.getSkillsByRoleId(SkillCommand._PRE[3] + roleId);
			break;
		}
		
		// On a null list the slots keep their previous contents, although the tab and description
		// have already switched.
		if(null == skillList)
		{
			return;
		}
		GameObject go;
		SkillItem item;
		int itemNum = itemList.Count;
		this.openSkillNum = skillList.Count;
		// Always fills exactly four slots. Example: list [101, 0, 205] gives hasOpenNum 2 from
		// slots 0 and 2 and sets slot 3 to -1; entries past the fourth are never shown, but
		// openSkillNum still counts them.
		for (int i = 0; i < MAX_LINEUP_COUNT; i++)
		{
			if(i < itemNum)
			{
				item = itemList[i];
			}else{
				// New slots sit under skillGrid at unit scale and zero position and are named by
				// their index.
				go = NGUITools.AddChild(this.skillGrid.gameObject, this.skillItemObj);
				go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				go.transform.localPosition = new Vector3(0, 0, 0);
				go.name = i.ToString();

				item = go.GetComponent<SkillItem>();
				itemList.Add(item);
			}
			if(i < this.openSkillNum)
			{
				if(skillList[i] != 0)
				{
					hasOpenNum += 1;
				}
                item.initData(skillList[i], i);
			}else{
                item.initData(-1, i);
			}
		}
		
		// Repositions the Grid reference, which is separate from skillGrid.
		this.Grid.repositionNow = true;
	}
	
	private void onChangeSkill (KBaseEvent<string, KEventArgs> args)
	{
		onChangeSkillBtnClick();
	}
	
	private void onSkillChangeOrder(KBaseEvent<string, KEventArgs> args)
	{

		// The event data must carry skillId and srcOrder as boxed ints, or the casts throw.
		int skillId = (int)args.data.Get("skillId");			/** 更换的技能ID */
		int srcOrder = (int)args.data.Get("srcOrder");		/** 更换的源技能位置 */
		HPSkillChangeOrder proto = new HPSkillChangeOrder();
		proto.roleId = rolemodel.mainRole.roleId;
		proto.skillId = skillId;
		proto.srcOrder = srcOrder;
		// Moves the skill one place earlier, e.g. srcOrder 2 goes to 1; the bag sent is the tab
		// open now.
		proto.dstOrder = srcOrder - 1;
		proto.skillBagId = this.skillType;
		PacketManager.getInstance().sendProto(4003, proto);
	}
	
	public void onActBtnClick()
	{
        init(2);
	}
	
	public void onDefBtnClick()
	{
		init(3);
	}
	
	public void onGjBtnClick()
	{
		init(1);
	}
	
	public void onChangeSkillBtnClick()
	{
		// The popup gets the counts left by the most recent init.
		GameObject popItem = AssetManager.GetInstances().GetGameObject(
            UIManager.POP_Path[UIManager.PopName.ChangeSkill], false);
		Params param = new Params();
		param.Set("skillnum", this.openSkillNum);
		param.Set("skiltype", this.skillType);
		param.Set("hasopennum", this.hasOpenNum);
		UIManager.Instance.PopUI(popItem, param);
	}
	
	public void onSkillSpecialBtnClick()
	{
		// A main role below level 55 gets a notice and no popup.
		if(GetModel<RoleModel>().GetMainRoleLevel()<55)
		{
			NoticeManager.Instance.pushNotice("等级需要达到55级才能开启技能专精");
			return;
		}

		GameObject popItem = AssetManager.GetInstances().GetGameObject(
            UIManager.POP_Path[UIManager.PopName.SkillSpecialization], false);
		
		UIManager.Instance.PopUI(popItem , null);
	}
}
