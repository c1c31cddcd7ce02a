/*
 * Challenge tab of the arena, showing the remaining challenge tries, the rival list and buttons
 * for logs, buying tries and changing rivals. Start finds the widgets and then registers
 * ArenaChallengeViewMediator. That constructor may call UpdateOpponentsInfos at once with cached
 * rivals, so the lookups must come first. The mediator feeds SetPlayerArenaInfo and
 * UpdateOpponentsInfos, and the buttons send notifications whose results come back through the
 * model and mediator to redraw this view.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 竞技场挑战界面
/// </summary>
public class ArenaChallengeView : AbstractArenaTabView
{
    private const string ITEM_PATH = "UI/Arena/Challenge List Item";

    private UILabel countLabel;
    private UIScrollView opponentsScrollView;
    private UIGrid opponentsGrid;
    private UIButton logsButton;
    private UIButton messagesButton;
    private UIButton buyButton;
    private UIButton changeButton;

    private Arena.ArenaItemInfo data;

    void Start()
    {
        //组件的设置
        Transform tfm = transform;
        countLabel = tfm.FindChild("Count Label").GetComponent<UILabel>();
        opponentsScrollView = tfm.FindChild("List Background/Scroll View").GetComponent<UIScrollView>();
        opponentsGrid = tfm.FindChild("List Background/Scroll View/Grid").GetComponent<UIGrid>();
        logsButton = tfm.FindChild("Bottom Buttons/Grid/Logs Button").GetComponent<UIButton>();
        messagesButton = tfm.FindChild("Bottom Buttons/Grid/Messages Button").GetComponent<UIButton>();
        buyButton = tfm.FindChild("Bottom Buttons/Grid/Buy Button").GetComponent<UIButton>();
        changeButton = tfm.FindChild("Bottom Buttons/Grid/Change Button").GetComponent<UIButton>();
        //注册中介类
        ci = new ArenaChallengeViewMediator(this);
        RegisterMediator(ci);

        UIEventListener.Get(logsButton.gameObject).onClick = OnLogsButtonClick;
        UIEventListener.Get(messagesButton.gameObject).onClick = OnMessagesButtonClick;
        UIEventListener.Get(buyButton.gameObject).onClick = OnBuyButtonClick;
        UIEventListener.Get(changeButton.gameObject).onClick = OnChangeButtonClick;
    }

    private void ResetScrollView()
    {
        if (opponentsGrid != null)
        {
            opponentsGrid.Reposition();
			// Invoke looks the method up by name, so renaming ResetScrollPosition silently drops
			// the delayed reset.
			Invoke ("ResetScrollPosition", 0.1f);
			
			
        }
    }

    /// <summary>
    /// On the first activation OnEnable runs before Start, while opponentsGrid is still null, so
    /// ResetScrollView's null check skips it. Later re-enables lay out the grid again.
    /// </summary>
    private void OnEnable()
    {
        ResetScrollView();
    }

    /// <summary>
    /// 刷新界面数据
    /// </summary>
    /// <param name="data"></param>
    public void SetPlayerArenaInfo(Arena.ArenaItemInfo data)
    {
        if (data != null)
        {
            // Kept so the buy button can show nextBuyPrice; OnBuyButtonClick reads it and throws
            // if no info has arrived yet.
            this.data = data;
            UpdateChallengeTimes(data.surplusChallengeTimes);
        }
    }
    /// <summary>
    /// 刷新挑战次数
    /// </summary>
    /// <param name="times"></param>
    public void UpdateChallengeTimes(int times)
    {
        // E.g. 3 tries shows the @TodaySurpluseNum text in white, followed by 3 in orange.
        countLabel.text = "[ffffff]"+GetLangValue("@TodaySurpluseNum") + "[f87e07]" + times.ToString();
    }

    /// <summary>
    /// 刷新竞技场对手的数据
    /// </summary>
    /// <param name="infos"></param>
    public void UpdateOpponentsInfos(List<Arena.ArenaItemInfo> infos)
    {
        // Children destroyed here are only removed at end of frame, so Clear detaches them first
        // to keep Reposition in the same frame from counting them.
        Clear();
        // A null list throws here; the mediator only passes non-null lists.
        foreach (Arena.ArenaItemInfo info in infos)
        {
            
            GameObject arenaChallengeItem = AssetManager.GetInstances().GetGameObject(ITEM_PATH);
            arenaChallengeItem.transform.parent = opponentsGrid.transform;
            arenaChallengeItem.transform.localScale = new Vector3(1f, 1f, 1f);
            ArenaChallengeItem itemScript = arenaChallengeItem.GetComponent<ArenaChallengeItem>();
            itemScript.SetData(info);
        }
        ResetScrollView();
    }
	private void ResetScrollPosition(){
	
		opponentsScrollView.ResetPosition();

	}

    /// <summary>
    /// 清除显示数据
    /// </summary>
    public void Clear()
    {
        foreach (Transform tfm in opponentsGrid.transform)
        {
            Destroy(tfm.gameObject);
        }
        opponentsGrid.transform.DetachChildren();
    }

    ////////////////////////////////////////
    // On EventListener methods
    ////////////////////////////////////////

    /// <summary>
    /// Logs the button click.
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnLogsButtonClick(GameObject go)
    {
        // The ShowArenaChallengeLogs command opens the log popup.
        SendNotification("ShowArenaChallengeLogs");
    }
    private void OnMessagesButtonClick(GameObject go)
    {
        NotOpening();
    }
    private void OnBuyButtonClick(GameObject go)
    {
        Params param = new Params();
        param.Set("title", GetLangValue("@ArenaPurchaseTimesTitle"));
        // The price goes into the message through HTMLTextParser.FillParams as its only parameter.
        param.Set("text", HTMLTextParser.FillParams(GetLangValue("@ArenaPurchaseTimesMsg"), new string[] { data.nextBuyPrice.ToString() }));
        // The confirm panel calls OnBuy only on OK. When the purchase result reaches
        // ArenaModel.BuyTimesRet, UpdatePlayerArenaInfo comes back here with the new count and
        // price.
        param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(OnBuy));
        SendNotification("ShowConfirmPanel", param);
    }
    private void OnBuy()
    {
        SendNotification(BuyArenaChallengeTimes.NAME);
    }
    /// <summary>
    /// 换一批
    /// </summary>
    /// <param name="go"></param>
    private void OnChangeButtonClick(GameObject go)
    {
        // Once the new rival list is stored in ArenaModel, UpdateOpponentsArenaInfos reaches this
        // view and UpdateOpponentsInfos rebuilds the grid.
        SendNotification(ChangeOpponents.NAME);
    }

}//end class ArenaChallengeView
