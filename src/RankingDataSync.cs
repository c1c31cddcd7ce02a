/*
 * Handles packets for the ranking screen. A reply with opcode 18002 is deserialized with
 * protobuf-net as HPProfRankingListRet and split into two notifications, one for the player's own
 * rank and one for the entry list, which RankingViewMediator forwards to the view. Other opcodes
 * are ignored.
 */
using System.IO;
using PureMVC.Interfaces;
using ProtoBuf;

public class RankingDataSync : AbstractRankingCommand
{
    public RankingDataSync()
    {
    }

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();
        int opcode = packet.getOpcode();
        if (opcode == 18002)
        {
            this.UpdateRankList(stream);
        }
    }

    private void UpdateRankList(Stream stream)
    {
        ProfRank.HPProfRankingListRet hPProfRankingListRet = Serializer.Deserialize<ProfRank.HPProfRankingListRet>(stream);
        base.SendNotification("UpdatePlayerRank", hPProfRankingListRet.selfRank);
        base.SendNotification("UpdateRankList", hPProfRankingListRet.rankInfo);
    }
}
