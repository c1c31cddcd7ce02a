/*
 * Requests the current camp war info by sending a new HPCampWarInfo message, with no fields set,
 * under opcode 21006.
 */
using PureMVC.Interfaces;

/// <summary>
/// 获取CampWar的信息
/// </summary>
public class GetCampWarInfo : BaseCommand
{
    public const string NAME = "GetCampWarInfo";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        CampWar.HPCampWarInfo ret = new CampWar.HPCampWarInfo();
        packetManager.sendProto(21006, ret);
    }
}
