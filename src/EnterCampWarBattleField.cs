/*
 * Join request: if the model says the player has not joined, it sends opcode 21004; otherwise it
 * opens the room directly. In both cases it then requests info with 21006.
 */
using PureMVC.Interfaces;
/// <summary>
/// 请求进入战场
/// </summary>
public class EnterCampWarBattleField : BaseCommand
{
    public const string NAME = "EnterCampWarBattleField";
    private CampWarModel campWarModel
    {
        get { return (CampWarModel)modelManager.GetModel<CampWarModel>(); }
    }
    public override void Execute(INotification notification)
    {
        if (campWarModel.isJoin != 1)
            SendData();
        else
            SendNotification(CampWarNotifications.SHOW_CAMP_WAR_ROOM);
        packetManager.sendProto(21006,null);
    }
    void SendData()
    {
        packetManager.sendProto(21004,null);
    }
}
