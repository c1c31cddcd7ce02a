/*
 * Mediates the arena info bar. Initialize, polled by the bar, sends RequestArenaInfo once the
 * player id is set and reports whether it did so. The UpdatePlayerArenaInfo reply carries the
 * entry that the bar renders. Null or wrongly typed bodies are ignored.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

/// <summary>
/// 玩家竞技信息栏调停者
/// </summary>
public class PlayerArenaInfoBarMediator : AbstractArenaMediator
{
	public new const string NAME = "PlayerArenaInfoBarMediator";

	public PlayerArenaInfoBarMediator(Object view) : base(NAME, view)
	{

	}
	
	private PlayerArenaInfoBar infoBar
	{
		get { return m_viewComponent as PlayerArenaInfoBar; }
	}

	public bool Initialize()
	{
		if (playerInfoModel.getPlayerId() != 0)
		{
			Request();
		}

		// Returning true tells the bar to stop polling, and that happens only in the same case
		// that sent the request above.
		return playerInfoModel.getPlayerId() != 0;
	}

	public override IList<string> ListNotificationInterests()
	{
		List<string> list = new List<string>();
		list.Add("UpdatePlayerArenaInfo"); 
		return list;
	}
	
	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
		case "UpdatePlayerArenaInfo":
			UpdatePlayerArenaInfo(notification.Body as Arena.ArenaItemInfo);
			break;
		}
	}
	
	private void Request()
	{
		SendNotification("RequestArenaInfo");
	}
	
	public void UpdatePlayerArenaInfo(Arena.ArenaItemInfo info)
	{
		// A body that is not an ArenaItemInfo becomes null through the as cast and leaves the bar
		// unchanged.
		if (info != null)
		{
			infoBar.ShowPlayerArenaInfo(info);
		}
	}
}
