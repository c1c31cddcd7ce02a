/*
 * Mediator for EliteView that exposes the view through a typed accessor. It subscribes to
 * LoginComplete, whose case in HandleNotification breaks without doing anything.
 */
using UnityEngine;
using PureMVC.Interfaces;
using System.Collections;
using System.Collections.Generic;
public class EliteViewMediator : BaseMediator {
	public new const string NAME = "EliteViewMediator";
	public EliteViewMediator(object view):base(NAME,view)
	{
	}
	protected EliteView eliteView {
		get {
			// Returns null if the view is not an EliteView.
			return m_viewComponent as EliteView;
		}
	}
	public override IList<string> ListNotificationInterests()
	{
		IList<string> result= new List<string>();
		result.Add("LoginComplete");
		return result;
	}
	public override void HandleNotification( INotification notification )
	{
		switch ( notification.Name )
		{
		case "LoginComplete":
			break;
		}
	}
}
