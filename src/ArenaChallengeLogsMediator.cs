/*
 * Connects the challenge-log popup to notifications. Creating it sends GetMailList. After that,
 * UpdateMailList redraws the list from MailModel.GetArenaChallengeLogs and ignores the
 * notification body, and the show and hide notifications toggle the popup's scroll view.
 */
using PureMVC.Interfaces;

/// <summary>
/// 竞技场挑战记录界面中介类
/// </summary>
public class ArenaChallengeLogsMediator : AbstractArenaMediator
{
    public const string NAME = "ArenaChallengeLogsMediator";

    public ArenaChallengeLogsMediator(object view) : base(NAME, view) {
		SendNotification("GetMailList");  
	}
        

    /// <summary>
    /// Return the MailModel
    /// </summary>
    private MailModel mailModel{
        // The model is looked up on every access rather than stored.
        get
        {
            return modelManager.GetModel<MailModel>();
        }
    }
    /// <summary>
    /// Returns the ArenaChallengeLogs.
    /// </summary>
    /// <value>The challenge logs view.</value>
    private ArenaChallengeLogs challengeLogsView
    {
        get
        {
            // Yields null when the view given to the constructor is not an ArenaChallengeLogs, and
            // every handler below then throws.
            return m_viewComponent as ArenaChallengeLogs;
        }
    }
    public override System.Collections.Generic.IList<string> ListNotificationInterests()
    {
        // Only these three names reach HandleNotification; a case added there also needs its name
        // added here.
        System.Collections.Generic.IList<string> list = new System.Collections.Generic.List<string>(){
            "UpdateMailList",
            "ShowArenaLogViewItems",
            "HideArenaLogViewItems"
        };
        return list;
    }
    public override void HandleNotification(INotification notification)
    {
        switch (notification.Name)
        {
            case "UpdateMailList":
                UpdateMailList(mailModel.GetArenaChallengeLogs());
                break;
            case "ShowArenaLogViewItems":
                ShowArenaLogViewItems();
                break;
            case "HideArenaLogViewItems":
                HideArenaLogViewItems();
                break;
        }
    }
    private void UpdateMailList(System.Collections.Generic.List<Mail.MailInfo> list)
    {
        challengeLogsView.ShowChallengeLogs(list);
    }
    private void ShowArenaLogViewItems()
    {
        challengeLogsView.ShowArenaLogViewItems();
    }
    private void HideArenaLogViewItems()
    {
        challengeLogsView.HideArenaLogViewItems();
    }

}//end ArenaChallengeLogsMediator
