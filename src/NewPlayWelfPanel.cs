/*
 * Shows the new-player welfare rewards and links to the CD-key and bag screens. show registers two
 * listeners and builds the reward table from data.items. The update event rebuilds the table, and
 * the CD-key event only pushes a notice. OnClosed and OpenBackpackUI both remove the listeners and
 * hide the panel, but only OnClosed reopens the activity main page.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewPlayWelfPanel : KUIContent
{
    public const string UPDATAITEM = "UpdataNewPlayWelfItem";
	
	private UITable table;
	public GameObject item;
	private UISprite cdkeyItem;
	private ActivityMainItemData data;
	private int havepayday;
	
	void Awake()
	{
		table = transform.Find("contents/RechargeWelFareItem/Table").GetComponent<UITable>();
		cdkeyItem = transform.Find("contents/CDkeyBt").GetComponent<UISprite>();
	}
	
	public override void show(Params param)
	{
		base.show();
		data = param.Get("ActivityMaindata") as ActivityMainItemData;
		
		// Listens under the event name defined on DailyGiftPanel.
		ModelManager.Instance.kDispatcher.AddEventListener(DailyGiftPanel.CDKey, showCDKeyReward);
		ModelManager.Instance.kDispatcher.AddEventListener(UPDATAITEM, UpdateNeedCollectItem);
		AddNeedCollectItem();
		IteraterUILabel(transform);
	}
	
	void showCDKeyReward(KBaseEvent<string, KEventArgs> args)
	{
		NoticeManager.Instance.PushNoticeList(new List<string>{"奖励已发送至邮箱，请查收"});
	}
	
	public void UpdateNeedCollectItem(KBaseEvent<string, KEventArgs> args)
	{
		AddNeedCollectItem();
	}
	
	private void AddNeedCollectItem()
	{
		// Clearing first keeps a rebuild from duplicating rows. Each entry is shown with count 1
		// and named by its id text.
		ClearTable(table);
		foreach(string temp in data.items)
		{
			GameObject itemtemp = NGUITools.AddChild(table.gameObject,item);
			itemtemp.GetComponent<ActivityRewardItem>().InitToolItem(int.Parse(temp), 1);
			itemtemp.name = temp;
		}
		table.Reposition();
	}

	/// <summary>
	/// Removes both listeners, then hides and reopens the activity main page.
	/// </summary>
	public void OnClosed()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATAITEM, UpdateNeedCollectItem);
		ModelManager.Instance.kDispatcher.RemoveEventListener(DailyGiftPanel.CDKey, showCDKeyReward);
		UIManager.Instance.HidePop(gameObject, true);
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
		UIManager.Instance.PopUI(go, null);
	}
	
	private void ClearTable(UITable grid)
	{
		while(grid.transform.childCount > 0)
		{
			Transform temp = grid.transform.GetChild(0);
			// Destroy is deferred to the end of the frame, so detaching the child is what lowers
			// childCount and lets the loop end.
			temp.parent = null;
			Destroy(temp.gameObject);
		}
	}
	
	public void OpenCDkeyUI()
	{
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.CDKeyUI], false);
		UIManager.Instance.PopUI(go, null);
	}

	public void OpenBackpackUI()
	{
		Params optp = new Params();
		optp.Set("ID",MainContain.SceneType.Bag);
		// Switches the main scene to the bag by notification before this popup is torn down.
		SendNotification("MainContainMediator.CHANGE_SCENE", optp);

		ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATAITEM, UpdateNeedCollectItem);
		ModelManager.Instance.kDispatcher.RemoveEventListener(DailyGiftPanel.CDKey, showCDKeyReward);

		UIManager.Instance.HidePop(gameObject, true);
	}
}
