/*
 * Connects the exchange shop view to PureMVC notifications. On construction it sends ExchangeList
 * to request the shop contents. When UpdateExchangeList arrives, its body is cast to the item list
 * and handed to the view's UpdateHonorList.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

/// <summary>
/// 兑换商店视图
/// </summary>
public class ArenaExchangeViewMediator : AbstractArenaMediator
{
	public new const string NAME = "ArenaExchangeViewMediator";

	public ArenaExchangeViewMediator(Object view) : base(NAME, view)
	{
  		SendNotification("ExchangeList");
	}
	
	private ArenaExchangeView exchangeView
	{
		get { return m_viewComponent as ArenaExchangeView; }
	}
	
	public override IList<string> ListNotificationInterests()
	{
		List<string> list = new List<string>();
		list.Add("UpdateExchangeList"); 
		return list;
	}

	public override void HandleNotification(INotification notification)
	{
		switch(notification.Name)
		{
		case "UpdateExchangeList":
			UpdateRankList(notification.Body as List<HonorShop.HonorShopItem>);
			break;
		}
	}
	
	private void UpdateRankList(List<HonorShop.HonorShopItem> list)
	{
		// A body that is not a HonorShopItem list becomes null through the as cast and is ignored
		// here.
		if (list != null)
		{
			exchangeView.UpdateHonorList(list);
		}
	}
}
