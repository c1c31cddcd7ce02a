/*
 * Sends a sweep request for the mapId in the notification's Params body as an HPBossWipe packet,
 * using proto id 11007 through packetManager.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Battle;

public class SweepBoss : BaseBattleCommand
{
    /// <summary>
    /// 命令名称.
    /// </summary>
    public const string NAME = "SweepBoss";

	/// <summary>
	/// 扫荡
	/// </summary>
	/// <param name="notification"></param>
	public override void Execute (PureMVC.Interfaces.INotification notification)
	{
        base.Execute(notification);
	    Params gbDta = notification.Body as Params;
	    HPBossWipe data = new HPBossWipe();
	    data.mapId = (int) gbDta.Get("mapId");
        packetManager.sendProto(11007,data);
	}
}
