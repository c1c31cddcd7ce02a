/*
 * Drives the frame of the battle screen. The constructor binds the title, the battle log, the
 * action buttons and the skip button found under the transform. Their clicks either send
 * notifications such as "ShowMap" or "ShowChatView" or call into BattleModel. The battle log is an
 * NGUI UITextList that callers append to, trim or rewrite at its newest line. A guide step hooks
 * in through ExcuteStep3CallBack: when it reports completion, a low-level player on the first
 * stage of step 3 sees a pointing hand on the world-map button. The next click on that button ends
 * the step and broadcasts "GuideManager.STEP_END".
 */
using UnityEngine;

public class BattleContent : AbstractBattleGameObject {
    private UITextList battleLogTextList;
	private UIButton	tipButton;
	private UIButton	statButton;
	private UIButton	eliteButton;
	private UIButton	worldMapButton;
	private UIButton	quickBattleButton;
    private UIButton chatButton;
    private UILabel tipLabel;
	
    private UILabel mapNameLabel;
    private UISprite mapNameBackground;
    /// <summary>
    /// The "new_mc" marker on the world-map button, which HintUtility manages under the key
    /// "FirstClickWorldMap".
    /// </summary>
    GameObject worldButtonTip;
	
    /// <summary>
    /// The "Hand" child of the world-map button, not of the elite button. It is shown as the guide
    /// pointer.
    /// </summary>
    public GameObject                     EliteHand;
    private UIButton SkipPVPBattleBtn;

    public BattleContent(Transform trans) : base(trans) {
        battleLogTextList = trans.GetComponentInChildren<UITextList>();
        tipButton = trans.FindChild("Title/Tip Button").GetComponent<UIButton>();
        statButton = trans.FindChild("Title/Stat Button").GetComponent<UIButton>();
		eliteButton = trans.FindChild("Action Buttons/Grid/Elite Button").GetComponent<UIButton>();
		worldMapButton = trans.FindChild("Action Buttons/Grid/World Map Button").GetComponent<UIButton>();
		quickBattleButton = trans.FindChild("Action Buttons/Grid/Quick Battle Button").GetComponent<UIButton>();
        chatButton = trans.FindChild("Action Buttons/Grid/Chat Button").GetComponent<UIButton>();
        mapNameLabel = trans.FindChild("Title/Map Name Label").GetComponent<UILabel>();
        mapNameBackground = trans.FindChild("Title/Title Background").GetComponent<UISprite>();
        tipLabel = trans.FindChild("Tip Label").GetComponent<UILabel>();
		worldButtonTip  = worldMapButton.transform.FindChild("new_mc").gameObject;
        EliteHand = worldMapButton.transform.Find("Hand").gameObject;
        // The skip button starts hidden until ShowSkipButton enables it.
        SkipPVPBattleBtn = trans.FindChild("Skip/SkipBtn").GetComponent<UIButton>();
        HideSkipButton();
        UIEventListener.Get(eliteButton.gameObject).onClick = OnEliteButtonClick;
        UIEventListener.Get(tipButton.gameObject).onClick = OnTipButtonClick;
        UIEventListener.Get(statButton.gameObject).onClick = OnStatButtonClick;
        UIEventListener.Get(worldMapButton.gameObject).onClick = OnWorldMapButtonClick;
        UIEventListener.Get(quickBattleButton.gameObject).onClick = OnQuickBattleButonClick;
        UIEventListener.Get(chatButton.gameObject).onClick = OnChatButtonClick;
        UIEventListener.Get(SkipPVPBattleBtn.gameObject).onClick = OnSkipPVPBattleClick;
        HideTip();

        // Registers the world-map marker with HintUtility under "FirstClickWorldMap".
        // OnWorldMapButtonClick hides it under the same key.
        HintUtility.InitializeHint(worldButtonTip, "FirstClickWorldMap");

    }
    void OnSkipPVPBattleClick(GameObject go)
    {
        ModelManager.Instance.GetModel<BattleModel>().SkilPvPBattle();
    }
    /// <summary>
    /// Acts only when isOver is true. leftTime is not read.
    /// </summary>
    public void ExcuteStep3CallBack(bool isOver,float leftTime)
    {
        if (isOver)
        {
            this.ExcuteStep3_2(); 
        }
    }
    /// <summary>
    /// The hand is shown only when the main role is level 4 or lower and GuideManager.HasStep(3)
    /// returns exactly 1, since the value must be above 0 and at most 1. EndStep3_2 goes into the
    /// button's own onClick list, separate from the UIEventListener handler, so the click runs both
    /// and still opens the map.
    /// </summary>
    private void ExcuteStep3_2()
    {
        if (EliteHand == null)
            return;

       RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        int stepid = GuideManager.Instance.HasStep(3);

       if (roleModel.mainRole.level <= 4 && stepid > 0 && stepid <= 1)
       {
           worldMapButton.onClick.Add(new EventDelegate(this.EndStep3_2));
           GameUtil.UpdateActive2Object(EliteHand, true);
       }

    }
   
    /// <summary>
    /// Clearing the button's whole onClick list makes this run only once. It then closes stage 2 of
    /// step 3, hides the hand and announces the end of step 3 with ID 3.
    /// </summary>
    private void EndStep3_2()
    {
        worldMapButton.onClick.Clear();
        GuideManager.Instance.EndStep(3, 2);
        GameUtil.UpdateActive2Object(EliteHand, false);

        KEventArgs arg = new KEventArgs();
        arg.Set("ID", 3);

        MessegeCenter.instance.Dispach("GuideManager.STEP_END", arg);
        
    }
   
	/// <summary>
	/// The map name label and its background are always toggled together.
	/// </summary>
	public void ShowMapName()
	{
		mapNameLabel.gameObject.SetActive(true);
        mapNameBackground.gameObject.SetActive(true);
	}
	
    public void HideMapName()
    {
		mapNameLabel.gameObject.SetActive(false);
        mapNameBackground.gameObject.SetActive(false);
    }
	
	public void ShowTip(string text)
	{
		tipLabel.text = text;
		tipLabel.gameObject.SetActive(true);
	}
	
	public void HideTip()
	{
		tipLabel.gameObject.SetActive(false);
	}

    public void ShowSkipButton()
    {
        SkipPVPBattleBtn.gameObject.SetActive(true);
    }
    public void HideSkipButton()
    {
        SkipPVPBattleBtn.gameObject.SetActive(false);
    }
	
    public void SetMapName(string mapName)
    {
        mapNameLabel.text = mapName;
    }

    /// <summary>
    /// Appends a line to the battle log. RemoveLastText and ReplaceLast change only the newest
    /// line, so an entry that is still in progress can be updated in place.
    /// </summary>
    public void AddText(string text)
    {
        battleLogTextList.Add(text);
    }
	
	public void RemoveLastText()
	{
		battleLogTextList.RemoveLast();
	}
	
    public void ReplaceLast(string text)
    {
        battleLogTextList.ReplaceLast(text, true);
    }
	
	/// <summary>
	/// The elite view opens only when the main role is level 30 or higher. Below that, a localized
	/// notice is shown instead.
	/// </summary>
	void OnEliteButtonClick(GameObject go)
	{
        RoleModel roleModel = modelManager.GetModel<RoleModel>();
        if (roleModel.GetMainRoleLevel() >= 30)
		{
            SendNotification("ShowEliteViw");
		}
		else
		{
            NoticeManager.Instance.pushNotice(GetLangValue("@EliteMapNotEnoughLevel"));
		}
	}
	
	/// <summary>
	/// Opens a confirmation with a localized message. Confirming sends "ShowMap" through
	/// OnTipOKButtonClick.
	/// </summary>
	void OnTipButtonClick(GameObject go)
	{
		Params param = new Params();
		param.Set("text", GetLangValue("@CurrentMapHasReachLimit"));
		param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(OnTipOKButtonClick));
        SendNotification("ShowConfirmPanel", param);
	}
	
	void OnTipOKButtonClick()
	{
        SendNotification("ShowMap");
	}
	
	void OnStatButtonClick(GameObject go)
	{
        SendNotification("ShowBattleStat");
	}
	
	/// <summary>
	/// Hides the first-click marker and passes the localized intro title and content to HintUtility
	/// before opening the map.
	/// </summary>
	void OnWorldMapButtonClick(GameObject go)
	{
        HintUtility.HideHint(worldButtonTip, "FirstClickWorldMap", true, GetLangValue("@WorldMapIntroTitle"), GetLangValue("@WorldMapIntroContent"));
        SendNotification("ShowMap");
	}
	
	void OnQuickBattleButonClick(GameObject go)
	{
        SendNotification("ShowQuickBattlePanel");
	}

	void OnChatButtonClick(GameObject go)
	{
		SendNotification("ShowChatView");
	}
	
	/// <summary>
	/// Also turns on the world-map marker. HideTipButton leaves the marker as it is.
	/// </summary>
	public void ShowTipButton()
	{
		tipButton.gameObject.SetActive(true);
		GameUtil.UpdateActive2Object(worldButtonTip, true);
	}
	
	public void HideTipButton()
	{
		tipButton.gameObject.SetActive(false);
	}
}
