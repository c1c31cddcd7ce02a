/*
 * Builds the battle screen from named child transforms, wrapping the HUD, content, map, stat and
 * chat areas in helper objects and fetching the elite panel as a component. Start creates these
 * wrappers, then registers a BattleViewMediator, then calls Initialize to hide the secondary
 * panels. The mediator reaches the wrappers through the getters and drives them in response to
 * notifications. Showing the view schedules a delayed guide callback on the content and closes
 * chat. Hiding it schedules a half-second check that may end guide step 3.
 */
using UnityEngine;

/// <summary>
/// 战斗界面
/// </summary>
public class BattleView : BaseUIContent
{
	private BattleHUD battleHUD;
	private BattleContent battleContent;
	private MapView mapView;
	private ChatView chatView;
	private BattleStat battleStat;
	private EliteView eliteView;

	private int battleCountdown;

	void Start ()
	{
		if (InitCommand.debug) {
			// this is a hack, we should register controller from outside
			ApplicationFacade.GetInstance ().SendNotification ("Startup");
		}

		// Child names must match the prefab; if "Elite" is missing, reading .gameObject on the
		// null result throws.
		Transform trans = transform;
		battleHUD = new BattleHUD (trans.FindChild ("HUD"));
		battleContent = new BattleContent (trans.FindChild ("Content"));
		mapView = new MapView (trans.FindChild ("Map"));
		battleStat = new BattleStat (trans.FindChild ("Battle Stat"));
		chatView = new ChatView (trans.FindChild ("Chat"));
		eliteView = trans.FindChild ("Elite").gameObject.GetComponent<EliteView> ();

		// Registered only after every wrapper exists, because the mediator's handlers dereference
		// them through the getters.
		mediator = new BattleViewMediator (this);
		RegisterMediator (mediator, true);



		Initialize ();
	}
	
	/// <summary>
	/// Leaves only the HUD and battle content visible: map, chat, elite panel, stats and the tip
	/// button start hidden.
	/// </summary>
	void Initialize ()
	{
		mapView.Hide ();
		chatView.Hide ();
		eliteView.hide ();
		HideBattleStat ();
		battleContent.HideTipButton ();
	}
	
	public override void Destroy ()
	{
	}
	
	public BattleContent GetBattleContent ()
	{
		return battleContent;
	}

	public BattleHUD GetBattleHUD ()
	{
		return battleHUD;
	}
	
	public MapView GetMapView ()
	{
		return mapView;
	}
	
	public EliteView GetEliteView ()
	{
		return eliteView;
	}

	/// <summary>
	/// Hides nothing itself; it queues a 0.5 s cool time whose callback may end guide step 3.
	/// </summary>
	override public void hide(){

		CoolTimeManager.Instance.addsCoolTime (0.5f, ExcuteStep3Callback);
	}

	/// <summary>
	/// The cool-time manager reports progress through isOver and leftTime; the step is reset only
	/// on the call where isOver is true.
	/// </summary>
	void ExcuteStep3Callback(bool isOver, float leftTime){

		if (isOver) {
			ResetStep3();
		}
	}

	/// <summary>
	/// A HasStep(3) status below 2 makes this dispatch STEP_END with ID 3; a status of 2 or more
	/// sends nothing.
	/// </summary>
	void ResetStep3(){
		
		int step3Status = GuideManager.Instance.HasStep(3);
		if (step3Status < 2) {
			KEventArgs eventArgs = new KEventArgs();
			eventArgs.Set("ID", 3);
			
			MessegeCenter.instance.Dispach("GuideManager.STEP_END", eventArgs);
		}
	}

	/// <summary>
	/// The null check covers a call made before Start has built the wrappers. HideChatView is
	/// always sent, so the mediator closes chat and restores the map name.
	/// </summary>
	override public  void show()
	{
		if (battleContent != null) {
			CoolTimeManager.Instance.addsCoolTime(1.0f, battleContent.ExcuteStep3CallBack);
		}


		SendNotification ("HideChatView");
	}

	
	public void HideWin ()
	{
		battleHUD.HideWin ();
	}
	
	public void HideLose ()
	{
		battleHUD.HideLose ();
	}
	
	public void HideBattleStartText ()
	{
		battleHUD.HideBattleStartText ();
	}
	
	public void ShowBattleStat ()
	{
		battleStat.Show ();
	}

	public void HideBattleStat ()
	{
		battleStat.Hide ();
	}

	public BattleStat GetBattleStat ()
	{
		return battleStat;
	}


	public ChatView GetChatView ()
	{
		return chatView;
	}
}
