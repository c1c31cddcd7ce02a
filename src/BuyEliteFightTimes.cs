/*
 * Sends the server a request to buy elite fight times, always for a count of one. The notification
 * body is not read.
 */
using PureMVC.Interfaces;

public class BuyEliteFightTimes : BaseCommand
{
    public const string NAME = "BuyEliteFightTimes";
    
    public BuyEliteFightTimes() : base() {}
    
    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Battle.HPBuyEliteFightTimes req = new Battle.HPBuyEliteFightTimes();
        req.times = 1;
        packetManager.sendProto(11009, req);

    }
}
