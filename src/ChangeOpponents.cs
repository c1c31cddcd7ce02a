/*
 * Command that asks the server for a new set of rivals, sending the current player's id from
 * playerInfoModel.
 */
using PureMVC.Interfaces;

//换一批对手
public class ChangeOpponents : BaseArenaCommand
{
    public const string NAME = "ChangeOpponents";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Arena.HPReplaceDefenderList proto = new Arena.HPReplaceDefenderList();
        proto.playerId = playerInfoModel.getPlayerId();
        
        packetManager.sendProto((int)IXVEVO.code.REPLACE_DEFENDER_LIST_C, proto);
    }
}
