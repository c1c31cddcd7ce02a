/// <summary>
/// Constant notification names for new pushed chat messages and for system notices.
/// </summary>
public class ChatNotifications
{
	public const string NEW_MESSAGES_PUSH = "NewMessagesPush";
    public const string SYSTEMNOTICE = "SYSTEM_NOTICE";
}
