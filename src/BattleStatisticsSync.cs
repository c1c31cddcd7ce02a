/*
 * Deserializes a map statistics packet and passes it to the battle view mediator. When that
 * mediator can't be retrieved, the statistics are discarded because nothing else stores them.
 */
using UnityEngine;
using System.IO;
using PureMVC.Interfaces;


public class BattleStatisticsSync : BaseBattleCommand
{
    public BattleStatisticsSync() : base() {}

    public const string NAME = "BattleStatisticsSync";
    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        
        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();
        
        Battle.HPMapStatisticsSync info = ProtoBuf.Serializer.Deserialize<Battle.HPMapStatisticsSync>(stream);

        if (this.battleViewMediator != null)
        {
            this.battleViewMediator.SetBattleStatData(info);
        }
    }
}
