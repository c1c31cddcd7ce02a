/*
 * Chat panel that binds channel buttons, an input label and a text list, and shows one channel at
 * a time, tracked by chatType. Switching channel clears the log and refills it from ChatModel's
 * stored list for that channel. New pushes arriving through ChatViewMediator are filtered against
 * chatType. The constructor registers the mediator and then selects the world channel, so
 * ChatModel must already be available. Sending posts "SendChatMessage" with the channel and text,
 * then resets the input to its placeholder.
 */
using UnityEngine;
using Chat;
using System.Collections.Generic;

public class ChatView : AbstractBattleGameObject
{
	/// <summary>
	/// 0 for the world channel, 1 for alliance, as set by the channel handlers; compared with
	/// HPChatMsg.type.
	/// </summary>
	int chatType;
	
	UIButton messageButton;
	UIButton allianceChatButton;
	UIButton worldChatButton;
	UIButton goBackButton;
	
	UILabel typeNameLabel;
	UILabel inputLabel;
	UIButton sendButton;
	
	UITextList chatTextList;
	
	ChatViewMediator mediator;
	
	public ChatView(Transform trans) : base(trans)
	{
		messageButton = trans.FindChild("Action Buttons/Grid/Message Button").GetComponent<UIButton>();
		allianceChatButton = trans.FindChild("Action Buttons/Grid/Alliance Chat Button").GetComponent<UIButton>();
		worldChatButton = trans.FindChild("Action Buttons/Grid/World Chat Button").GetComponent<UIButton>();
		goBackButton = trans.FindChild("Action Buttons/Grid/Go Back Button").GetComponent<UIButton>();
		typeNameLabel = trans.FindChild("Title/Title Label").GetComponent<UILabel>();
		inputLabel = trans.FindChild("Input Bar/Input Label").GetComponent<UILabel>();
		sendButton = trans.FindChild("Input Bar/Send Button").GetComponent<UIButton>();
		chatTextList = trans.FindChild("Chat Log").GetComponent<UITextList>();
		
		UIEventListener.Get(messageButton.gameObject).onClick = OnMessageButtonClick;
		UIEventListener.Get(allianceChatButton.gameObject).onClick = OnAllicanChatButtonClick;
		UIEventListener.Get(worldChatButton.gameObject).onClick = OnWorldChatButtonClick;
		UIEventListener.Get(goBackButton.gameObject).onClick = OnGoBackButtonClick;
		
		UIEventListener.Get(sendButton.gameObject).onClick = OnSendButtonClick;
		
		// The placeholder also marks unedited input; OnSendButtonClick refuses to send it.
		inputLabel.text = GetLangValue("@ChatLabe");
		
		mediator = new ChatViewMediator(this);
		RegisterMediator(mediator);
		
		// show world chat
		OnWorldChatButtonClick(null);
	}
	
	public ChatViewMediator ViewMediator
	{
		get { return mediator; }
	}
	
	ChatModel chatModel {
		get {
			return modelManager.GetModel<ChatModel>();
		}
	}
	
	/// <summary>
	/// Messages of other channels are dropped, not buffered. They reappear only when that channel
	/// is selected and refilled from ChatModel.
	/// </summary>
	public void AddNewMessages(List<HPChatMsg> messages)
	{
		foreach (HPChatMsg message in messages)
		{
			// only show the message which is the current chat type
			if (message.type == chatType)
			{
				AddMessageToChatLog(message);
			}
		}
	}
	
	/// <summary>
	/// A null name marks a system message, which gets the fixed 【系统】 label in place of a sender
	/// name. The bracketed hex codes are NGUI colour tags: the first colours the sender and the
	/// second colours the text.
	/// </summary>
	private void AddMessageToChatLog(HPChatMsg message)
	{
		string text = string.Empty;
		if(message.name != null) {
			text = string.Format("[FF1ECA]{0}[{1}]：[000000]{2}", message.name, message.area, message.chatMsg);
		} else {
			text = string.Format("[FF1ECA]【系统】[{0}]：[000000]{1}", message.area, message.chatMsg);
		}
		chatTextList.Add(text);
	}


	void OnMessageButtonClick(GameObject go)
	{
		NoticeManager.Instance.pushNotice (GetLangValue("@CommingSoon"));
	}
	
	/// <summary>
	/// Without an alliance, a notice is shown and chatType and the log stay as they were.
	/// </summary>
	void OnAllicanChatButtonClick(GameObject go)
	{
		RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();

		if (!ModelManager.Instance.GetModel<AllianceModel>().HasAlliance)
		{
			NoticeManager.Instance.pushNotice(GetLangValue("@NotInAllianceMember"));
			return;
		}
		
		chatType = 1;
		typeNameLabel.text = GetLangValue("@GuildChannel");
		
		chatTextList.Clear();
		AddNewMessages(chatModel.AllianceChatMsgs);
	}
	
	void OnWorldChatButtonClick(GameObject go = null)
	{			
		chatType = 0;
		typeNameLabel.text = GetLangValue("@WorldChannel");
		
		chatTextList.Clear();
		AddNewMessages(chatModel.WorldChatMsgs);
	}
	
	void OnGoBackButtonClick(GameObject go)
	{
		SendNotification("HideChatView");
	}
	
	/// <summary>
	/// Rejects whitespace-only input and the untouched placeholder. Accepted text is sent
	/// untrimmed, and the label is reset to the placeholder afterwards.
	/// </summary>
	void OnSendButtonClick(GameObject go)
	{
		if (inputLabel.text.Trim() != string.Empty && inputLabel.text != GetLangValue("@ChatLabe"))
		{
			Params param = new Params();
			param.Set("chatType", chatType);
			param.Set("message", inputLabel.text);
			
			SendNotification("SendChatMessage", param);

			inputLabel.text = GetLangValue("@ChatLabe");
		}
	}
}
