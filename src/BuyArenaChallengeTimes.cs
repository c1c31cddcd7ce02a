/*
 * Command that sends an empty request to buy challenge tries under BUY_CHALLENGE_TIMES_C;
 * ArenaChallengeView runs it after the player confirms.
 */
using PureMVC.Interfaces;

//打竞技场时购买挑战次数
public class BuyArenaChallengeTimes : BaseArenaCommand
{
    public const string NAME = "BuyArenaChallengeTimes";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Arena.HPBuyChallengeTimes proto = new Arena.HPBuyChallengeTimes();
        
        packetManager.sendProto((int)IXVEVO.code.BUY_CHALLENGE_TIMES_C, proto);
    }
}
