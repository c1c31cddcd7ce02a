/*
 * Handles incoming camp war packets. Execute reads the Packet from the notification body, opens
 * its payload stream and picks a handler by opcode. Each handler deserializes one protobuf message
 * and passes it to CampWarModel, whose setters raise the matching notification; the enter reply
 * instead raises SHOW_CAMP_WAR_ROOM itself. Opcodes not listed fall through and are ignored.
 */
using System.IO;
using PureMVC.Interfaces;
using CampWar;

public class CampWarModuleDataSync : BaseCommand
{
    /// <summary>
    /// Looked up from the model manager on every access rather than cached.
    /// </summary>
    private CampWarModel campWarModel
    {
        get { return (CampWarModel)modelManager.GetModel<CampWarModel>(); }
    }

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        // The notification body must be a Packet; the cast gives null for anything else.
        var packet = notification.Body as Packet;
        var stream = packet.generateStream();

        switch (packet.getOpcode())
        {
            // The server's replies and pushes: 21005 answers entering (21004), 21007 the info
            // (21006).
            case 21007:
                CampWarInfoSync(stream);
                break;
            case 21009:
                LastCampWarRankSync(stream);
                break;
            case 21002:
                CampWarStateSync(stream);
                break;
            case 21005:
                EnterBattlefield(stream);
                break;
        }
    }

    /// <summary>
    /// 阵营战信息同步协议
    /// </summary>
    /// <param name="stream"></param>
    private void CampWarInfoSync(Stream stream)
    {
        HPCampWarInfoSyncS ret = ProtoBuf.Serializer.Deserialize<HPCampWarInfoSyncS>(stream);
        campWarModel.UpdateCampWarInfo(ret);
    }

    /// <summary>
    /// 上次阵营战排名信息同步
    /// </summary>
    /// <param name="stream"></param>
    private void LastCampWarRankSync(Stream stream)
    {
        HPLastCampWarRankInfoSyncS lastCampWarRankSync = ProtoBuf.Serializer.Deserialize<HPLastCampWarRankInfoSyncS>(stream);
        campWarModel.SetLastCampWarRankingInfo(lastCampWarRankSync);
    }

    /// <summary>
    /// 阵营战状态同步协议
    /// </summary>
    /// <param name="stream"></param>
    private void CampWarStateSync(Stream stream)
    {
        HPCampWarStateSyncS stateSync = ProtoBuf.Serializer.Deserialize<HPCampWarStateSyncS>(stream);
        campWarModel.SetCampWarState(stateSync);
    }

    /// <summary>
    /// 进入战场返回
    /// </summary>
    /// <param name="stream"></param>
    private void EnterBattlefield(Stream stream)
    {
        HPEnterBattleFieldRet ret = ProtoBuf.Serializer.Deserialize<HPEnterBattleFieldRet>(stream);
        // A failed entry raises nothing from this handler.
        if (ret.isEnterSucc)
        {
            SendNotification(CampWarNotifications.SHOW_CAMP_WAR_ROOM);
        }
    }
}
