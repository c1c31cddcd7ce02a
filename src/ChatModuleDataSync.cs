/*
 * Handles chat-related server packets and sends outgoing chat. ChatModuleDataSync routes by
 * opcode: pushed chat messages go to the chat model, and an alliance switch packet sets the
 * alliance model's HasAlliance flag, while other opcodes are ignored. SendChatMessage reads
 * "message" and "chatType" from a Params body and sends them as a chat request.
 */
using UnityEngine;
using System.IO;
using PureMVC.Interfaces;

public class ChatModuleDataSync : BaseCommand
{	
    ChatModel chatModel
    {
        get { return this.modelManager.GetModel<ChatModel>(); }
    }

    public ChatModuleDataSync() : base()	{}

    public override void Execute(INotification notification)
    {
    	base.Execute(notification);
    	
        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();

    	switch (packet.getOpcode()) 	
    	{
            case 101:
                ChatMessagesPushHandler(stream);
                break;
            /*改变服务器上聊天频道*/
            case 114:
                Chat.HPAllianceSwitch isServerAllianc = ProtoBuf.Serializer.Deserialize<Chat.HPAllianceSwitch>(packet.generateStream());
                ModelManager.Instance.GetModel<AllianceModel>().HasAlliance = isServerAllianc.tag;
                break;
    		default:
    			break;
    	}
    }

    void ChatMessagesPushHandler(Stream stream)
    {
        Chat.HPPushChat ret = ProtoBuf.Serializer.Deserialize<Chat.HPPushChat>(stream);
        // The pushed message collection is handed to the chat model in a single call.
        chatModel.AddMessages(ret.chatMsg);
    }
}


public class SendChatMessage : BaseCommand
{
	
	public SendChatMessage() : base() {}
	
	public const string NAME = "SendChatMessage";
	
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		
		Params body = notification.Body as Params;
		
		Chat.HPSendChat chat = new Chat.HPSendChat();
		
		chat.chatMsg = body.Get("message") as string;
		
		// "chatType" must be present and boxed as an int. Unboxing null or another boxed type
		// throws here.
		chat.chatType = (int)body.Get("chatType");
		
		this.packetManager.sendProto(200, chat);
	}
}
