/*
 * Links CampWarRankingView to the notification system. It subscribes only to
 * LAST_CAMP_WAR_RANKING_INFO_SYNC and, on that name, redraws the wrapped view from the model.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
/// <summary>
/// 阵营战排名界面中介类
/// </summary>
public class CampWarRankingViewMediator : BaseMediator
{
    public const string NAME = "CampWarRankingViewMediator";

    public CampWarRankingViewMediator(object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    private CampWarRankingView rankingView
    {
        // The as-cast yields null if the view component is not a CampWarRankingView.
        get { return m_viewComponent as CampWarRankingView; }
    }

    public override IList<string> ListNotificationInterests()
    {
        var notis = new List<string>();

        notis.Add(CampWarNotifications.LAST_CAMP_WAR_RANKING_INFO_SYNC);

        return notis;
    }

    public override void HandleNotification(INotification notification)
    {
        switch (notification.Name)
        {
            case CampWarNotifications.LAST_CAMP_WAR_RANKING_INFO_SYNC:
                rankingView.SyncLastCampWarRankingInfo();
                break;
        }
    }
}
