/// <summary>
/// One row in the special building list. InitItem stores the godlyEquipData row and a preview
/// equipment, then fills the level, part, attribute and godly labels from the equipData config.
/// OnSpecialBuilding shows a confirm dialog quoting the costs. On OK, the player's reputation and
/// smelt value are checked locally against the same figures, and only then is a special create
/// request with the config row's id sent.
/// </summary>
public class SpecialItem : KUIContent
{
	public BaseEquip equipItem;
	public UILabel levelAndNameLabel;
	public UILabel attributeLabel;
	public UILabel godlyLabel;
	public UILabel partNameLabel;
	private Equip.EquipInfo equipInfo;
	private godlyEquipData data;
	
	public void OnSpecialBuilding(){
		Params reputationPara = new Params();
		reputationPara.Set("title", GetLangValue("@SpecialBuildEquip_Title"));
		// The figures in the message are the same thresholds checked in OnTipOKButtonClick, so
		// changing one means changing the other.
		reputationPara.Set("text", GetLangValueByParams("@SpecialBuildEquip_Msg", "1000", "8000"));
		reputationPara.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(OnTipOKButtonClick));
		ApplicationFacade.GetInstance().SendNotification("ShowConfirmPanel", reputationPara);
	}
	
	private void OnTipOKButtonClick(){
		PlayerBasicInfoModel player = this.GetModel<PlayerBasicInfoModel>();
		
		// Example: with reputation 1200 and smelt value 7999, only the lack-of-item notice appears
		// and no request is sent.
		if(player.getReputationValue() < 1000 || player.getSmeltValue() < 8000) {
			NoticeManager.Instance.pushNotice(GetLangValue("@LackItem"));
			return;
		}

		EquipOpr.HPEquipSpecialCreate para = new EquipOpr.HPEquipSpecialCreate();
		// data is set by InitItem, so InitItem must have run before the dialog's OK is pressed.
		para.cfgId = data.id;
		PacketManager.getInstance().sendProto((ushort)PacketManager.ProtoID.HP_EQUIP_SPECIAL_CREATE, para);
		LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
	}
	
	public override void Awake(){
		base.Awake();
	}
	
	public void InitItem(Equip.EquipInfo equipInfo, godlyEquipData gdata){
		this.equipInfo = equipInfo;
		this.data = gdata;
		equipItem.InitItem(equipInfo);
		equipData equip = dataManager.GetData<equipData>(equipInfo.equipId);
		levelAndNameLabel.text = GetLangValueByParams("@LevelName", equip.level.ToString(), equip.name);
		partNameLabel.text = dataManager.getVar("equipPart"+equip.part);
		// equipAttr is a comma list of name_value pairs. With two or more pairs, the first two
		// values are shown as a damage range, so "a_10,b_20" shows Damage10 - 20. With one pair,
		// the value follows the localized name of that attribute.
		string[] attributeStr = equip.equipAttr.Split(",".ToCharArray());
		string[] attrArr;
		if(attributeStr.Length > 1) {
			attrArr = attributeStr[0].Split("_".ToCharArray());
			attributeLabel.text = GetLangValue("@Damage")+ attrArr[1];
			attrArr = attributeStr[1].Split("_".ToCharArray());
			attributeLabel.text += " - "+ attrArr[1];
		} else {
		    attrArr = attributeStr[0].Split("_".ToCharArray());
		    attributeLabel.text = GetLangValue("@AttrName_" + attrArr[0]) + attrArr[1];
		}
		UpdateGodlyInfo();
	}

	private void UpdateGodlyInfo()
	{
		int starLevel = 1;
		if (equipInfo.godlyAttrId2 != 0)
		{
			starLevel = equipInfo.starLevel2 > 0 ? equipInfo.starLevel2 : 1;
			equipData data = dataManager.GetData<equipData>(equipInfo.equipId);
			// The godly attribute shown is looked up from the equipment part and index 2, not from
			// the value stored in godlyAttrId2.
			godlyAttrData gdata = dataManager.GetData<godlyAttrData>(FormulaUtil.GetGodlyAttrIdByPart(data.part, 2));
			godlyLabel.text = GetLangValue("@AttrName_" + gdata.attrType) + "+" +GameUtil.GetGodlyAttrNum (gdata.basicArtrType, gdata.attrShowType) + "\n";
		}
	}
}
