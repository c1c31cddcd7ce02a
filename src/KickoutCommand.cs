/*
 * Handles a kick-out packet. It sets CoolTimeManager.IsPause, decodes HPPlayerKickout and always
 * ends by sending the LogoutCommand notification. Reason 1 also clears PacketManager's IsDropping
 * flag and shows a tip panel with localized duplicate-login text before the logout.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Player;
using ProtoBuf;
using System.IO;


public class KickoutCommand : MacroCommand {

    public override void Execute(INotification notification)
    {
		CoolTimeManager.Instance.IsPause = true;
        base.Execute(notification);
        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();
        HPPlayerKickout hpplayerKickout = Serializer.Deserialize<HPPlayerKickout>(stream);

        if (hpplayerKickout.reason == 1)
        {
			PacketManager.getInstance().IsDropping = false;
            Params _tipInfo = new Params();
            _tipInfo.Set("title", DataManager.Instance.parseLanSymbol("@LoadingFrameLogretStatsTitle"));
            _tipInfo.Set("text", DataManager.Instance.parseLanSymbol("@DuplicateLogin"));
            ApplicationFacade.GetInstance().SendNotification("ShowTipPanel", _tipInfo); 
        }

        SendNotification(LogoutCommand.NAME);
    }

}
