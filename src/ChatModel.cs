/*
 * Stores incoming chat messages, keeping every message in one list and sorting alliance and world
 * messages into their own lists. System messages are forwarded as a global event instead of going
 * into a channel list. InitModel must run before AddMessages or ClearAllMessages, because it
 * creates the lists.
 */
using System.Collections.Generic;

public class ChatModel : BaseModel
{
    // 所有的聊天消息
    private List<Chat.HPChatMsg> allMsgs;
    // 战盟消息
    private List<Chat.HPChatMsg> allianceChatMsgs;
    // 世界消息
    private List<Chat.HPChatMsg> worldChatMsgs;

    public List<Chat.HPChatMsg> AllMsgs { get { return allMsgs; } }

    public List<Chat.HPChatMsg> AllianceChatMsgs { get { return allianceChatMsgs; } }

    public List<Chat.HPChatMsg> WorldChatMsgs { get { return worldChatMsgs; } }

    public override void InitModel(KEventDispatcher<string> kDispatcher)
    {
        base.InitModel(kDispatcher);
        allMsgs = new List<Chat.HPChatMsg>();
        allianceChatMsgs = new List<Chat.HPChatMsg>();
        worldChatMsgs = new List<Chat.HPChatMsg>();
    }

    public void ClearAllMessages()
    {
        allMsgs.Clear();
        allianceChatMsgs.Clear();
        worldChatMsgs.Clear();
    }

    private void systemNoticeMessage(Chat.HPChatMsg msg)
    {
        KEventArgs args = new KEventArgs();
        args.data["sysMsg"] = msg;
        ModelManager.Instance.kDispatcher.Dispach("SYSTEM_NOTICE", args);
    }

    /// <summary>
    /// 添加聊天消息
    /// </summary>
    public void AddMessages(List<Chat.HPChatMsg> messages)
    {
        foreach (Chat.HPChatMsg msg in messages)
        {
            if (msg.type == 1) // 战盟
            {
                allianceChatMsgs.Add(msg);
            }
            else if (msg.type == 0) // 世界
            {
                worldChatMsgs.Add(msg);
            }
            else if (msg.type == 3) // 系统
            {
                systemNoticeMessage(msg);
            }
        }
        // Every message in the batch is appended to allMsgs after the per-channel sort, including
        // system messages and types other than 0, 1 and 3. The whole batch is then pushed to
        // observers in one notification.
        allMsgs.AddRange(messages);
        SendNotification("NewMessagesPush", messages);
    }
}
