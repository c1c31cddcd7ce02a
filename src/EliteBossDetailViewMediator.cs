/*
 * Created and registered by EliteBossDetailView in Awake. It listens only for
 * "UpdateEliteFightTimes" and asks the view to re-read the challenge count from
 * PlayerBasicInfoModel.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using System.Collections.Generic;

public class EliteBossDetailViewMediator : BaseMediator {
	public new const string NAME = "EliteBossDetailViewMediator";
	public EliteBossDetailViewMediator(object view) : base(NAME, view) {}
	
	private EliteBossDetailView eliteBossDetailView {
		get { return m_viewComponent as EliteBossDetailView; }
	}

	public override IList<string> ListNotificationInterests()
	{
		IList<string> list = new List<string>();		
		list.Add("UpdateEliteFightTimes");
		return list;
	}
	
	public override void HandleNotification	(INotification notification)
	{
		switch (notification.Name)
		{
			case "UpdateEliteFightTimes":
				eliteBossDetailView.UpdateChallengeCount();
				break;
		}
	}
}
