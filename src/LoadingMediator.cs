/*
 * Mediator for the loading panel. It listens only for LOADING_UPDATE and passes the notification
 * body, as a string, to the view's UpdateInfo.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;


public class LoadingMediator : AbstractArenaMediator {
	
	public new const string NAME = "LoadingMediator";
	
	public const string LOADING_UPDATE = "LoadingMediator.LOADING_UPDATE";
	static Dictionary<string,int> dj;
	public LoadingMediator(object view)
		: base(NAME, view)
	{
	}
	
	public override IList<string> ListNotificationInterests()
	{
		List<string> interestList;
		interestList = new List<string>();
		interestList.Add(LOADING_UPDATE);
		return interestList;
	}
	
	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
		case LOADING_UPDATE:
			loadingView.UpdateInfo(notification.Body as string);
			break;
		}
	}
	
	LoadingContent loadingView
	{
		// The view passed to the constructor, cast to LoadingContent; a view of any other type
		// gives null.
		get { return m_viewComponent as LoadingContent; }
	}
}
