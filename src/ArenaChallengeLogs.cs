/*
 * Popup that lists the player's arena challenge logs. Awake wires the close button and registers
 * ArenaChallengeLogsMediator, which requests the mail list and calls ShowChallengeLogs with the
 * arena logs when the update arrives. The mediator can also hide and show the scroll view, and
 * closing destroys the whole panel.
 */
using UnityEngine;

/// <summary>
/// 竞技场挑战记录界面
/// </summary>
public class ArenaChallengeLogs : AbstractPopUpPanel
{
    private const string ITEM_PATH = "UI/Arena/Challenge Log Item";

    private UIButton closeButon;
    private UIScrollView logScrollView;
    private UIGrid logGrid;

    private void Awake()
    {
        base.Awake();
        Transform tfm = transform;
        closeButon = tfm.FindChild("Close Button").GetComponent<UIButton>();
        logScrollView = tfm.FindChild("Content Background/Scroll View").GetComponent<UIScrollView>();
        logGrid = logScrollView.transform.FindChild("Grid").GetComponent<UIGrid>();

        UIEventListener.Get(closeButon.gameObject).onClick = OnCloseButtonClick;
        ci = new ArenaChallengeLogsMediator(this);
        RegisterMediator(ci);
    }
    public void ShowChallengeLogs(System.Collections.Generic.List<Mail.MailInfo> list)
    {
        // A null list leaves the current entries in place.
        if(list != null)
        {
            foreach (Transform child in logGrid.transform)
            {
                Destroy(child.gameObject);
            }
            // Destroy takes effect only at the end of the frame, so the children are detached now
            // to keep Reposition from laying them out.
            logGrid.transform.DetachChildren();
            foreach(Mail.MailInfo data in list)
            {
                // The grid is cleared above, so a second "UpdateMailList" replaces the old items.
                GameObject item = AssetManager.GetInstances().GetGameObject(ITEM_PATH);
                item.transform.parent = logGrid.transform;
                item.transform.localScale = new Vector3(1f, 1f, 1f);
                ArenaChallengeLogItem itemScript = item.GetComponent<ArenaChallengeLogItem>();
                itemScript.SetData(data);
            }
			logGrid.Reposition ();
			// Invoke finds the method by name, so renaming ResetScrollPosition silently stops the
			// scroll reset that runs 0.1 s later.
			Invoke ("ResetScrollPosition", 0.1f);
        }
    }

	private void ResetScrollPosition(){

		logScrollView.ResetPosition ();

	}
    /// <summary>
    /// 删除自身
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnCloseButtonClick(GameObject go)
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Shows the arena view items.
    /// </summary>
    public void ShowArenaLogViewItems()
    {
        logScrollView.gameObject.SetActive(true);
    }
    /// <summary>
    /// Hides the arena view items.
    /// </summary>
    public void HideArenaLogViewItems()
    {
        logScrollView.gameObject.SetActive(false);
    }
}//end ArenaChallengeLogs
