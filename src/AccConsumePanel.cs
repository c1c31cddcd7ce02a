/*
 * Popup that lists the tiers of the accumulated-consumption activity. show registers three
 * dispatcher listeners and requests the status with packet 80401. The info reply stores the
 * claimed config ids and the consumed amount, then AddRewardItem rebuilds one AccConsumeItem row
 * for each entry of data.items. A claim reply appends the new id and rebuilds, and a recharge
 * event swaps this popup for the recharge view. hide removes the listeners, so show and hide must
 * be called in pairs.
 */
using UnityEngine;
using System.Collections.Generic;
using Activity;
using KEvent = KBaseEvent<string, KEventArgs>;

public class AccConsumePanel :KUIContent {
	
	public const string NAME="AccConsumePanel";
	public const string ACCCONSUME_INFO="ACCCONSUME_INFO";
	public const string ACCCONSUME_REWARD="ACCCONSUME_REWARD";
	public const string ACCCONSUME_RECHARGE="ACCCONSUME_RECHARGE";
	private UIGrid grid;
	public GameObject item;
	private ActivityMainItemData data;
	private UILabel accConsumeLabel;
	private List<int> cfgIds;
	private UILabel lastTime;
	/// <summary>
	/// Rows created by AddRewardItem; ClearGrid destroys exactly these and no other grid children.
	/// </summary>
	private List<AccConsumeItem> itemList;
	private int hasConsume=0;
	private void Awake()
	{
		itemList=new List<AccConsumeItem>();
		grid = transform.Find("contents/Scroll View/Grid").GetComponent<UIGrid>();
		accConsumeLabel = transform.Find("contents/Label").GetComponent<UILabel>();
		lastTime=transform.Find("contents/items/lasttime").GetComponent<UILabel>();
	}
	
	public override void show (Params param)
	{
		base.show ();
		IteraterUILabel (transform);
		// The activity entry passed in by ActivityMainItem; its items list supplies the config ids
		// for the rows.
		data = param.Get("ActivityMaindata") as ActivityMainItemData;
		ModelManager.Instance.kDispatcher.AddEventListener (ACCCONSUME_INFO, GetAwardStatus);
		ModelManager.Instance.kDispatcher.AddEventListener (ACCCONSUME_REWARD, GetAwardRet);
		ModelManager.Instance.kDispatcher.AddEventListener (ACCCONSUME_RECHARGE, GoRecharge);
		LoadingMCManager.Instance.StartLoading (NAME);
		PacketManager.getInstance().sendProto(80401,null);
	}
	void GoRecharge(KEvent args){
		UIManager.Instance.HidePop (gameObject);
		GameObject pop = AssetManager.GetInstances ().GetGameObject (UIManager.POP_Path [UIManager.PopName.RechargeView]);
	    UIManager.Instance.PopUI (pop, null);
	}
	void GetAwardRet(KEvent args){
		LoadingMCManager.Instance.EndLoading (NAME);
		// The granted id is added to cfgIds so the rebuilt row shows as received without another
		// status request.
		HPGetAccConsumeAwardRet info=args.data.Get("info") as HPGetAccConsumeAwardRet;
		cfgIds.Add(info.gotAwardCfgId);
		lastTime.text=DateUtil.FormatDayHourAndMin(info.surplusTime);
		AddRewardItem();
	}
	void GetAwardStatus(KEvent args){
		LoadingMCManager.Instance.EndLoading (NAME);
		HPAccConsumeInfoRet info=args.data.Get("info") as HPAccConsumeInfoRet;
		// Integer division: 950 gold gives hasConsume 3.
		cfgIds=info.gotAwardCfgId;
		hasConsume=info.accConsumeGold/300;
		accConsumeLabel.text = HTMLTextParser.FillParams(GetLangValue("@AccConsumeLabel"), hasConsume.ToString());
		lastTime.text=DateUtil.FormatDayHourAndMin(info.surplusTime);
		AddRewardItem();
	}
	public override void hide ()
	{
		base.hide ();
		ModelManager.Instance.kDispatcher.RemoveEventListener (ACCCONSUME_INFO, GetAwardStatus);
		ModelManager.Instance.kDispatcher.RemoveEventListener (ACCCONSUME_REWARD, GetAwardRet);
		ModelManager.Instance.kDispatcher.RemoveEventListener (ACCCONSUME_RECHARGE, GoRecharge);
	}
	/// <summary>
	/// Each row's state is 2 when the tier's gold/300 exceeds hasConsume. Otherwise it is 1 if the
	/// tier's id is in cfgIds and 3 if not. With hasConsume 12, a tier of 3000 gold needs 10, so it
	/// is 3 until claimed and 1 afterwards.
	/// </summary>
	public void AddRewardItem()
	{
		ClearGrid (grid);
		 
		// key names the row objects 1, 2, 3 and so on, in data.items order.
		int key=1;
		foreach (string id in data.items) {
			accConsumeData item=DataManager.Instance.GetData<accConsumeData>(int.Parse(id));
			GameObject go = NGUITools.AddChild(grid.gameObject, this.item);
			AccConsumeItem acci=go.GetComponent<AccConsumeItem> ();
			int needRMB=item.gold/300;
			int state=2;
			if(needRMB<=hasConsume){
				state=isReceviced(item.id)?1:3;
			}
			acci.UpdateContent(item.rewards,item.id,HTMLTextParser.FillParams(GetLangValue("@AccConsumeNeedLabel"), needRMB.ToString()),state);
			go.name=key.ToString();
			key++;
			itemList.Add(acci);
		}
		
		grid.repositionNow = true;
	}
	/// <summary>
	/// Linear search; a null cfgIds, before the first status reply, counts as not received.
	/// </summary>
	bool isReceviced(int cfgId){
		if(this.cfgIds==null)return false;
		foreach(int id in cfgIds){
			if(cfgId==id)return true;
		}
		return false;
	}
	void ClearGrid(UIGrid grid)
	{
		foreach(AccConsumeItem item in itemList){
			Destroy(item.gameObject);
		}
		itemList.Clear ();
	}
	public void OnClosed()
	{
		UIManager.Instance.HidePop (gameObject);
		GameObject a = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain]);
		UIManager.Instance.PopUI(a);
		
	}
}
