/*
 * Command that requests the player's arena entry and rival list, sending the current player's id
 * under ARENA_DEFENDER_LIST_C.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

//请求玩家的竞技场和对手的信息
public class RequestArenaInfo : BaseArenaCommand
{
    public const string NAME = "RequestArenaInfo";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        //发送竞技场请求包
        Arena.HPArenaDefenderList proto = new Arena.HPArenaDefenderList();
        proto.playerId = playerInfoModel.getPlayerId();
        packetManager.sendProto((int)IXVEVO.code.ARENA_DEFENDER_LIST_C, proto);
    }
}
