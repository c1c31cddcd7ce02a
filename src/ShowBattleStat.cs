/*
 * Tells the battle view mediator to show its statistics display, and does nothing when that
 * mediator can't be retrieved.
 */
using UnityEngine;
using PureMVC.Interfaces;


public class ShowBattleStat : BaseBattleCommand
{
    public const string NAME = "ShowBattleStat";
    public ShowBattleStat() : base() {}

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        
        if (this.battleViewMediator != null)
        {
            this.battleViewMediator.ShowBattleStat();
        }        
    }
}
