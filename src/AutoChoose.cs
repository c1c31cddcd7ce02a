/*
 * Picks up to six equipment items for smelting and sends the smelt request. onAutoChooseClick
 * fills the static choosedEquip list from EquipModel, trims it to six and dispatches
 * SMELT_SELECTED_EQUIPS. onSmeltClick reads that shared list, builds one HPEquipSmelt request and
 * sends it as protocol 5019, either at once or after a confirm panel. Once a non-empty list has
 * been processed it is set back to null, so a new selection is needed before the next smelt.
 */
using UnityEngine;
using Player;
using EquipOpr;


using Equip;
using System.Collections.Generic;
public class AutoChoose : MonoBehaviour
{
	
	/// <summary>
	/// Static, so it is shared by every instance and by both handlers; null until auto choose runs,
	/// and reset to null after each smelt attempt that gets past the empty check.
	/// </summary>
	public static List<EquipInfo> choosedEquip = null; 
	
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	public void onAutoChooseClick()
	{
		EquipModel m = ModelManager.Instance.GetModel<EquipModel>();
		
		// The list comes back in DESC order, so trimming below keeps the first six entries of that
		// order.
		choosedEquip = m.getEquipByPartAndProfToQuality(-1, 0, EquipModel.SortType.DESC);

		//一次只能熔炼6个
		if (choosedEquip.Count > 6)
		{
            // Example: 9 items gives RemoveRange(6, 3), leaving indexes 0 to 5.
            choosedEquip.RemoveRange(6, choosedEquip.Count - 6);
		}
		// Dispatched only after trimming, so listeners see at most six items.
		ModelManager.Instance.kDispatcher.Dispach(EquipOprCommand.SMELT_SELECTED_EQUIPS);
	}
	
	public void onSmeltClick()
	{
		// On this early return choosedEquip is left as it is.
		if (choosedEquip == null || choosedEquip.Count == 0)
		{
			return;
		}
		HPEquipSmelt proto = new HPEquipSmelt();
		// 0 sends at once, 1 asks with the level message, 2 asks with the quality message; any
		// item that sets 1 wins, because 2 is only set while the value is still 0.
		int eqConfirmType = 0;
		int num = 0;
        equipData eqData;
        RoleInfo mainRole = ModelManager.Instance.GetModel<RoleModel>().mainRole;

		foreach(EquipInfo info in choosedEquip)
		{
			// Caps the request at six ids even if the list holds more: num is 0 to 5 for the six
			// items added, then the loop stops.
			if (num > 5)
			{
				break;
			}
			num++ ;
			proto.equipId.Add(info.id);
            eqData = DataManager.Instance.GetData<equipData>(info.equipId);
            // Example: with the main role at level 40, an item of level 51 sets the level warning,
            // while one of level 50 does not.
            if (eqData.level > mainRole.level + 10)
            {
                eqConfirmType = 1;
            }
            if(eqConfirmType == 0 && eqData.quality == 5)
            {
                eqConfirmType = 2;
            }
		}
		if(proto.equipId.Count > 0)
		{
			
			
            if (eqConfirmType == 0)
			{
				PacketManager.getInstance().sendProto(5019, proto);
			}else if(eqConfirmType == 1){
                Params content = new Params();
                content.Set("title", DataManager.Instance.parseLanSymbol("@ConfirmToRefresh_Title"));
                content.Set("text",DataManager.Instance.parseLanSymbol("@SmeltConfirm_LvMsg"));
                // The delegate captures proto, so the ids collected here are sent only when the OK
                // button is clicked.
                content.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(delegate()
                {
                    PacketManager.getInstance().sendProto(5019, proto);
                }));
                ApplicationFacade.GetInstance().SendNotification("ShowConfirmPanel", content);
            }else if(eqConfirmType == 2){
                Params content = new Params(); 
				content.Set("title", DataManager.Instance.parseLanSymbol("@ConfirmToRefresh_Title"));
                content.Set("text",DataManager.Instance.parseLanSymbol("@SmeltConfirm_Msg"));
				content.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(delegate() {
					PacketManager.getInstance().sendProto(5019, proto);
				}));
				ApplicationFacade.GetInstance().SendNotification("ShowConfirmPanel", content);
			}
		}
		// Cleared even when the send is waiting on the confirm panel; the pending delegate already
		// holds its own proto.
		choosedEquip = null;
	}
}
