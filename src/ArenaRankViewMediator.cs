/*
 * Feeds the ranking view from two sources. The constructor sends GetArenaRankList to request fresh
 * data, and UpdateRankList notifications carry the new list. UpdateRankListFromCache, which the
 * view sends each time it is enabled, redraws from the list stored in the arena model. A null list
 * from either source is skipped.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

/// <summary>
/// 排行榜调停者
/// </summary>
public class ArenaRankViewMediator : AbstractArenaMediator
{
	public new const string NAME = "ArenaRankViewMediator";
	
	public ArenaRankViewMediator(Object view) : base(NAME, view)
	{
  		SendNotification("GetArenaRankList");
	}
	
	private ArenaRankView rankView
	{
		get { return m_viewComponent as ArenaRankView; }
	}
	
	public override IList<string> ListNotificationInterests()
	{
		List<string> list = new List<string>();
		list.Add("UpdateRankList");
		list.Add("UpdateRankListFromCache");
		return list;
	}

	public override void HandleNotification(INotification notification)
	{
		switch(notification.Name)
		{
		case "UpdateRankList":
			UpdateRankList(notification.Body as List<Arena.ArenaItemInfo>);
			break;			
		case "UpdateRankListFromCache":
			List<Arena.ArenaItemInfo> cache = arenaModel.GetRankList();
			// The model may hold no list yet, and in that case nothing is redrawn.
			if (cache != null)
			{
				UpdateRankList(cache);
			}
			break;	
		}
	}
	
	private void UpdateRankList(List<Arena.ArenaItemInfo> list)
	{
		if (list != null)
		{
			rankView.UpdateRankList(list);
		}
	}
}
