/*
 * Client-side store for camp war data pushed by the server. Setter methods take deserialized
 * protobuf messages, keep them, and raise a CampWarNotifications name so views can redraw.
 * Read-only properties unwrap those messages and return defaults for anything not yet synced, such
 * as state 1 and zero counts. Three separate messages feed it: the last war's ranking, the current
 * state with its countdown, and the live info with scores, personal record, kill ranking and
 * battle reports. InitModel must run first, because it creates the list that report syncs append
 * to.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;

/// <summary>
/// 阵营战模型
/// </summary>
public class CampWarModel : BaseModel
{
    /// <summary>
    /// 上次阵营战排名信息
    /// </summary>
    private CampWar.HPLastCampWarRankInfoSyncS lastCampWarRankingInfo;

    /// <summary>
    /// Every getter here falls back to a default while its source message is null, so views can
    /// read them before the first sync.
    /// </summary>
    public int lastReputation
    {
        get { return lastCampWarRankingInfo != null ? lastCampWarRankingInfo.hangReputation : 0; }
    }

    public int lastGold
    {
        get { return lastCampWarRankingInfo != null ? lastCampWarRankingInfo.hangGold : 0; }
    }

    public List<CampWar.MultiKillRankInfo> rankInfo
    {
        get { return lastCampWarRankingInfo != null ? lastCampWarRankingInfo.rankInfo : null; }
    }

    private CampWar.HPCampWarStateSyncS campWarState;

    public CampWar.CampMainInfo mainInfo
    {
        get { return campWarState != null ? campWarState.mainInfo : null; }
    }

    public int leftTime
    {
        get { return mainInfo != null ? mainInfo.leftTime : 0; }
    }

    public int state
    {
        // The state defaults to 1, which CampWarRoom.InitializeState maps to the closed phase.
        get { return mainInfo != null ? mainInfo.state : 1; }
    }

    public int isJoin
    {
        get { return mainInfo != null ? mainInfo.isJoin : 0; }
    }

    private List<CampWar.CampInfo> campInfos;

    private CampWar.PersonalCampWarInfo personalCampWarInfo;

    private List<CampWar.MultiKillRankInfo> multiKillRankInfos;

    private List<CampWar.CampReportInfo> campReportInfos;

    private List<CampWar.CampReportInfo> currentCampReportInfos;

    /// <summary>
    /// Camp scores are found by campId 1 and 2. The first matching entry wins, and a camp absent
    /// from the list reads as 0.
    /// </summary>
    public int campATotalScore
    {
        get
        {
            if (campInfos != null)
            {
                foreach (CampWar.CampInfo item in campInfos)
                {
                    if (item.campId == 1)
                    {
                        return item.totalScore;
                    }
                }
            }
            return 0; 
        }
    }

    public int campBTotalScore
    {
        get 
        {
            if (campInfos != null)
            {
                foreach (CampWar.CampInfo item in campInfos)
                {
                    if (item.campId == 2)
                    {
                        return item.totalScore;
                    }
                }
            }
            return 0; 
        }
    }

    public CampWar.PersonalCampWarInfo GetPersonalCampWarInfo()
    {
        return personalCampWarInfo;
    }

    public List<CampWar.MultiKillRankInfo> GetMultiKillRankInfos()
    {
        return multiKillRankInfos;
    }

    public List<CampWar.CampReportInfo> allCampReportInfos
    {
        get { return campReportInfos; }
    }

    public List<CampWar.CampReportInfo> GetCurrentCampReportInfos()
    {
        return currentCampReportInfos;
    }

    public int curWinStreak
    {
        get { return personalCampWarInfo != null ? personalCampWarInfo.curWinStreak : 1; }
    }

    public int maxWinStreak
    {
        get { return personalCampWarInfo != null ? personalCampWarInfo.maxWinStreak : 0; }
    }

    public int totalWin
    {
        get { return personalCampWarInfo != null ? personalCampWarInfo.totalWin : 0; }
    }

    public int totalLose
    {
        get { return personalCampWarInfo != null ? personalCampWarInfo.totalLose : 0; }
    }

    public List<CampWar.CampReportInfo> personalCampReportInfos
    {
        get {
            // A new list is built on every read, keeping only report types 3 and 4, the same
            // filter CampWarRoom uses in personal mode. It relies on InitModel having created
            // campReportInfos.
            List<CampWar.CampReportInfo> infos = new List<CampWar.CampReportInfo>();
            foreach (var item in campReportInfos)
            {
                if (item.reportType == 3 || item.reportType == 4)
                {
                    infos.Add(item);
                }
            }
            return infos;
        }
    }

    #region 覆盖方法（Override Methods）

    public override void InitModel(KEventDispatcher<string> kDispatcher)
    {
        base.InitModel(kDispatcher);
        campReportInfos = new List<CampWar.CampReportInfo>();
    }

    #endregion

    #region Model相关的方法

    public void SetLastCampWarRankingInfo(CampWar.HPLastCampWarRankInfoSyncS info)
    {
        // A null message is ignored and raises no notification, so the previous data stays in
        // place; the other setters follow the same rule.
        if (info != null)
        {
            lastCampWarRankingInfo = info;
            SendNotification(CampWarNotifications.LAST_CAMP_WAR_RANKING_INFO_SYNC);
        }
    }

    public void SetCampWarState(CampWar.HPCampWarStateSyncS info)
    {
        if (info != null)
        {
            campWarState = info;
            SendNotification(CampWarNotifications.CAMP_WAR_STATE_SYNC);
        }
    }

    public void UpdateTimer(int dt)
    {
        if (mainInfo != null)
        {
            // Decrements the synced leftTime in place with no floor; the lobby clamps it for
            // display. Example: leftTime 120 and dt 1 gives 119 plus a CAMP_WAR_TIMER
            // notification.
            mainInfo.leftTime -= dt;
            SendNotification(CampWarNotifications.CAMP_WAR_TIMER);
        }
    }

    public void UpdateCampWarInfo(CampWar.HPCampWarInfoSyncS info)
    {
        if (info != null)
        {
            campInfos = info.campInfo;
            personalCampWarInfo = info.personalState;
            multiKillRankInfos = info.rankInfo;
            // Reports accumulate across syncs in campReportInfos, while currentCampReportInfos
            // keeps only this batch, so a view can either append the new batch or rebuild from the
            // full history. The other fields are replaced wholesale.
            campReportInfos.AddRange(info.campReportInfo);
            currentCampReportInfos = info.campReportInfo;
            SendNotification(CampWarNotifications.UPDATE_CAMP_WAR_INFO);
        }
    }

    #endregion
}
