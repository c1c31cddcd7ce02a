/*
 * Command that sends an empty arena ranking request under the ARENA_RANKING_LIST_C code.
 */
using PureMVC.Interfaces;

//获取排名列表
public class GetArenaRankList : BaseArenaCommand
{
    public const string NAME = "GetArenaRankList";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Arena.HPArenaRankingList proto = new Arena.HPArenaRankingList();
        
        packetManager.sendProto((int)IXVEVO.code.ARENA_RANKING_LIST_C, proto);
    }
}
