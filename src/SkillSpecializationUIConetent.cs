/**
 * Description:  技能专精界面
 */
using UnityEngine;

using System.Collections.Generic;
using Skill;



public class SkillSpecializationUIConetent : KUIContent
{

	
	private UILabel desc;
	private UIGrid grid;
	/// <summary>
	/// Prefab instantiated under the grid once for each skill of the main role.
	/// </summary>
	public GameObject skillItem;

	private UISprite specializeIcon;
	private UILabel specializeName;
	private UILabel specializeDesc;
	private UILabel specializeDesc2;

	#region MonoBehaviour
	
	void Awake()
	{
		base.Awake();
		
		// Awake resolves fixed child paths; if one is missing, Find returns null and GetComponent
		// throws.
		desc = transform.Find("Container/Desc").GetComponent<UILabel>();
		grid = transform.Find("Container/Scroll View/Grid").GetComponent<UIGrid>();

		specializeIcon = transform.Find("topContent/SkillIcon").GetComponent<UISprite>();
		specializeName = transform.Find("topContent/SpecializeName").GetComponent<UILabel>();
		specializeDesc = transform.Find("topContent/SpecializeDesc").GetComponent<UILabel>();
		specializeDesc2 = transform.Find("topContent/SpecializeDesc2").GetComponent<UILabel>();

	}

	#endregion

	public override void show()
	{
		
		// Added on show and removed on hide, so a skill sync rebuilds the view only while the
		// panel is open.
		ModelManager.Instance.kDispatcher.AddEventListener(SkillCommand.SKILL_INFO_SYNC_S, onSkillSync);
		
		updateView();
		

	}
	
	public override void hide()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(SkillCommand.SKILL_INFO_SYNC_S, onSkillSync);
	}

	private void onSkillSync(KBaseEvent<string, KEventArgs> args)
	{

		updateView();
	}


	// 更新界面
	private void updateView() {

		// Old rows are destroyed before new ones are added; Object.Destroy takes effect at the end
		// of the frame.
		clearItems();
		
		int SpecialtySkillLevel = GetModel<SkillModel>().SpecialtySkillLevel;

		desc.text = HTMLTextParser.FillParams(GetLangValue("@SkillspecialtyDesc"),SpecialtySkillLevel.ToString());

		int prof = GetModel<RoleModel>().mainRole.prof;
		// A prof other than 1, 2 or 3 leaves the icon and the three texts as they were.
		if (prof == 1)
		{
			specializeIcon.spriteName = "501";
			specializeName.text = "战无止境";
			
			// Example: level 12 gives 0.32 and 9.6, shown as 9 after Floor; level 15 gives about
			// 0.38 and 11.4, shown as 11.
			float value1 = 0.32f + 0.02f * (SpecialtySkillLevel - 12);
			float value2 = 9.6f + 0.6f *(SpecialtySkillLevel - 12);
			specializeDesc.text = HTMLTextParser.FillParams( GetLangValue("@ProfSpecialSkill1"), value1.ToString(), Mathf.Floor(value2).ToString());

			specializeDesc2.text = "敌手俞强，战意愈烈！";
		}
		else if (prof == 2)
		{
			specializeIcon.spriteName = "502";
			specializeName.text = "黑暗森林";

			// Example: level 12 gives 1.48 and 16; level 14 gives about 1.564 and 18.6, shown as
			// 18.
			float value1 = 1.48f + 0.042f * (SpecialtySkillLevel - 12);
			float value2 = 16 + 1.3f*(SpecialtySkillLevel - 12);
			// This plain text is replaced at once by the filled text on the next line.
			specializeDesc.text = GetLangValue("@ProfSpecialSkill2");
			specializeDesc.text = HTMLTextParser.FillParams(GetLangValue("@ProfSpecialSkill2"), value1.ToString(), Mathf.Floor(value2).ToString());

			specializeDesc2.text = "追猎，或者被猎......";
		}
		else if (prof == 3)
		{
			specializeIcon.spriteName = "503";
			specializeName.text = "魔法编织";
			// Grows by one per level with no offset, e.g. level 20 gives 124.
			float value1 = 104 + 1*SpecialtySkillLevel;
			specializeDesc.text = HTMLTextParser.FillParams(GetLangValue("@ProfSpecialSkill3"),value1.ToString());

			specializeDesc2.text = "名为魔法，实为命运";
		}
		

		// A null list skips row creation, but the grid is still told to reposition.
		List<SkillInfo> list = GetModel<SkillModel>().getSkilsByRoleId(GetModel<RoleModel>().mainRole.roleId);
		if (null != list)
		{
			foreach (SkillInfo info in list) {
				GameObject item = NGUITools.AddChild(grid.gameObject, skillItem);
				// Each row is named by the skill's id.
				item.name = info.id.ToString();
				SpecialSkillItem temp = item.GetComponent<SpecialSkillItem> ();
	            temp.initData(info);
			}
		}
		grid.repositionNow = true;
	}

	void clearItems() {
		foreach (Transform child in grid.transform) {
			Object.Destroy(child.gameObject);
		}
	}

	public void onClose()
	{
		
		UIManager.Instance.HidePop(gameObject, true);
	}
	
	
}
