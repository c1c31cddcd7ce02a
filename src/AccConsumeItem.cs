/*
 * One row of the accumulated-consumption activity: it shows a title, spawns a reward icon for each
 * GameItem, and labels its button by status. A click with status 3 sends a claim for the row's
 * cfgId. A click with status 2 dispatches ACCCONSUME_RECHARGE, which AccConsumePanel handles by
 * opening the recharge view.
 */
using UnityEngine;
using System.Collections.Generic;
using Activity;

public class AccConsumeItem :KUIContent 
{
	UIGrid rewardTable;
	public GameObject rewardItem;
	private int status=1;//1-已领 2-没达到 3-可领取
	public List<GameItem> datas;
	UILabel titleLabel;
	public GameObject btnG;
	public UILabel btnL;
	private int cfgId=0;
	// Use this for initialization
	void Awake () 
    {
		rewardTable = transform.Find("Table").GetComponent<UIGrid>();
		titleLabel=transform.Find("Label").GetComponent<UILabel>();
	}
	
	/// <summary>
	/// The caller supplies the status, which picks the button text here and the click action in
	/// onBtnClick. Status 1 also turns off the button collider so the row can't be clicked. Any
	/// other status value leaves the label text unchanged.
	/// </summary>
	public void UpdateContent(List<GameItem> vo,int _cfgId,string id,int _status)
	{
		status=_status;
		cfgId=_cfgId;
		datas=vo;
		titleLabel.text=id;
		AddGiftItem();
		switch (status) {
		case 1:btnG.collider.enabled=false;btnL.text="已领取";break;
		case 2:btnL.text="前往充值";break;
		case 3:btnL.text="领取";break;
		}
	}
	public void setVipColor(){
		titleLabel.color=new Color(255,255,0,255);
	}
	public void AddGiftItem()
	{
		// Each reward becomes a child of the table, named by its item id, and the table is
		// repositioned once after all are added.
		foreach(GameItem item in datas)
		{
			GameObject ri = NGUITools.AddChild(rewardTable.gameObject, rewardItem);
            Item.ItemInfo info = new Item.ItemInfo();
            info.id = 99999;
			info.itemId = item.itemId;
			info.count = item.itemCount;
            ri.GetComponent<ActivityRewardItem>().InitItem(info, item.itemType);
            ri.name = item.itemId.ToString();
		}
		rewardTable.Reposition();
	}
	public  void onBtnClick () {
		if(status==3){
			HPGetAccConsumeAward proto=new HPGetAccConsumeAward();
			proto.awardCfgId=cfgId;
			PacketManager.getInstance().sendProto(80403,proto);
		}else if(status==2){
			ModelManager.Instance.kDispatcher.Dispach("ACCCONSUME_RECHARGE",null);
		}
	}
}
