/*
 * Gem-socket panel for one equipment piece with four slots. show reads the EquipInfo from the
 * PROTO_VO param, fills the view and listens for "RefreshEquipBagShow". That event reloads the
 * equipment by id and refills the slots, and hide stops listening. A slot click acts on gemItemId:
 * below zero asks to punch the slot, zero opens gem selection for embedding, and above zero
 * removes the gem. Each request goes through PacketManager and starts the EquipOprCommand loading
 * indicator.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoneDressContent : KUIContent
{
	//宝石镶嵌
	private UILabel bannerLabel;
	private BaseEquip baseEquip;
	private List<BaseItem> itemList;
	private UILabel equipNameLabel;
	/// <summary>
	/// The equipment last passed to UpdateView; OnClickItem reads its equipId, slots and id from
	/// here.
	/// </summary>
	private Equip.EquipInfo equipInfo;

	public override void Awake()
	{
		base.Awake();
		bannerLabel = transform.Find("Banner").GetComponentInChildren<UILabel>();
		baseEquip = transform.Find("bg/EquipItem").GetComponent<BaseEquip>();
		equipNameLabel = transform.Find("bg/EquipNameLabel").GetComponent<UILabel>();
		itemList = new List<BaseItem>();
		// Fills the banner's parameter with "10", the same level that gates slot 1 in OnClickItem.
		bannerLabel.text = HTMLTextParser.FillParams(bannerLabel.text, "10");
		BaseItem item = null;
		// Slots are bg/item1 through bg/item4. Each button click calls the item's OnMouseClick,
		// and the item's MOUSE_CLICK event goes to OnClickItem.
		for (int i = 1; i <= 4; ++i)
		{
			item = transform.Find("bg/item" + i).GetComponent<BaseItem>();
			itemList.Add(item);
			item.GetComponent<UIButton>().onClick.Add(new EventDelegate(item.OnMouseClick));
			item.AddKEventListener(BaseItem.MOUSE_CLICK, OnClickItem);
		}
	}

	public override void show(Params param)
	{
		base.show(param);
		// This local hides the equipInfo field; UpdateView below sets the field.
		Equip.EquipInfo equipInfo = param.Get("PROTO_VO") as Equip.EquipInfo;
		baseEquip.InitItem(equipInfo);

		this.equipNameLabel.text = DataManager.Instance.GetData<equipData>(equipInfo.equipId).name;
		this.UpdateView(equipInfo);
		ModelManager.Instance.AddModelListenner("RefreshEquipBagShow", Refrash);
	}

	void Refrash(KBaseEvent<string,KEventArgs>args) {
		Equip.EquipInfo equip = ModelManager.Instance.GetModel<EquipModel>().GetEquipInfoByAll(baseEquip.GetEquipInfo().id);
		this.UpdateView(equip);
	}

	public override void hide()
	{
		base.hide();
		ModelManager.Instance.RemoveModelListener("RefreshEquipBagShow", Refrash);
	}

	void UpdateView(Equip.EquipInfo equipInfo)
	{
		baseEquip.InitItem(equipInfo);
		this.equipInfo = equipInfo;
		
		Equip.GemInfo gem = null;
		BaseItem item = null;
		// gemInfos needs at least four entries, and slot i shows gemInfos[i].
		for (int i = 0; i < 4; ++i)
		{
			gem = equipInfo.gemInfos[i];
			item = this.itemList[i];
			item.InitItem(gem);
		}

	}

	void OnClickItem(KBaseEvent<string,KEventArgs>args)
	{
		BaseItem item = args.data.Get("TARGET") as BaseItem;
		Equip.GemInfo gem = item.GetGemInfo();

		ItemModel itemModel = ModelManager.Instance.GetModel<ItemModel>();
		if (gem.gemItemId < 0)
		{
			string[] array = null;
			// Slot 1 needs role level 10 or above and costs coins. The cost is the third
			// '_'-separated field of the first comma-separated punchCost entry; for example,
			// "a_b_500,x" gives 500.
			if (gem.pos == 1)
			{
				if (ModelManager.Instance.GetModel<RoleModel>().mainRole.level < 10)
				{
					NoticeManager.Instance.pushNotice(HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@EmbedGemMsg"), "10"));
					return;
				}
				equipData data = DataManager.Instance.GetData<equipData>(equipInfo.equipId);
				string[] punchCost = data.punchCost.Split(',');
				array = new string[]{ GetLangValue("@Coin"),punchCost[0].Split('_')[2]};
			}
			else if (gem.pos == 2)
			{
				// Slots 2, 3 and 4 each cost one of a different hammer item.
				array = new string[]{ GetLangVar("hammer1"), "1"};
			}
			else if (gem.pos == 3)
			{
				array = new string[]{ GetLangVar("hammer2"), "1"};
			}
			else if (gem.pos == 4)
			{
				array = new string[]{ GetLangVar("hammer3"), "1"};
			}
			Params param = new Params();
			// Slots must be punched in order. gemInfos is 0-based and pos is 1-based, so
			// gemInfos[pos-2] is the previous slot; for example, pos 3 checks gemInfos[1], which
			// is slot 2.
			if (gem.pos!=1 && equipInfo.gemInfos[gem.pos-2].gemItemId < 0)
			{
				param.Set("text", GetLangValueByParams("@PlzPunchPreSlot", (gem.pos-1).ToString()));
			}
			else
			{
				param.Set("text", GetLangValueByParams("@PunchSlot_Msg", array));
				param.Set("title", GetLangValue("@PunchSlot_Title"));
				// The punch is sent only when the player confirms. The captured gem supplies this
				// slot's pos.
				param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(
		          delegate ()
					{	
							//打孔
							EquipOpr.HPEquipPunch send = new EquipOpr.HPEquipPunch();
							send.equipId = this.baseEquip.GetEquipInfo().id;
							send.punchPos = gem.pos;
							PacketManager.getInstance().sendProto(5011,send);

							LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
					}
				));
			}
			this.SendNotification("ShowConfirmPanel",param);
		}
		else if (gem.gemItemId == 0)
		{
			Params param = new Params();
			param.Set("PROTO_VO", this.equipInfo);
			GameObject pop = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.SelectGem]);
			SelectGem view = UIManager.Instance.PopUI(pop, param).GetComponent<SelectGem>();
			// The embed request is sent when the gem selector raises SELECT_ITEM, with the picked
			// item's id as stoneId.
			view.AddKEventListener(SelectGem.SELECT_ITEM,
				delegate (KBaseEvent<string, KEventArgs> selectArgs)
				{
					Item.ItemInfo itemProto = selectArgs.data.Get("PROTO_VO") as Item.ItemInfo;
					//宝石镶嵌
					EquipOpr.HPEquipStoneDress send = new EquipOpr.HPEquipStoneDress();
					send.equipId = this.baseEquip.GetEquipInfo().id;
					send.punchPos = gem.pos;
					send.stoneId = itemProto.itemId;
					PacketManager.getInstance().sendProto(5013,send);

					LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
				}
			);
		}
		else
		{
			//卸下
			EquipOpr.HPEquipStoneUndress send = new EquipOpr.HPEquipStoneUndress();
			send.equipId = this.equipInfo.id;
			send.pos = gem.pos;
			PacketManager.getInstance().sendProto(5023,send);

			LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void DressAllGem()
	{
		EquipOpr.HPEquipStoneUndress send = new EquipOpr.HPEquipStoneUndress();
		send.equipId = this.equipInfo.id;
		// Sends the undress opcode 5023 with pos 0 rather than one slot's pos.
		send.pos = 0;
		PacketManager.getInstance().sendProto(5023, send);
		
		LoadingMCManager.Instance.StartLoading(EquipOprCommand.EQUIP_LOADINGNAME);
	}

}
