/*
 * Sends an HPInspireCampWar message with opcode 21008; CampWarRoom raises this command after the
 * player confirms inspiring.
 */
using PureMVC.Interfaces;
/// <summary>
/// 鼓舞
/// </summary>
public class Inspire : BaseCommand
{
    public const string NAME = "Inspire";
    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        CampWar.HPInspireCampWar tempData = new CampWar.HPInspireCampWar();
        packetManager.sendProto(21008,tempData);
    }
}
