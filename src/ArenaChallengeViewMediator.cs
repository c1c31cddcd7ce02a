/*
 * Connects the challenge tab to arena data. It forwards UpdatePlayerArenaInfo and
 * UpdateOpponentsArenaInfos bodies to the view and drops null or wrongly typed bodies. On creation
 * it draws any rival list that ArenaModel already holds.
 */
using PureMVC.Interfaces;

/// <summary>
/// 竞技场挑战界面中介类
/// </summary>
public class ArenaChallengeViewMediator : AbstractArenaMediator
{
    public const string NAME = "ArenaChallengeViewMediator";

    public ArenaChallengeViewMediator(object view)
        : base(NAME, view)
    {
        // Rivals may arrive before the tab exists, so the cached list is drawn now. The player's
        // own info is not replayed and shows only on the next UpdatePlayerArenaInfo.
        if (arenaModel.OpponentsArenaInfos != null)
        {
            UpdateOpponentsArenaInfos(arenaModel.OpponentsArenaInfos);
        }
    }

	/// <summary>
	/// Return the ArenaChallengeView
	/// </summary>
    private ArenaChallengeView challengeView
    {
        get
        {
            // Null unless the view passed in is an ArenaChallengeView.
            return m_viewComponent as ArenaChallengeView;
        }
    }
    public override System.Collections.Generic.IList<string> ListNotificationInterests()
    {
        System.Collections.Generic.IList<string> list = new System.Collections.Generic.List<string>(){
            "UpdatePlayerArenaInfo",
            "UpdateOpponentsArenaInfos"
        };
        return list;
    }
    public override void HandleNotification(INotification notification)
    {
        switch (notification.Name)
        {
            //玩家信息
            case "UpdatePlayerArenaInfo":
                // The as cast yields null for any other body type, and UpdatePlayerArenaInfo then
                // ignores it.
                UpdatePlayerArenaInfo(notification.Body as Arena.ArenaItemInfo);
                break;
            case "UpdateOpponentsArenaInfos":
                UpdateOpponentsArenaInfos(notification.Body as System.Collections.Generic.List<Arena.ArenaItemInfo>);
                break;
        }
    }
    private void UpdatePlayerArenaInfo(Arena.ArenaItemInfo info)
    {
        if (info != null)
        {
            challengeView.SetPlayerArenaInfo(info);
        }
    }
    private void UpdateOpponentsArenaInfos(System.Collections.Generic.List<Arena.ArenaItemInfo> infos)
    {
        if (infos != null)
        {
            challengeView.UpdateOpponentsInfos(infos);
        }
    }
}//end ArenaChallengeViewMediator
