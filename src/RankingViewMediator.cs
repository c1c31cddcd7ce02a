/*
 * Mediator between ranking notifications and RankingView. It listens for arena info, own-rank and
 * rank-list notifications and passes each payload to the matching view method. The rank list is
 * sorted by ascending rank before it is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RankingViewMediator : AbstractRankingMediator
{
    /// <summary>
    /// Hides the inherited NAME and matches the name passed to the base constructor.
    /// </summary>
    public new const string NAME = "RankingViewMediator";

    private RankingView rankingView
    {
        get
        {
            return this.m_viewComponent as RankingView;
        }
    }

    public RankingViewMediator(object view) : base("RankingViewMediator", view)
    {
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            "UpdatePlayerArenaInfo",
            "UpdatePlayerRank",
            "UpdateRankList"
        };
    }

    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        switch (notification.Name)
        {
            case "UpdatePlayerArenaInfo":
                this.UpdatePlayerArenaInfo(notification.Body as Arena.ArenaItemInfo);
                break;
            case "UpdatePlayerRank":
                // The body must be a boxed int, because the cast unboxes it.
                this.UpdatePlayerRank((int)notification.Body);
                break;
            case "UpdateRankList":
                this.UpdateRankList(notification.Body as List<ProfRank.RankItemInfo>);
                break;
        }
    }

    private void UpdatePlayerArenaInfo(Arena.ArenaItemInfo itemInfo)
    {
        if (itemInfo != null)
        {
            this.rankingView.UpdatePlayerArenaInfo(itemInfo);
        }
    }

    private void UpdatePlayerRank(int rank)
    {
        this.rankingView.UpdateRank(rank);
    }

    private void UpdateRankList(List<ProfRank.RankItemInfo> list)
    {
        if (list == null)
        {
            return;
        }
        // The list is sorted in place, so the sender's list is reordered too.
        list.Sort(new Comparison<ProfRank.RankItemInfo>(RankingViewMediator.SortRankingListByRank));
        this.rankingView.UpdateRankList(list);
    }

    /// <summary>
    /// Orders entries by ascending rank, so ranks 3, 1 and 2 become 1, 2 and 3.
    /// </summary>
    private static int SortRankingListByRank(ProfRank.RankItemInfo a, ProfRank.RankItemInfo b)
    {
        if (a.rank < b.rank)
        {
            return -1;
        }
        return 1;
    }
}
