/*
 * Listens only for "NewMessagesPush" and hands its body, a list of HPChatMsg, to
 * ChatView.AddNewMessages, which keeps just the active channel's messages. A body of any other
 * type becomes null through the as cast.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using System.Collections.Generic;
using Chat;

public class ChatViewMediator : BaseMediator
{
	public new const string NAME = "ChatViewMediator";

	public ChatViewMediator(object view) : base(NAME, view) {}

	private ChatView chatView {
		get { return m_viewComponent as ChatView; }
	}

	public override IList<string> ListNotificationInterests()
	{
		IList<string> list = new List<string>();
		
		list.Add("NewMessagesPush");
		
		return list;
	}

	public override void HandleNotification	(INotification notification)
	{
		switch (notification.Name)
		{
			case "NewMessagesPush":
				NewMessagesPush(notification.Body as List<HPChatMsg>);
				break;
		}
	}

	void NewMessagesPush(List<HPChatMsg> messages)
	{
		chatView.AddNewMessages(messages);
	}
}
