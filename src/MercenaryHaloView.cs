/*
 * Shows the halo rings of one mercenary. show takes the role from PROTO_VO, UpdateView fills one
 * toggle per matching ring, and SelectHalo shows the toggled ring's state, conditions and cost.
 * ActiveHalo sends the activation request, and the REFRESH_RING listener held between show and
 * hide redraws the view.
 */
using UnityEngine;
using System.Collections.Generic;
using Player;

public class MercenaryHaloView: KUIContent {

	public UILabel ActiveLabel;
	public UILabel StarConditionLabel;
	public UILabel CoinConditionLabel;

	public UILabel HaloDescLabel;

	public UIButton opratorBtn;

	/// <summary>
	/// Toggles matched in order to the role's rings; there must be at least as many toggles as
	/// rings whose mercenaryId matches the role's itemId.
	/// </summary>
	public List<UIToggle> list;

	private RoleInfo roleInfo;

	private ringData currData;

	public override void show (Params param)
	{
		base.show (param);
		roleInfo = param.Get("PROTO_VO") as RoleInfo;
		UpdateView();
		ModelManager.Instance.AddModelListenner(RoleModel.REFRESH_RING, OnRefresh);
	}

	public override void hide ()
	{
		base.hide ();
		ModelManager.Instance.RemoveModelListener(RoleModel.REFRESH_RING, OnRefresh);
	}

	private void OnRefresh (KBaseEvent<string, KEventArgs> args)
	{
		UpdateView();
	}

	public void SelectHalo()
	{
		HaloItem item = null;
		RoleModel model = this.GetModel<RoleModel>();
		foreach (UIToggle toggle in list)
		{
			if (toggle.value)
			{
				item = toggle.GetComponent<HaloItem>();
				currData = item.GetData();
				// Three states: an already active ring disables the button, meeting the star
				// requirement enables it, and anything else disables it. The condition text is
				// prefixed green when the star level suffices and red otherwise.
				if (model.RingIsActive(currData.id))
				{
					ActiveLabel.text = GetLangValue("@HasActivationHalo");
					opratorBtn.isEnabled = false;
				}else if (roleInfo.starLevel >= currData.starLevel)
				{
					ActiveLabel.text = GetLangValue("@ActivationHalo");
					opratorBtn.isEnabled = true;
				}
				else
				{
					ActiveLabel.text = GetLangValue("@NotActivationHalo");
					opratorBtn.isEnabled = false;
				}
				StarConditionLabel.text = (roleInfo.starLevel >= currData.starLevel ? "[00ff00]": "[ff0000]") + currData.condition;
				CoinConditionLabel.text = currData.coinCost.ToString();
				HaloDescLabel.text = currData.desc;
			}
		}
	}

	public void UpdateView()
	{
		RoleModel model = this.GetModel<RoleModel>();
		Dictionary<int, BaseData> dic = dataManager.GetAllData<ringData>();
		ringData data = null;
		int i = 0;
		HaloItem item = null;
		Params p;
		foreach (KeyValuePair<int, BaseData> pair in dic)
		{
			data = pair.Value as ringData;
			if (data.mercenaryId == roleInfo.itemId)
			{ 
				 item = list[i].GetComponent<HaloItem>();
				p = new Params();
				p.Set("PROTO_VO", data);
				item.show(p);
				if (model.RingIsActive(data.id)) {
					item.UpdateEffecActive(true);
				}else {
					item.UpdateEffecActive(false);
				}
				i++;
			}
		}
		SelectHalo();
	}

	public void ActiveHalo()
	{
		RoleModel model = this.GetModel<RoleModel>();
		// Rechecks the SelectHalo conditions before sending; currData is valid only after
		// SelectHalo has run.
		if (!model.RingIsActive(currData.id) && roleInfo.starLevel >= currData.starLevel){
			HPRoleRingActive ring = new HPRoleRingActive();
			ring.itemId = currData.id;
			ring.roleId = roleInfo.roleId;
			PacketManager.getInstance().sendProto(207, ring);
			LoadingMCManager.Instance.StartLoading("RoleCommand");
		}
	}
}
