/*
 * Handles a request to view another player by reading the player id from the notification's
 * Params, sending it as a protobuf request and starting a loading indicator named after the
 * opcode.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Snapshot;

public class SeeOtherPlayerInfo : BaseCommand
{
    public const string NAME = "SeeOtherPlayerInfo";

    override public void Execute(INotification notification)
    {
        base.Execute(notification);
        Params param = notification.Body as Params;
        HPSeeOtherPlayerInfo tmPro = new HPSeeOtherPlayerInfo();
        // The value stored under "ID" must be a boxed int for this cast to succeed.
        tmPro.playerId = (int)param.Get("ID");
        packetManager.sendProto((int)IXVEVO.code.SEE_OTHER_PLAYER_INFO_C, tmPro);
        LoadingMCManager.Instance.StartLoading(IXVEVO.code.SEE_OTHER_PLAYER_INFO_C.ToString());
    } 

}
