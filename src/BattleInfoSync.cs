/*
 * Deserializes an incoming battle-info packet, stores it in the battle model and sets the model's
 * waiting time to 1. A type-1 info is appended to the infos already stored, while any other type
 * clears the stored list before it is added.
 */
using UnityEngine;
using System.IO;
using PureMVC.Interfaces;

public class BattleInfoSync : BaseBattleCommand
{
    public BattleInfoSync() : base() {}

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();

        Battle.BattleInfo battleInfo = ProtoBuf.Serializer.Deserialize<Battle.BattleInfo>(stream);

        if (battleInfo == null)
        {
            return;
        }

        if (battleInfo.battleType != 1 && battleModel.NumBattleInfoList() > 0)
        {
            battleModel.ClearBattleInfoList();
        }

        battleModel.AddBattleInfo(battleInfo);

        battleModel.waitingBattleTime = 1;

    }
}
