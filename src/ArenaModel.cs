using System.Collections.Generic;
using PureMVC.Patterns;

/// <summary>
/// 竞技场数据模型
/// </summary>
public class ArenaModel : BaseModel
{
    /// <summary>
    /// Empty until the first server reply; the getters return null until then.
    /// </summary>
    private Arena.ArenaItemInfo userArenaInfo;
    private List<Arena.ArenaItemInfo> opponentsArenaInfos;
    private List<Arena.ArenaItemInfo> rankList;
    private List<HonorShop.HonorShopItem> honorShopList;
    private int refreshHonorShopCost;

    public ArenaModel()
        : base()
    {
    }
    /// <summary>
    /// 玩家对手数据
    /// </summary>
    public List<Arena.ArenaItemInfo> OpponentsArenaInfos
    {
        get
        {
            return opponentsArenaInfos;
        }
    }

    #region Utility
    /// <value>The arena info bar mediator.</value>
    private PlayerArenaInfoBarMediator arenaInfoBarMediator
    {
        get
        {
            return RetrieveMediator("PlayerArenaInfoBarMediator") as PlayerArenaInfoBarMediator;
        }
    }
    #endregion

    /// <summary>
    /// Sets the user arena info.
    /// </summary>
    /// <param name="info">Info.</param>
    public void SetUserArenaInfo(Arena.ArenaItemInfo info)
    {
        // Null input is ignored so an absent field in a reply cannot wipe cached data; the same
        // rule applies to the other setters.
        if (info != null)
        {
            userArenaInfo = info;
            SendNotification("UpdatePlayerArenaInfo", info);
        }
    }

    /// <summary>
    /// Buys the times ret.
    /// </summary>
    /// <param name="times">Times.</param>
    /// <param name="nextBuyPrice">Next buy price.</param>
    public void BuyTimesRet(int times, int nextBuyPrice)
    {
        // Mutates the cached object in place and renotifies with the same instance, so views
        // holding it see the new counts.
        if(userArenaInfo != null)
        {
            userArenaInfo.surplusChallengeTimes = times;
            userArenaInfo.nextBuyPrice = nextBuyPrice;
            SendNotification("UpdatePlayerArenaInfo", userArenaInfo);
        }
    }

    /// <summary>
    /// 设置玩家对手数据
    /// </summary>
    /// <param name="infos"></param>
    public void SetOpponentsArenaInfo(List<Arena.ArenaItemInfo> infos)
    {
        if (infos != null)
        {
            // The list reference is kept as given, not copied; a view built later reads this same
            // instance through OpponentsArenaInfos.
            opponentsArenaInfos = infos;
            SendNotification("UpdateOpponentsArenaInfos", infos);
        }
    }

    /// <summary>
    /// 设置排名列表
    /// </summary>
    /// <param name="list"></param>
    public void SetRankList(List<Arena.ArenaItemInfo> list)
    {
        if (list != null)
        {
            rankList = list;
            SendNotification("UpdateRankList", list);
        }
    }
    /// <summary>
    /// 获取排名列表
    /// </summary>
    /// <returns>The rank list.</returns>
    public List<Arena.ArenaItemInfo> GetRankList()
    {
        return rankList;
    }

    /// <summary>
    /// Sets the hororShop info.
    /// </summary>
    /// <param name="list">List.</param>
    public void SetHororShopInfo(List<HonorShop.HonorShopItem> list)
    {
        if(list != null)
        {
            honorShopList = list;
            SendNotification("UpdateExchangeList", list);
        }
    }

    /// <summary>
    /// Sets the refresh cost.
    /// </summary>
    /// <param name="cost">Cost.</param>
    public void SetHororShopRefreshCost(int cost)
    {
        refreshHonorShopCost = cost;
    }

    /// <summary>
    /// Gets the refresh cost.
    /// </summary>
    /// <returns>The refresh cost.</returns>
    public int getRefreshHonorShopCost()
    {
        return refreshHonorShopCost;
    }

    /// <summary>
    /// Removes the hororShop item.
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void RemoveHororShopItem( string id)
    {
        // Assumes the shop list has been received; before the first shop reply honorShopList is
        // null and this throws. Stops at the first match, so duplicate ids remove only one entry.
        for (int i = 0; i < honorShopList.Count; i++ )
        {
            HonorShop.HonorShopItem item = honorShopList[i];
            if(item.id == id)
            {
                honorShopList.Remove(item);
                SendNotification("UpdateExchangeList", honorShopList);
                break;
            }
        }
    }

    

}//end ArenaModel
