/*
 * Shows the single-recharge reward activity. show builds one ActivityItem per configured reward,
 * named 1, 2, 3 and so on, then requests the state with message 81001. ShowReward sets each tier
 * to claimable or claimed, and UpdateReward marks one tier claimed. The tier ids checked are the
 * keys of needRechargeCount, which match those row names. OnClosed reopens the activity main page,
 * while OpenPayUI opens the recharge view instead.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Activity;


public class SingleRechargeWelfPanel : KUIContent
{	
	public const string NAME = "SingleRecharge";

	public const string UPDATE = "SingleRechargeUpdate";
	//可领奖的充值数量
	public static Dictionary<int, int> needRechargeCount = new Dictionary<int, int>() { { 1, 100 }, { 2, 500 }, { 3, 1000 } };

	private UILabel lastTimeValue;
	private UIGrid grid;
	public GameObject item;
	
	private ActivityMainItemData data;
	private int havepayday;

	void Awake()
	{
		lastTimeValue = transform.Find("contents/items/timevalue").GetComponent<UILabel>();
		grid = transform.Find("contents/Scroll View/Grid").GetComponent<UIGrid>();
		lastTimeValue.text = string.Empty;
	}
	
	public override void show(Params param)
	{
		base.show();
		data = param.Get("ActivityMaindata") as ActivityMainItemData;
		ModelManager.Instance.kDispatcher.AddEventListener(NAME, ShowReward);
		ModelManager.Instance.kDispatcher.AddEventListener(UPDATE, UpdateReward);
		AddRewardItem();
		IteraterUILabel(transform);
		
		LoadingMCManager.Instance.StartLoading(NAME);

		HPAccLoginInfo pro = new HPAccLoginInfo();
		PacketManager.getInstance().sendProto(81001, pro);

		// Puts the scroll panel one depth above this panel so that its rows draw on top.
		grid.transform.parent.GetComponent<UIPanel>().depth = this.transform.GetComponent<UIPanel>().depth + 1;
	}
	
	public void AddRewardItem()
	{
		//先清除
		ClearGrid(grid);
		int i = 1;
		foreach(string temp in data.items)
		{
			ActivityRewardData datatemp = DataManager.Instance.GetData<ActivityRewardData>(int.Parse(temp));
			GameObject itemtemp = NGUITools.AddChild(grid.gameObject,item);
			itemtemp.GetComponent<ActivityItem>().UpdateContent(datatemp,i,NAME);
			// Row names are the 1-based index, which is what FindChild looks up by tier id.
			itemtemp.name = i.ToString();
			i++;
		}
		grid.Reposition();
	}
	
	public void ShowReward(KBaseEvent<string, KEventArgs> args)
	{
		List<int> list = args.data.Get("canGetlist") as List<int>;
		int time = int.Parse(args.data.Get("time").ToString());
		List<int> list1 = args.data.Get("gotlist") as List<int>;
		
		lastTimeValue.text = DateUtil.FormatDayHourAndMin(time);
		
		// needRechargeCount is static, so every instance shares it, and only its keys are read
		// here. Example: canGetlist {1, 2} and gotlist {1} mark tier 1 claimed and tier 2
		// claimable, and leave tier 3 as it was built.
		foreach(KeyValuePair<int, int> keep in needRechargeCount)
		{
			int id = keep.Key;
			// Claimed wins over claimable: an id in both lists is shown as claimed.
			if(!list1.Contains(id))
			{
				if(list.Contains(id))
				{
					Transform itemtemp = grid.transform.FindChild(id.ToString());
					if(itemtemp != null)
					{
						itemtemp.GetComponent<ActivityItem>().SetIsCanGetReward(true);
					}
				}
			}
			else
			{
				Transform itemtemp = grid.transform.FindChild(id.ToString());
				if(itemtemp != null)
				{
					itemtemp.GetComponent<ActivityItem>().SetIsHaveGetReward();
				}
			}
		}
		LoadingMCManager.Instance.EndLoading(NAME);
	}
	
	public void UpdateReward(KBaseEvent<string, KEventArgs> args)
	{
		int time = int.Parse(args.data.Get("time").ToString());
		int itemid = int.Parse(args.data.Get("gotid").ToString());
		
		lastTimeValue.text = DateUtil.FormatDayHourAndMin(time);
		
		foreach(KeyValuePair<int, int> keep in needRechargeCount)
		{
			int id = keep.Key;
			// A gotid that is not a key, such as 4, changes nothing.
			if(itemid == id)
			{
				Transform itemtemp = grid.transform.FindChild(id.ToString());
				itemtemp.GetComponent<ActivityItem>().SetIsHaveGetReward();
			}
		}
	}

	
	public void OnClosed()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, ShowReward);
		ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATE, UpdateReward);

		UIManager.Instance.HidePop(gameObject, true);
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
		UIManager.Instance.PopUI(go, null);
	}
	
	public void OpenPayUI()
	{
		// Listeners are removed here as well as in OnClosed, because this path also hides the
		// panel.
		ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, ShowReward);
		ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATE, UpdateReward);

		UIManager.Instance.HidePop(gameObject, true);
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RechargeView],false);
		UIManager.Instance.PopUI(go, null);
	}
	
	private void ClearGrid(UIGrid grid)
	{
		while(grid.transform.childCount > 0)
		{
			Transform temp = grid.transform.GetChild(0);
			// Destroy is deferred to the end of the frame, so detaching the child is what lowers
			// childCount and ends the loop.
			temp.parent = null;
			Destroy(temp.gameObject);
		}
	}
}
