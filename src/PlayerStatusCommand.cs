using Player;
using ProtoBuf;
using PureMVC.Interfaces;

/// <summary>
/// Stores the fight counters and settings of push 107 and tells the map list and the settings
/// screen.
/// </summary>
public class PlayerStatusCommand : BaseCommand
{
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
		HPPlayerStateSync sync = Serializer.Deserialize<HPPlayerStateSync>(packet.generateStream());
		playerInfoModel.PlayerStateData = sync;
		modelManager.Dispach("PlayerStatusCommand");
		SendNotification("UpdateUserStateInfo", sync);
		playerInfoModel.UpdateBossFightTimes(sync.bossFightTimes);
	}
}
