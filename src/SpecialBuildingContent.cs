/*
 * Lists the special building options for the main role's level and shows reputation and smelt
 * value. Each show rebuilds the grid from all godlyEquipData entries whose level range contains
 * the role level, creating one SpecialItem per entry. The whole view is rebuilt again on every
 * ConsumCommand.ATTRIBUTE_REFRASH event until hide removes the listener.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpecialBuildingContent : KUIContent
{
	public UILabel ReputationLabel;
	public UILabel SmeltingLabel;
	public UIGrid Grid;
	public GameObject itemPrefab;
	
    public override void Awake()
    {
        base.Awake();      
    }

    public override void show()
    {
        UpdateView();
		ModelManager.Instance.AddModelListenner("ConsumCommand.ATTRIBUTE_REFRASH", RefrashView);
    }

    public override void hide()
    {
        base.hide();
		ModelManager.Instance.RemoveModelListener("ConsumCommand.ATTRIBUTE_REFRASH", RefrashView);
    }
	
	private void RefrashView(KBaseEvent<string, KEventArgs> args){
		UpdateView();
	}
	
	public void UpdateView(){
		Dictionary<int, BaseData> godlyEquipDic = dataManager.GetAllData<godlyEquipData>();
		RoleModel roleProxy = this.GetModel<RoleModel>();
		godlyEquipData currentData = null;
		// Each child is detached before Destroy because Unity destroys objects only at the end of
		// the frame; without the detach, childCount would never drop and the loop would not end.
		while(Grid.transform.childCount>0){
			Transform child = Grid.transform.GetChild(0);
			child.parent = null;
			UnityEngine.Object.Destroy(child.gameObject);
		}
		GameObject go = null;
		SpecialItem currentItem;
		foreach(KeyValuePair<int, BaseData> kvp in godlyEquipDic){
			currentData = kvp.Value as godlyEquipData;
			// The range is inclusive at both ends: with minLevel 30 and maxLevel 40, roles of
			// level 30 and level 40 both see the entry.
			if(roleProxy.mainRole.level>=currentData.minLevel && roleProxy.mainRole.level<=currentData.maxLevel){
				Equip.EquipInfo info = new Equip.EquipInfo();
				info.equipId = currentData.equipId;
				info.strength = 1;
				// The preview equipment is built locally rather than fetched; godlyAttrId2 is
				// non-zero, so SpecialItem shows its godly attribute line.
				info.godlyAttrId2 = 1002;
				go = NGUITools.AddChild(Grid.gameObject, itemPrefab);
				currentItem = go.GetComponent<SpecialItem>();
				currentItem.InitItem(info, currentData);
			}	
		}
		// Reposition runs after all children are added so the grid lays out the new rows.
		Grid.Reposition();
		PlayerBasicInfoModel playerModel = this.GetModel<PlayerBasicInfoModel>();
		ReputationLabel.text = GetLangValueByParams("@MyReputation", playerModel.getReputationValue().ToString());
		SmeltingLabel.text = GetLangValueByParams("@MySmelting", playerModel.getSmeltValue().ToString());
	}
	
	public void OnSpecialBuilding(){
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.CompountEquip]);
		UIManager.Instance.PopUI(go, new Params());
	}
}
