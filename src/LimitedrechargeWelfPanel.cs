/*
 * Shows a recharge-bonus activity and opens its tier list. show registers ShowLastTime, starts the
 * loading overlay and sends request 80701 with version 1. The reply sets the remaining time, keeps
 * the tier list and ends the overlay. OpenPayUI hands that list to the LimitedrechargeList popup.
 * OnClosed removes the listener and reopens the activity main page.
 */
using UnityEngine;
using System.Collections.Generic;
using Activity;

public class LimitedrechargeWelfPanel : KUIContent
{
	public const string NAME = "LimitedrechargeWelfPanel";
	
	private ActivityMainItemData data;
	private UILabel lastTime;
	private UILabel desc;
	private UIButton button;
	private int activityType;

	private List<ActivityRechargeItem> list;

	void Awake()
	{
		lastTime = transform.Find("contents/items/lasttime").GetComponent<UILabel>();
		button = transform.Find("contents/bt").GetComponent<UIButton>();
		lastTime.text = string.Empty;
	}
	
	public override void show(Params param)
	{
		base.show();
		
		data = param.Get("ActivityMaindata") as ActivityMainItemData;
		IteraterUILabel(transform);
		
		ModelManager.Instance.kDispatcher.AddEventListener(NAME, ShowLastTime);
		
		LoadingMCManager.Instance.StartLoading(NAME);
		
		HPDoubleRecharge pro = new HPDoubleRecharge();
		pro.version = 1;
		PacketManager.getInstance().sendProto(80701, pro);
	}
	
	public void ShowLastTime(KBaseEvent<string, KEventArgs> args)
	{
		// activityType and time are read through ToString and int.Parse, so any value whose text
		// is an integer works.
		activityType = int.Parse(args.data.Get("activityType").ToString());
		int time = int.Parse(args.data.Get("time").ToString());
		// list stays null until the reply arrives, and OpenPayUI does nothing until then.
		list = args.data.Get("list") as List<ActivityRechargeItem>;
		
		lastTime.text = DateUtil.FormatDayHourAndMin(time);
	
		LoadingMCManager.Instance.EndLoading(NAME);
	}

	public void OpenPayUI()
	{
		if (list == null)
			return;
		Params param = new Params();
		// This key must match the one LimitedrechargeListPanel.show reads.
		param.Set("rechargeList",list);
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.LimitedrechargeList], false);
		UIManager.Instance.PopUI(go, param);
	}
	
	public void OnClosed()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, ShowLastTime);
		UIManager.Instance.HidePop(gameObject, true);
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
		UIManager.Instance.PopUI(go, null);
	}
}
