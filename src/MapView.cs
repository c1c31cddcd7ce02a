/*
 * Drives the map selection screen from a transform holding a MapViewer, which supplies the widget
 * references. The constructor creates and registers a MapViewMediator, subscribes to the boss
 * challenge event that MapItem dispatches, and wires the buy, gift bag, tips and sweep hook
 * buttons. AddMapItems builds one MapItem per map plus a trailing tip object. Show lays them out,
 * scrolls to the end and may start guide step 4 for low-level roles. A boss challenge becomes a
 * RequestBattle notification when fights remain; otherwise a tips panel offers to buy fights,
 * priced from BUY_BOSS_COUNT_COST.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using Player;
using Battle;

public class MapView : AbstractBattleGameObject
{
	public const string OnChallengeBoss = "MapView.OnChallengeBossButtonClick";
	private const string MAP_ITEM_PATH = "UI/Battle/Map Item";
	private const string MAP_ITEM_TIP_PATH = "UI/Battle/Map Item Tip";
	/// <summary>
	/// Holds the last count passed to ShowTimes.
	/// </summary>
	private int times = 0;
	/// <summary>
	/// Price of the Nth extra-fight purchase, counted from 1; purchases past the end of the list
	/// use the last price.
	/// </summary>
	private static readonly List<int> BUY_BOSS_COUNT_COST = new List<int>(new int[] { 50, 100, 100, 200 });
	private PlayerInfo playerInfo;
	private HPPlayerStateSync playerStateInfo;
	private GameObject mapItemTipObj;
	private GameObject mapItemTipObjLeftIcon;
	private GameObject mapItemTipObjRightIcon;
	
	private MapViewMediator mediator;
	
	public MapViewMediator ViewMediator { get { return mediator; } }

	private MapViewer Viewer;
	
	public MapView(Transform trans)
		: base(trans)
	{
		// Viewer is set before the mediator is created, because the mediator's constructor may
		// already call AddMapItems, which reads Viewer.
		Viewer = trans.GetComponent<MapViewer>();
		mediator = new MapViewMediator(this);
		
		RegisterMediator(mediator);
		
		if (playerInfo == null && ModelManager.Instance.GetModel<PlayerBasicInfoModel>().PlayerInfoData != null)
		{
			playerInfo = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().PlayerInfoData;
		}
		
		ModelManager.Instance.kDispatcher.AddEventListener(MapView.OnChallengeBoss, OnChallengeBossButtonClick);
		UIEventListener.Get(Viewer.buyButton.gameObject).onClick = OnBuyButtonClick;
		UIEventListener.Get(Viewer.GotoGiftbagBtn.gameObject).onClick = OnGotoGiftbagClick;
		UIEventListener.Get(Viewer.BuyFightTimesBtn.gameObject).onClick = OnBuyFightTimesClick;
		UIEventListener.Get(Viewer.BuyFightTimesHideBtn.gameObject).onClick = OnBossTipsHideClick;
		UIEventListener.Get(Viewer.SweepBossBtn.gameObject).onClick = OnSweepBossHookClick;
		Viewer.SweepBossHook.SetActive(ModelManager.Instance.GetModel<BattleModel>().SweepBossHook);
		Viewer.SweepBossHookOptions.SetActive(false);
		ModelManager.Instance.AddModelListenner("ConsumCommand.ATTRIBUTE_REFRASH", refreshPlayerInfo);
	}
	
	private void OnSweepBossHookClick(GameObject go)
	{
		// The new hook value is pushed to each item before it is saved in the model.
		bool hook = !ModelManager.Instance.GetModel<BattleModel>().SweepBossHook;
		
		foreach (Transform child in Viewer.mapItemsTable.transform)
		{
			MapItem mapItem = child.GetComponent<MapItem>();

			// The trailing tip object has no MapItem, which is why this null check is needed.
			if (null != mapItem)
			{
				mapItem.SetSweepBossBtnStatus(hook);
			}
		}
		
		ModelManager.Instance.GetModel<BattleModel>().SweepBossHook = hook;
		Viewer.SweepBossHook.SetActive(hook);
	}
	
	private void OnBuyFightTimesClick(GameObject go)
	{
		// Reuses the buy flow; the sender argument is not read there.
		OnBuyButtonClick (null);
		Viewer.BossTips.SetActive(false);
	}
	
	public void OnBossTipsHideClick(GameObject go)
	{
		Viewer.BossTips.SetActive(false);
	}
	
	private void OnGotoGiftbagClick(GameObject go)
	{	
		Viewer.BossTips.SetActive(false);
		 
		GameObject popUI = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.DailyGiftUI], false);
		UIManager.Instance.PopUI(popUI, null);
	}
	
	private void OnChallengeBossButtonClick(KBaseEvent<string, KEventArgs> args)
	{
		// With no fights left, the tips panel is shown instead of a battle request.
		if (0 < ModelManager.Instance.GetModel<PlayerBasicInfoModel>().BossFightTimes)
		{
			Params param = new Params();
			param.Set("battleType", (int)args.data.Get("battleType"));
			param.Set("battleArgs", args.data.Get("battleArgs"));
			SendNotification("RequestBattle", param);
		}
		else
		{
			Viewer.BossTips.SetActive(true);
		}
	}
	
	public void AddMapItems(List<mapData> list, int currentMapId, int newMapId)
	{
		ClearItems();

		// Sweep options appear for VIP level 1 and above.
		if (1 <= ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getVipLevel())
		{
			Viewer.SweepBossHookOptions.SetActive(true);
		}

		foreach (mapData data in list)
		{
			GameObject item = AssetManager.GetInstances().GetGameObject(MAP_ITEM_PATH, false);
			item.transform.parent = Viewer.mapItemsTable.transform;
			item.transform.localScale = new Vector3(1, 1, 1);
			
			MapItem mapItem = item.GetComponent<MapItem>();
			if (mapItem != null)
			{
				mapItem.SetMapData(data, currentMapId, newMapId);
			}
		}
		
		//添加历史战斗的Tip显示于列表尾部
		mapItemTipObj = AssetManager.GetInstances().GetGameObject(MAP_ITEM_TIP_PATH, false);
		mapItemTipObjLeftIcon = mapItemTipObj.transform.FindChild("Left Icon").gameObject;
		mapItemTipObjRightIcon = mapItemTipObj.transform.FindChild("Right Icon").gameObject;
		mapItemTipObj.transform.parent = Viewer.mapItemsTable.transform;
		mapItemTipObj.transform.localScale = new Vector3(1, 1, 1);
		
		Viewer.mapItemsTable.Reposition();
		Viewer.mapScrollView.ResetPosition();
		// Layout has to come first, because ScrollToEnd reads whether the scroll view can move.
		ScrollToEnd();
	}
	
	private void ExecuteStep4CallBack(bool isOver, float leftTime)
	{
		if (isOver)
		{
			ExecuteStep4();
		}
	}
	
	private void ExecuteStep4()
	{
		// At least one built item is needed, because the guide attaches to the first child.
		if (Viewer.mapItemsTable == null || Viewer.mapItemsTable.transform.childCount == 0)
		{
			return;
		}
		
		int hasStep = GuideManager.Instance.HasStep(4);
		int hasStep2 = GuideManager.Instance.HasStep(3);
		// Runs only for a main role at level 4 or below, with HasStep(4) at most -1 and HasStep(3)
		// above 1.
		if (ModelManager.Instance.GetModel<RoleModel>().mainRole.level <= 4 && hasStep <= -1 && hasStep2 > 1)
		{
			// The first child is the first map in the list, since items are added in list order
			// and the tip is added last.
			MapItem mapItem = Viewer.mapItemsTable.transform.GetChild(0).GetComponent<MapItem>();
			mapItem.AddSweepBossDelegate(new EventDelegate(EndStep4));
		}
	}
	
	private void EndStep4()
	{
		GuideManager.Instance.EndStep(4, 1);
	}
	
	private void ShowTipItemIcons()
	{
		if (mapItemTipObjLeftIcon != null)
		{
			mapItemTipObjLeftIcon.SetActive(true);
		}
		if (mapItemTipObjRightIcon != null)
		{
			mapItemTipObjRightIcon.SetActive(true);
		}
	}
	
	private void HideTipItemIcons()
	{
		if (mapItemTipObjLeftIcon != null)
		{
			mapItemTipObjLeftIcon.SetActive(false);
		}
		if (mapItemTipObjRightIcon != null)
		{
			mapItemTipObjRightIcon.SetActive(false);
		}
	}
	
	public void ClearItems()
	{
		foreach (Transform child in Viewer.mapItemsTable.transform)
		{
			UnityEngine.Object.Destroy(child.gameObject);
		}
	}
	
	public override void Show()
	{
		base.Show();
		Viewer.mapTipLabel.text = GetLangValue("@MapExplain");
		HideTipItemIcons();
		Viewer.mapItemsTable.Reposition();
		Viewer.mapScrollView.ResetPosition();
		ScrollToEnd();
		
		// ExecuteStep4 runs once the 0.5 second timer reports that it is over.
		if (ModelManager.Instance.GetModel<RoleModel>().mainRole.level <= 4)
		{
			//开始添加步骤4
			CoolTimeManager.Instance.addsCoolTime(0.5f, ExecuteStep4CallBack);
		}
		
		refreshPlayerInfo(null);
	}
	
	public void ScrollToEnd()
	{
		// With a scroll bar and content that can scroll, the bar is set to its end value of 1.
		// Otherwise the bar goes to 0 and the view is reset 0.1 seconds later.
		if (Viewer.mapScrollView.verticalScrollBar != null && Viewer.mapScrollView.shouldMove)
		{
			Viewer.mapScrollView.verticalScrollBar.value = 1.0f;
		}
		else
		{
			// verticalScrollBar is only written on this branch when it is set.
			if (Viewer.mapScrollView.verticalScrollBar != null)
			{
				Viewer.mapScrollView.verticalScrollBar.value = 0.0f;
			}
			CoolTimeManager.Instance.addsCoolTime(0.1f, UpdateMapListCallback);
		}
	}
	
	private void UpdateMapListCallback(bool isOver, float leftTime)
	{
		if (isOver)
		{
			// The timer deletes itself when it finishes, so this callback acts only once.
			CoolTimeManager.Instance.deleteCoolTime(UpdateMapListCallback);
			Viewer.mapScrollView.ResetPosition();
			refreshPlayerInfo(null);
		}
	}

	private void refreshPlayerInfo(KBaseEvent<string, KEventArgs> args)
	{
	}
	
	public void ShowSelected(int currentMapId, int newMapId)
	{
		foreach (Transform child in Viewer.mapItemsTable.transform)
		{
			MapItem mapItem = child.GetComponent<MapItem>();
			// Skips the tip object and any item never given data, because SetMapData with null
			// data needs a stored map.
			if (mapItem != null && mapItem.Data != null)
			{
				mapItem.SetMapData(null, currentMapId, newMapId);
			}
		}
	}
	
	public void ShowTimes(int _times)
	{
		times = _times;
		// The count follows a colour tag in the label markup.
		Viewer.timesLabel.text = GetLangValue("@TodayYouCanChallenge") + " [00ff00]" + times;
	}

  public void SetPlayerInfo(PlayerInfo info)
  {
    // Null updates are ignored, so the last known info is kept.
    if (info != null)
    {
      playerInfo = info;
    }
  }
  
	public void SetPlayerStateInfo(HPPlayerStateSync stateInfo)
	{
		if (stateInfo != null)
		{
			playerStateInfo = stateInfo;
		}
	}
	
	private void OnBuyButtonClick(GameObject go)
	{
		if (playerInfo != null)
		{
			vipPrivilegeData vipPrivilege = dataManager.GetData<vipPrivilegeData>(playerInfo.vipLevel);
			string buyBossMsg = GetLangValue("@MapBuyTimeMsg");
			// Four fill values: the next purchase number, its price, the VIP level and the
			// purchases left. After 1 purchase with a VIP allowance of 3, these are 2, 100, the
			// level and 2. playerStateInfo is read unchecked, so a state update must have arrived
			// first.
			string msg = HTMLTextParser.FillParams(buyBossMsg, new string[]
				{ (playerStateInfo.bossFightBuyTimes + 1).ToString(), buyBossCountCost(playerStateInfo.bossFightBuyTimes + 1).ToString(), playerInfo.vipLevel.ToString(), (vipPrivilege.canBuyBossCount - playerStateInfo.bossFightBuyTimes).ToString() });
			Params param = new Params();
			param.Set("title", GetLangValue("@ArenaPurchaseTimesTitle"));
			param.Set("text", msg);
			param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(BuyBossCount));
			SendNotification("ShowConfirmPanel", param);
		}
	}
	
	private void BuyBossCount()
	{
		HPBuyBossFightTimes hpBuyBossFightTimes = new HPBuyBossFightTimes();
		hpBuyBossFightTimes.times = 1;
		// Sends a request for one purchase under the fixed message id.
		packetManager.sendProto(11005, hpBuyBossFightTimes);
	}
	
	private int buyBossCountCost(int times)
	{
		int val = 0;
		// A times value of 1 gives 50, 2 and 3 give 100, 4 gives 200, and any higher count also
		// gives 200.
		if (times > BUY_BOSS_COUNT_COST.Count)
		{
			val = BUY_BOSS_COUNT_COST[BUY_BOSS_COUNT_COST.Count - 1];
		}
		else
		{
			val = BUY_BOSS_COUNT_COST[times - 1];
		}
		return val;
	}
}
