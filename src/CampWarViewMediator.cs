using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;


/// <summary>
/// Bridges PureMVC notifications to CampWarView: it subscribes to seven names and routes each one
/// to one or two view calls, such as swapping hall and room when the room is opened or closed.
/// </summary>
public class CampWarViewMediator : BaseMediator
{
	public new const string NAME = "CampWarViewMediator";

	private static Dictionary<string, int> da;

	public CampWarViewMediator (object viewComponent) : base(NAME, viewComponent)
	{
	}

	/// <summary>
	/// Casts the registered view component, yielding null if it is not a CampWarView.
	/// </summary>
	private CampWarView campWarView{ get { return m_viewComponent as CampWarView; } }

	public override IList<string> ListNotificationInterests ()
	{
		List<string> messageList = new List<string>{ 
			"ROLE_SKILLS_CHANGED", 
			"SHOW_CAMP_WAR_ROOM", 
			"CLOSE_CAMP_WAR_ROOM", 
			
			"CampWarStateSync",
			"CampWarTimer",
			
			"UPDATE_CAMP_WAR_INFO",
			"SHOW_MY_STAT"
		};

		return messageList;
	}

	override public void HandleNotification (INotification notification)
	{
		switch (notification.Name) {

			case "ROLE_SKILLS_CHANGED":
				campWarView.OnRoleSkillsChanged ();
				break;
			case "SHOW_CAMP_WAR_ROOM":
				campWarView.HideHall ();
				campWarView.ShowRoom ();
				break;
			case "CLOSE_CAMP_WAR_ROOM":
				campWarView.HideRoom ();
				// ShowHall after HideRoom also refreshes timer, state and info, so the hall
				// reappears with current model data.
				campWarView.ShowHall ();
				break;
			
			case "CampWarStateSync":
				campWarView.UpdateCampWarState ();
				break;
			case "CampWarTimer":
				campWarView.UpdateTimer ();
				break;
			case "UPDATE_CAMP_WAR_INFO":
				campWarView.UpdateCampWarInfo ();
				break;
			case "SHOW_MY_STAT":
				campWarView.ShowPersonalInfo ();
				break;
		}
	}
}
