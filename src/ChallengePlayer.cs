/*
 * Command that sends a challenge request from the Params body set by ArenaChallengeItem. The body
 * holds the rival's rank and monster id, with 0 for players, each unboxed as an int.
 */
using PureMVC.Interfaces;

//打竞技场时挑战玩家
public class ChallengePlayer : BaseArenaCommand
{
    public const string NAME = "ChallengePlayer";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Params p = notification.Body as Params;

        Arena.HPChallengeDefender proto = new Arena.HPChallengeDefender();

        proto.defendeRank = (int)p.Get("defendeRank");

        proto.monsterId = (int)p.Get("monsterId");

        packetManager.sendProto((int)IXVEVO.code.CHALLENGE_DEFENDER_C, proto);
    }
}
