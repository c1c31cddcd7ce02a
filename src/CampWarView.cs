/*
 * Drives the camp war screen: Awake locates the hall, room and personal-stats panel children, then
 * registers a mediator that forwards notifications to the public methods here, which push
 * CampWarModel state, timer and info into the hall and room. show refreshes that state and sends
 * GetCampWarInfo, while the mediator swaps hall and room visibility.
 */
using PureMVC.Interfaces;
using UnityEngine;


public class CampWarView : KUIContent
{
	private CampWarHall hall;
	private CampWarRoom room;
	private PersonalCampWarInfoPanel personalInfo;

	/// <summary>
	/// Fetched from ModelManager on every access rather than cached in a field.
	/// </summary>
	private CampWarModel campWarModel{ get { return ModelManager.Instance.GetModel<CampWarModel>(); } }

	#region base 

	public override void Awake ()
	{
		base.Awake ();
		var myTransform = this.transform;

		hall = myTransform.FindChild ("Hall").GetComponent<CampWarHall> ();
		room = myTransform.FindChild ("Room").GetComponent<CampWarRoom> ();

		personalInfo = myTransform.FindChild ("Room/PersonalCampWarInfoPanel").GetComponent<PersonalCampWarInfoPanel> ();

		kMediator = new CampWarViewMediator (this);
		RegisterMediator (kMediator, true);

		// initial state
		HideRoom ();
		// ShowHall also runs UpdateCampWarState, which calls into both hall and room, so both
		// lookups above must come before it.
		ShowHall ();
		HidePersonalInfo ();
	}

	#endregion

	#region command

	public void ShowHall ()
	{
		if (null != hall) {
			hall.show ();
		}
		UpdateCampWarState ();
	}

	public void HideHall ()
	{
		if (null != hall) {
			hall.hide ();
		}
	}

	public void ShowRoom ()
	{
		room.show ();
	}

	public void HideRoom ()
	{
		room.hide ();
	}

	public void HidePersonalInfo ()
	{
		personalInfo.hide ();
	}

	public void ShowPersonalInfo ()
	{
		personalInfo.show ();
	}

	public override void show ()
	{
		base.show ();
		UpdateCampWarState ();
		SendNotification ("GetCampWarInfo");
		OnRoleSkillsChanged ();

	}

	public override void hide ()
	{
	}

	#endregion

	#region notification

	public void OnRoleSkillsChanged ()
	{
		hall.OnRoleSkillsChanged ();
	}

	public void UpdateCampWarState ()
	{
		UpdateTimer ();
		UpdateState ();
		UpdateCampWarInfo ();
	}


	/// <summary>
	/// Maps the model's integer state onto exactly one hall callback; a value matching none of the
	/// four CampStateType cases leaves the hall unchanged.
	/// </summary>
	public void UpdateState ()
	{
		int state = campWarModel.state;
		switch (state) {
			case (int)CampWar.CampStateType.CAMP_WAR_CLOSED:
				hall.OnWarClosed ();
				break;
			case (int)CampWar.CampStateType.CAMP_WAR_PREPARE:
				hall.OnWarPrepare ();
				break;
			case (int)CampWar.CampStateType.CAMP_WAR_FIGHT:
				hall.OnWarFight ();
				break;
			case (int)CampWar.CampStateType.CAMP_WAR_SHOW_RESULT:
				hall.OnWarShowResult ();
				break;
			default:
				break;
		}
	}

	public void UpdateTimer ()
	{
		hall.UpdateTimer (campWarModel.leftTime);
		room.UpdateTimer (campWarModel.leftTime);
	}

	public void UpdateCampWarInfo ()
	{
		room.UpdateCampWarInfo ();
	}

	#endregion
}
