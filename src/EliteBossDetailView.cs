/*
 * Popup for one elite boss map. Awake registers its mediator, caches buttons and grids, hooks
 * click handlers and shows the challenge count. SetData must then be called with the map data and
 * a level: it instantiates boss and reward items into their grids and shows the sweep button only
 * for passed maps. The buttons send "RequestBattle" to challenge and "SweepBoss" to sweep. Buying
 * attempts goes through "ShowAlert", or through "ShowConfirmPanel" and then "BuyEliteFightTimes".
 * The mediator refreshes the count on "UpdateEliteFightTimes".
 */
using UnityEngine;

public class EliteBossDetailView : KUIContent {

	private const string BOSS_LIST_ITEM_PATH = "UI/Battle/Elite Boss List Item";
	public const string AWARD_ITEM_PATH = "UI/Battle/Elite Boss Award Item";

	/// <summary>
	/// Price of the nth purchase, counted from 1; GetBuyCost repeats the last entry beyond the end.
	/// </summary>
	private static int[] BUY_COUNT_COSTS = new int[] {
		50,
		100,
		100,
		200
	};

	private EliteBossVO data;
	private int level;

	private UIButton closeButton;
	private UIButton challengeButton;
	private UIButton sweepButton;

	private UILabel countLabel;
	private UIButton addCountButton;

	private UIGrid bossGrid;
	private UIGrid awardsGrid;
	private UIGrid buttonGrid;

	public EliteBossDetailView() {
	}

	PlayerBasicInfoModel playerInfoModel {
		get {
			return ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
		}
	}

	void Awake() {
		// Base setup runs before the mediator is created and before children are looked up.
		base.Awake ();
		
		mediator = new EliteBossDetailViewMediator (this);
		RegisterMediator (mediator, true);

		Transform self = transform;
		closeButton = self.FindChild ("Btn_close").GetComponent<UIButton>();
		challengeButton = self.FindChild ("SureBts/Grid/bt2").GetComponent<UIButton>();
		sweepButton = self.FindChild ("SureBts/Grid/bt3").GetComponent<UIButton>();
		buttonGrid = self.FindChild ("SureBts/Grid").GetComponent<UIGrid>();
		countLabel = self.FindChild ("SureBts/Challenge_num").GetComponent<UILabel>();
		addCountButton = self.FindChild ("SureBts/bt2_jia").GetComponent<UIButton>();
		bossGrid = self.FindChild ("middle_contant/boss_list/Grid").GetComponent<UIGrid>();
		awardsGrid = self.FindChild ("middle_contant/rewards_list/item_list").GetComponent<UIGrid>();

		UIEventListener.Get (closeButton.gameObject).onClick = OnCloseButtonClick;
		UIEventListener.Get(challengeButton.gameObject).onClick = OnChallengeButtonClick;
		UIEventListener.Get(addCountButton.gameObject).onClick = OnAddCountButtonClick;
		UIEventListener.Get(sweepButton.gameObject).onClick = OnSweepButtonClick;

		UpdateChallengeCount ();
	}

	public override void hide(){
		base.hide ();
	}
	
	public void UpdateChallengeCount () {
		string text = GetLangValueByParams("@EliteBossChallengeNum", new string[]{playerInfoModel.GetEliteFightTimes().ToString()});
		countLabel.text = text;
	}

	public void SetData (EliteBossVO vo, int level) {
		data = vo;
		this.level = level;
		ShowBossList ();
		ShowAwards ();
		ShowBtns ();
	}

	// show / hide sweep btn.
	void ShowBtns() {
		if (data.passed) {
			sweepButton.gameObject.SetActive(true);
		} else {
			sweepButton.gameObject.SetActive(false);
		}
		// Asks the grid to lay its buttons out again, since the sweep button's visibility may just
		// have changed.
		buttonGrid.repositionNow = true;
	}

	/// <summary>
	/// Each boss gets its own instance, parented to the grid, scaled to 0.8 and given the boss and
	/// the level. Reposition runs once, after all are added.
	/// </summary>
	private void ShowBossList () {
		foreach (monsterData boss in data.bossList) {
			GameObject bossObj = AssetManager.GetInstances().GetGameObject(BOSS_LIST_ITEM_PATH, false);
			bossObj.transform.parent = bossGrid.transform;
			bossObj.transform.localScale = new Vector3(0.8F, 0.8F, 0.8F);
			EliteBossListItem bossCom = bossObj.GetComponent<EliteBossListItem>();
			bossCom.SetData(boss, level);
		}
		
		bossGrid.Reposition ();
	}

	/// <summary>
	/// Lists only awards with isExist set, then always appends one extra item built from an
	/// underscore-separated string chosen by level. Level 30–59 uses the first string and 60–94 the
	/// second. Every other level uses the third: e.g. 45 takes the first, 95 and 10 both take the
	/// third.
	/// </summary>
	void ShowAwards () {
		foreach (EliteBossAwardVO award in data.awards) {
			if (award.isExist) {
				GameObject itemObj = AssetManager.GetInstances().GetGameObject(AWARD_ITEM_PATH, false);
				itemObj.transform.parent = awardsGrid.transform;
				itemObj.transform.localScale = new Vector3(0.8F, 0.8F, 0.8F);;
				EliteBossAwardItem itemCom = itemObj.GetComponent<EliteBossAwardItem>();
				itemCom.SetData(award);
			}
		}

		GameObject ogj = AssetManager.GetInstances().GetGameObject(AWARD_ITEM_PATH, false);
		ogj.transform.parent = awardsGrid.transform;
		ogj.transform.localScale = new Vector3(0.8F, 0.8F, 0.8F);
		EliteBossAwardItem itemC = ogj.GetComponent<EliteBossAwardItem>();
		EliteBossAwardVO eliteAwardVo = null;
		if (30 <= level && level < 60) {
			string[] happyBallInfo = "30000_92002_1".Split('_');
			eliteAwardVo = new EliteBossAwardVO(happyBallInfo);
		} else if (60 <= level && level < 95) {
			string[] happyBallInfo = "30000_92003_1".Split('_');
			eliteAwardVo = new EliteBossAwardVO(happyBallInfo);
		} else {
			string[] happyBallInfo = "30000_92003_3".Split('_');
			eliteAwardVo = new EliteBossAwardVO(happyBallInfo);
		}
		itemC.SetData(eliteAwardVo);

		awardsGrid.Reposition ();
	}

	void OnSweepButtonClick(GameObject go) {
		// Below VIP level 7, only a notice is shown and no sweep is requested.
		if (playerInfoModel.getVipLevel() < 7) {
			NoticeManager.Instance.pushNotice("vip7开启扫荡功能");
			return ;
		}
		Params param = new Params ();
		param.Set ("mapId", data.mapId);
		SendNotification ("SweepBoss", param);
	}

	private void OnCloseButtonClick(GameObject go)
	{
		UIManager.Instance.HidePop (gameObject, true);
	}

	/// <summary>
	/// After requesting the battle, the popup closes and "HideEliteView" is sent.
	/// BattleViewMediator answers it by restoring the battle content and hiding the elite panel.
	/// </summary>
	private void OnChallengeButtonClick(GameObject go)
	{
		Params param = new Params ();
		param.Set ("battleType", (int)Battle.ENUM_ROUND.ELITE);
		param.Set ("battleArgs", data.mapId);
		
		SendNotification("RequestBattle", param);
		
		UIManager.Instance.HidePop (gameObject, true);
		
		// hide elite view
		SendNotification ("HideEliteView");
	}


	/// <summary>
	/// buyTimes is the next purchase's number, and remainTimes is the VIP allowance minus purchases
	/// made. For example, an allowance of 3 with 1 bought gives buyTimes 2, cost 100 and
	/// remainTimes 2. A remainTimes of 0 or less shows an alert instead of the confirm panel.
	/// </summary>
	void OnAddCountButtonClick(GameObject go) {
		vipPrivilegeData vipPrivilegeData = dataManager.GetData<vipPrivilegeData> (playerInfoModel.getVipLevel());
		int buyTimes = playerInfoModel.GetEliteFightBuyTimes () + 1;
		int remainTimes = vipPrivilegeData.eliteMapTimes - playerInfoModel.GetEliteFightBuyTimes();
		Params param = new Params ();
		if (remainTimes <= 0) {
			param.Set("text", GetLangValue("@NoEnoughBuyCountAlertText"));
			SendNotification("ShowAlert", param);
		} else {
			param.Set ("title", GetLangValue("@ArenaPurchaseTimesTitle"));
			param.Set ("text", GetLangValueByParams("@EliteMapBuyTimeMsg", new string[]{buyTimes.ToString(), GetBuyCost(buyTimes).ToString(), playerInfoModel.getVipLevel().ToString(), remainTimes.ToString()}));
			// OnBuy runs only if the player presses OK on the confirm panel.
			param.Set ("onOKButtonClick", new TipPanel.OKButtoClickDelegate(OnBuy));
			SendNotification("ShowConfirmPanel", param);
		}
	}

	void OnBuy () {
		SendNotification ("BuyEliteFightTimes");
	}

	/// <summary>
	/// Maps the purchase number to a price: 1 gives 50 and 4 gives 200. Any count past the table's
	/// length, e.g. 6, also gives 200.
	/// </summary>
	private int GetBuyCost (int count)
	{
		if (count > BUY_COUNT_COSTS.Length) {
			return BUY_COUNT_COSTS [BUY_COUNT_COSTS.Length - 1];
		}
		return BUY_COUNT_COSTS[count - 1];
	}
}
