/*
 * Shows the cumulative-login reward activity. show builds one ActivityItem per configured reward,
 * named 1, 2, 3 and so on, then requests the login state with message 81601. ShowReward marks each
 * reached day as claimable or claimed and stores the day count that UpdateReward later relies on.
 * Both handlers are registered in show and removed in OnClosed. OnClosed reopens the activity main
 * page only when the panel was not opened from it.
 */
using UnityEngine;
using System.Collections.Generic;
using Activity;

public class LoginRewardPanel : KUIContent 
{
	public const string NAME = "LoginReward";
	public const string UPDATE = "LoginRewardUpdate";

	private UILabel lastTimeValue;
	private UILabel payDayCount;
	private UIGrid grid;
	public GameObject item;
	
	private ActivityMainItemData data;
	private int havepayday;
	/// <summary>
	/// Set from the mainPage param; true means closing must not push the activity main page.
	/// </summary>
	private bool mainPage;

	void Awake()
	{
		lastTimeValue = transform.Find("contents/Container/timevalue").GetComponent<UILabel>();
		payDayCount = transform.Find("contents/Container/daycount").GetComponent<UILabel>();
		grid = transform.Find("contents/Scroll View/Grid").GetComponent<UIGrid>();
		lastTimeValue.text = string.Empty;
	}
	
	public override void show(Params param)
	{
		base.show();
		data = param.Get("ActivityMaindata") as ActivityMainItemData;
		mainPage = (bool)param.Get("mainPage");
		ModelManager.Instance.kDispatcher.AddEventListener(NAME, ShowReward);
		ModelManager.Instance.kDispatcher.AddEventListener(UPDATE, UpdateReward);
		AddRewardItem();
		IteraterUILabel(transform);
		
		LoadingMCManager.Instance.StartLoading(NAME);

		HPAccLoginInfo pro = new HPAccLoginInfo();
		PacketManager.getInstance().sendProto(81601, pro);

		// Puts the scroll panel one depth above this panel so that its items draw on top.
		grid.transform.parent.GetComponent<UIPanel>().depth = this.transform.GetComponent<UIPanel>().depth + 1;
	}
	
	public void AddRewardItem()
	{
		ClearGrid(grid);
		int i = 1;
		foreach(string temp in data.items)
		{
			ActivityRewardData datatemp = DataManager.Instance.GetData<ActivityRewardData>(int.Parse(temp));
			GameObject itemtemp = NGUITools.AddChild(grid.gameObject,item);
			itemtemp.GetComponent<ActivityItem>().UpdateContent(datatemp,i,NAME);
			// Naming each row by its 1-based index lets the handlers find day i with FindChild.
			itemtemp.name = i.ToString();
			i++;
		}
		grid.Reposition();
	}
	
	public void ShowReward(KBaseEvent<string, KEventArgs> args)
	{
		havepayday = int.Parse(args.data.Get("day").ToString());		
		int time = int.Parse(args.data.Get("time").ToString());
		List<int> list = args.data.Get("list") as List<int>;
		
		payDayCount.text = havepayday + DataManager.Instance.parseLanSymbol("@Day");
		lastTimeValue.text = DateUtil.FormatDayHourAndMin(time);
		
		// Example: with day 3 and list {1}, row 1 is marked claimed and rows 2 and 3 claimable.
		// Rows after day 3 keep the state that UpdateContent gave them.
		for(int i = 1;i <= havepayday;i++)
		{
			if(!list.Contains(i))
			{
				Transform itemtemp = grid.transform.FindChild(i.ToString());
				if(itemtemp != null)
				{
					itemtemp.GetComponent<ActivityItem>().SetIsCanGetReward(true);
				}
			}
			else
			{
				Transform itemtemp = grid.transform.FindChild(i.ToString());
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
		List<int> list = args.data.Get("gotids") as List<int>;
		
		lastTimeValue.text = DateUtil.FormatDayHourAndMin(time);
		
		// havepayday comes from the last ShowReward. Until that reply arrives it is 0, and this
		// loop marks nothing.
		for(int i = 1;i <= havepayday;i++)
		{
			if(list.Contains(i))
			{
				Transform itemtemp = grid.transform.FindChild(i.ToString());
				itemtemp.GetComponent<ActivityItem>().SetIsHaveGetReward();
			}
		}
	}
	
	public void OnClosed()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, ShowReward);
		ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATE, UpdateReward);
		if(!mainPage)
		{
			GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
			UIManager.Instance.PopUI(go, null);
		}

		UIManager.Instance.HidePop(gameObject, true);
	}

	private void ClearGrid(UIGrid grid)
	{
		while(grid.transform.childCount > 0)
		{
			Transform temp = grid.transform.GetChild(0);
			// Destroy only takes effect at the end of the frame, so the child is detached first;
			// that lowers childCount and lets the loop end.
			temp.parent = null;
			Destroy(temp.gameObject);
		}
	}
}
