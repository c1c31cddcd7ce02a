/*
 * Handles arena and honor shop packets from the server. Execute reads the opcode from the Packet
 * body and passes its stream to the matching handler. Most handlers deserialize the protobuf
 * message and store it in ArenaModel, and the model then sends the notifications that redraw the
 * views. Unlisted opcodes are ignored. The other-player reply instead opens a popup directly and
 * hides the challenge-log list.
 */
using System.IO;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using ProtoBuf;

//竞技场数据同步类
public class ArenaModuleDataSync : BaseArenaCommand
{
    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        // The body must be a Packet; any other body makes ret null, and the next line throws.
        Packet ret = notification.Body as Packet;
        Stream stream = ret.generateStream();

        switch (ret.getOpcode())
        {
            case 8002:
                //获取竞技场和对手的信息
                PlayerArenaInfoHandler(stream);
                break;
            case 8004:
                //更换对手
                ChangeOpponentsHandler(stream);
                break;
            case 8006:
                //购买挑战次数
                BuyChallengeTimesHandler(stream);
                break;
            case 8008:
                //获取竞技场排名列表
                UpdateRankList(stream);
                break;
            case 19002:
            case 19006:
                //兑换和刷新的兑换列表
                UpdateHonorList(stream);
                break;
            case 19004:
                //购买物品返回成功
                UpdateBuyHonorList(stream);
                break;
            case 8012:
                //点击头象获取的玩家信息
                HandleFecthOtherPlayerInfo(stream);
                break;
        }
    }

    /// <summary>
    /// Handles the player arena info.
    /// </summary>
    /// <param name="stream">Stream.</param>
    private void PlayerArenaInfoHandler(Stream stream)
    {
        Arena.HPArenaDefenderListSyncS content = Serializer.Deserialize<Arena.HPArenaDefenderListSyncS>(stream);

        // Either part may be missing from the message, and only the parts present are stored.
        if (content.self != null)
        {
            arenaModel.SetUserArenaInfo(content.self);
        }

        if (content.defender != null)
        {
            arenaModel.SetOpponentsArenaInfo(content.defender);
        }
    }

    /// <summary>
    /// Handles the change opponents.
    /// </summary>
    /// <param name="stream">Stream.</param>
    private void ChangeOpponentsHandler(Stream stream)
    {
        Arena.HPReplaceDefenderListRet content = Serializer.Deserialize<Arena.HPReplaceDefenderListRet>(stream);

        // There is no check here; SetOpponentsArenaInfo itself ignores a null list.
        arenaModel.SetOpponentsArenaInfo(content.defender);
    }

    /// <summary>
    /// Handles the buy challenge times.
    /// </summary>
    /// <param name="stream">Stream.</param>
    private void BuyChallengeTimesHandler(Stream stream)
    {
        Arena.HPBuyChallengeTimesRet content = Serializer.Deserialize<Arena.HPBuyChallengeTimesRet>(stream);

        arenaModel.BuyTimesRet(content.surplusChallengeTimes, content.nextBuyPrice);
    }

    /// <summary>
    /// Updates the rank list.
    /// </summary>
    /// <param name="stream">Stream.</param>
    private void UpdateRankList(Stream stream)
    {
        Arena.HPArenaRankingListRet content = Serializer.Deserialize<Arena.HPArenaRankingListRet>(stream);

        // The player's own entry is refreshed along with the rank list, so listeners of
        // UpdatePlayerArenaInfo also update. The model ignores a null self.
        arenaModel.SetUserArenaInfo(content.self);

        arenaModel.SetRankList(content.rankInfo);
    }

    /// <summary>
    /// Updates the honor list.
    /// </summary>
    /// <param name="stream">Stream.</param>
    private void UpdateHonorList(Stream stream)
    {
        HonorShop.HPHonorShopListRet content = Serializer.Deserialize<HonorShop.HPHonorShopListRet>(stream);

        arenaModel.SetHororShopInfo(content.shopItems);
        // The list is stored first, and its UpdateExchangeList notification fires inside that
        // call. Code that reads getRefreshHonorShopCost during that notification still sees the
        // previous cost.
        arenaModel.SetHororShopRefreshCost(content.refreshCostHonor);
    }

    /// <summary>
    /// Removes the bought item from the honor list.
    /// </summary>
    /// <param name="stream">Stream.</param>
    private void UpdateBuyHonorList(Stream stream)
    {
        HonorShop.HPHonorBuyRet content = Serializer.Deserialize<HonorShop.HPHonorBuyRet>(stream);

        arenaModel.RemoveHororShopItem(content.id);
        // Ends the loading indicator under the shop command's loading name once the bought item is
        // removed.
        LoadingMCManager.Instance.EndLoading(Shop.ShopCommand.LOADING_NAME);
    }
	/// <summary>
    /// 服务端返回点击的玩家信息
    /// </summary>
	private void HandleFecthOtherPlayerInfo(System.IO.Stream stream){
        		Snapshot.HPSeeOtherPlayerInfoRet content = ProtoBuf.Serializer.Deserialize<Snapshot.HPSeeOtherPlayerInfoRet>(stream);
        		Params p = new Params();
        		// The popup receives the whole reply under the PROTO_VO key.
        		p.Set("PROTO_VO", content);
        
        		UnityEngine.GameObject playerInfo = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.OtherPlayerView]);
        		UIManager.Instance.PopUI(playerInfo, p);
				// Hides the challenge-log scroll view through that popup's mediator, when the
				// popup is open.
				SendNotification("HideArenaLogViewItems");
                // The indicator key is the request code's enum name as text.
                LoadingMCManager.Instance.EndLoading(IXVEVO.code.SEE_OTHER_PLAYER_INFO_C.ToString());
         }
}
