/*
 * Tells the battle view mediator to hide its statistics display, and does nothing when that
 * mediator can't be retrieved.
 */
using UnityEngine;
using PureMVC.Interfaces;


public class HideBattleStat : BaseBattleCommand
{
    public const string NAME = "HideBattleStat";
    public HideBattleStat() : base() {}

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        
        if (this.battleViewMediator != null)
        {
            this.battleViewMediator.HideBattleStat();
        }        
    }
}
