/*
 * Loss popup for elite battles, built on EliteBossResultView. Awake runs the base setup and then
 * binds three buttons. Each button sends "MainContainMediator.CHANGE_SCENE" with a different ID
 * (3, 6 or 5) and then closes the popup with ClosePop. show only forwards to the base.
 */
using UnityEngine;

public class EliteBossLoseView : EliteBossResultView {

	private UIButton reinforceButton;
	private UIButton mercenaryButton;
	private UIButton skillButton;

	public EliteBossLoseView() {
	}

	protected override void Awake() {
		base.Awake ();
		Transform self = transform;
		reinforceButton = self.FindChild ("middle_contant/down_list/item_1").GetComponent<UIButton>();
		mercenaryButton = self.FindChild ("middle_contant/down_list/hero_1").GetComponent<UIButton>();
		skillButton = self.FindChild ("middle_contant/down_list/skill_1").GetComponent<UIButton>();
		
		UIEventListener.Get (reinforceButton.gameObject).onClick = OnReinforceButtonClick;
		UIEventListener.Get (mercenaryButton.gameObject).onClick = OnMercenaryButtonClick;
		UIEventListener.Get (skillButton.gameObject).onClick = OnSkillButtonClick;
	}

	public override void show (Params param)
	{
		base.show (param);
	}

	private void OnReinforceButtonClick (GameObject go)
	{
		Params param = new Params ();
		param.Set ("ID", 3);
		// The scene change is requested before ClosePop runs, and the other two buttons follow the
		// same order.
		SendNotification ("MainContainMediator.CHANGE_SCENE", param);

		ClosePop ();
	}

	private void OnMercenaryButtonClick (GameObject go)
	{
		Params param = new Params ();
		param.Set ("ID", 6);
		SendNotification("MainContainMediator.CHANGE_SCENE", param);

		ClosePop ();
	}

	private void OnSkillButtonClick (GameObject go)
	{
		Params param = new Params ();
		param.Set ("ID", 5);
		SendNotification ("MainContainMediator.CHANGE_SCENE", param);
		
		ClosePop ();
	}
}
