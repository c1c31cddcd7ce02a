/*
 * Sends a battle request built from the notification's Params, then sends HIDE_MAP right away
 * without waiting for any reply. Both "battleType" and "battleArgs" must be boxed ints, or the
 * unboxing casts throw.
 */
using UnityEngine;
using PureMVC.Interfaces;


public class RequestBattle : BaseBattleCommand
{
    public const string NAME = "RequestBattle";
    public RequestBattle() : base() 
    {
    }

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        
        Params pms = notification.Body as Params;

        Battle.HPBattleRequest request = new Battle.HPBattleRequest();

        request.battleType = (int)pms.Get("battleType");
        request.battleArgs = (int)pms.Get("battleArgs");

        PacketManager.getInstance().sendProto(204, request);

        this.SendNotification(BattleNotifications.HIDE_MAP);
    }
}
