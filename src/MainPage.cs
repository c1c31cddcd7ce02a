/*
 * Main screen panel. It shows the player's level, currency, VIP rank, name and experience, keeps
 * the hint markers on the notice, mail, gift, smelt and login-reward buttons up to date, and
 * routes button clicks. Awake looks up its child objects, subscribes to dispatcher events, opens
 * the system notice popup and sends two startup requests. show and hide add and remove listeners,
 * checking HasEventListener first so that repeated calls register a handler only once. The buttons
 * either open popups through UIManager, send CHANGE_SCENE for MainContainMediator to act on, or
 * send protocol requests directly.
 */
using UnityEngine;

public class MainPage : BaseUIContent
{
    public UILabel goldLabel;
    public UILabel dimondLabel;
    public UILabel levelLabel;
    public UILabel vipLabel;
    public UILabel nameLabel;

    private UISlider expBar;

    private UISprite JobIcon;

    /// <summary>
    /// Built in Awake, where it receives a single toggle: the teamwork button.
    /// </summary>
    System.Collections.Generic.List<UIToggle> toggleList;
    public GameObject NewGiftHand;

    private UIButton noticeButton;
    private GameObject noticeHint;

    private UIButton mailButton;
    private GameObject mailHint;

    private UIButton giftButton;
    private GameObject giftHint;

    public GameObject smeltHint;
    private GameObject firstRechargeIcon;

    // Use this for initialization
    void Awake()
    {
        Transform mainTransform = this.transform;

        toggleList = new System.Collections.Generic.List<UIToggle>();

        toggleList.Add(base.transform.Find("middle_buttons/teamwork").GetComponent<UIToggle>());

        expBar = base.transform.Find("Head_buttons/info2/exp/bg").GetComponent<UISlider>();

        // UpdateView ignores its argument, so it works both as this listener and as a direct call
        // with null from show.
        ModelManager.Instance.AddModelListenner("ConsumCommand.ATTRIBUTE_REFRASH",UpdateView);

        ModelManager.Instance.kDispatcher.AddEventListener(DailyGiftPanel.MissionUpdata, ShowGiftHint);

        // Awake registers ShowMailHint directly; show checks HasEventListener before adding it, so
        // the handler is not registered twice.
        ModelManager.Instance.kDispatcher.AddEventListener(MailModel.MAIL_REFRESH, ShowMailHint);

        noticeButton = mainTransform.FindChild("Head_buttons/buttons_s/PublicNoticeBtn").GetComponent<UIButton>();

        noticeHint = noticeButton.transform.FindChild("new_mc").gameObject;

        mailButton = mainTransform.FindChild("button_s/youjian").GetComponent<UIButton>();

        mailHint = mailButton.transform.FindChild("new_mc").gameObject;
        // The mail and gift hints start hidden and are shown only by ShowMailHint and ShowGiftHint
        // when their events arrive.
        mailHint.gameObject.SetActive(false);

        giftButton = mainTransform.FindChild("Head_buttons/buttons_s/Gift").GetComponent<UIButton>();

        giftHint = giftButton.transform.FindChild("new_mc").gameObject;
        giftHint.gameObject.SetActive(false);

        firstRechargeIcon = mainTransform.Find("Head_buttons/buttons_s/FirstRecharge").gameObject;
        
        // These keys are passed again to HintUtility.HideHint when the notice and smelt buttons
        // are clicked.
        HintUtility.InitializeHint(noticeHint, "FirstClickNotice");
        HintUtility.InitializeHint(smeltHint, "FirstClickSmelt");

        UIEventListener.Get(noticeButton.gameObject).onClick = OnNoticeButtonClick;
        UIEventListener.Get(mailButton.gameObject).onClick = OnMailButtonClick;
        UIEventListener.Get(giftButton.gameObject).onClick = OnGiftButtonClick;

        RoleModel roleMode = this.GetModel<RoleModel>();

        // The new-gift pointer shows only while the main role is level 3 or lower and
        // GuideManager.HasStep(1) returns -1; for example, a level 2 role with that result shows
        // it, while a level 4 role hides it. OnFetchGift hides it again.
        if (roleMode.mainRole.level <= 3 && GuideManager.Instance.HasStep(1)==-1)
        {
            GameUtil.UpdateActive2Object(NewGiftHand, true);
        }
        else
        {
            GameUtil.UpdateActive2Object(NewGiftHand, false);
        } 

        // The first-recharge icon starts visible; firstRechargeShow later sets it from the event's
        // "firstCharge" flag.
        GameUtil.UpdateActive2Object(firstRechargeIcon, true);

        GameObject sysNoticeUIgo = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.SystemNotice]);
        // Opens the system notice popup with no parameters each time this panel wakes.
        UIManager.Instance.PopUI(sysNoticeUIgo, null);
       
        ModelManager.Instance.kDispatcher.AddEventListener("SHOW_LOGIN_REWARDS_NEW_MC", showLoginRewardsNewMc);
        ModelManager.Instance.kDispatcher.AddEventListener("NEW_PLAYER_ACT_TIPS", showNewPlayerActTips);
        // Called once directly so the day-login label is filled without waiting for the event; the
        // handler does not read args, so null is accepted.
        showNewPlayerActTips(null);

        PacketManager.getInstance().sendProto(16003, null);

        Activity.HPAccLoginInfo req = new Activity.HPAccLoginInfo();
        PacketManager.getInstance().sendProto(81601, req);
    }

    private void showNewPlayerActTips(KBaseEvent<string, KEventArgs> args)
    {
        int regDay = GetActivityCommand.registDay;
        // The label is updated only for registration days 1 through 8. For day 0 or day 9 and
        // later, it keeps whatever text it already has.
        if (regDay > 0 && regDay < 9)        //0天不显示，8天以上不显示,剥离9,10天活动的需求
        {
            activityDayLoginData data = DataManager.Instance.GetData<activityDayLoginData>(regDay);
            transform.Find("button_s/DayLoginTips").GetComponent<UILabel>().text = data.desc;
        }
    }

    private void ShowGiftHint(KBaseEvent<string, KEventArgs> args)
    {
        // The as-cast turns a missing or differently typed "itemlist" into null, and in that case
        // the hint is hidden.
        System.Collections.Generic.List<Mission.HPMissionInfo> dailyList = args.data.Get("itemlist") as System.Collections.Generic.List<Mission.HPMissionInfo>;
        if (dailyList != null)
        {
            foreach (Mission.HPMissionInfo l in dailyList)
            {
                // The first tagged mission shows the hint and returns at once; the hint is hidden
                // only when no mission is tagged.
                if (l.tag == true)
                {
                    giftHint.gameObject.SetActive(true);
                    return;
                }
            }
        }
        giftHint.gameObject.SetActive(false);
    }

    private void ShowMailHint(KBaseEvent<string, KEventArgs> args)
    {
        MailModel mailModel = ModelManager.Instance.GetModel<MailModel>();
        // The mail hint mirrors whether any Reward mail is in MailModel, so it is updated on every
        // MAIL_REFRESH, including those that follow deletions.
        int num = mailModel.getRewardMailSize();
        if (num > 0)
        {
            mailHint.gameObject.SetActive(true);
        }
        else
        {
            mailHint.gameObject.SetActive(false);
        }
    }

    private void OnNoticeButtonClick(GameObject go)
    {
        HintUtility.HideHint(noticeHint, "FirstClickNotice");
        GameObject go1 = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.PublicNotice]);
        // The Params has no TYPE entry; PublicNotice.show reads TYPE to choose between text passed
        // in and fetching the notice from the server.
        Params p = new Params();
        UIManager.Instance.PopUI(go1,p);
    }

    void OnMailButtonClick(GameObject go)
    {     
        GameObject go1 = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.MailView]);
        UIManager.Instance.PopUI(go1, null);
    }
    void OnGiftButtonClick(GameObject go)
    {
        GameObject go1 = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.DailyGiftUI]);
        UIManager.Instance.PopUI(go1, null);
    }  
	
	// Update is called once per frame
	void Update () {

	}

    public override void show()
    {
        // Each subscription is checked first because Awake already added some of the same
        // handlers, and show may run more than once.
        if (!ModelManager.Instance.kDispatcher.HasEventListener(RechargeCommand.FIRST_RECHARGE_ICON, firstRechargeShow))
        {
            ModelManager.Instance.kDispatcher.AddEventListener(RechargeCommand.FIRST_RECHARGE_ICON, firstRechargeShow);
        }
        if (!ModelManager.Instance.kDispatcher.HasEventListener("SHOW_LOGIN_REWARDS_NEW_MC", showLoginRewardsNewMc))
        {
            ModelManager.Instance.kDispatcher.AddEventListener("SHOW_LOGIN_REWARDS_NEW_MC", showLoginRewardsNewMc);
        }
        if (!ModelManager.Instance.kDispatcher.HasEventListener(MailModel.MAIL_REFRESH, ShowMailHint))
        {
            ModelManager.Instance.kDispatcher.AddEventListener(MailModel.MAIL_REFRESH, ShowMailHint);
        }

        PlayerBasicInfoModel playerInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        // If the player info is not initialised yet, UpdateView waits for the "UserInfoAssmebli_M"
        // event; otherwise the labels are filled at once.
        if (!ModelManager.Instance.GetModel<PlayerBasicInfoModel>().IsInit)
            ModelManager.Instance.AddModelListenner("UserInfoAssmebli_M", UpdateView);
        else
            UpdateView(null); 
    }

    private void showLoginRewardsNewMc(KBaseEvent<string, KEventArgs> args)
    {
        GameObject gmO;
        // The event must carry an int under "loginNewMcStatus"; the unboxing cast throws for a
        // missing entry or any other type.
        int loginNewMcStatus = (int)args.data.Get("loginNewMcStatus");
        // Status 0 hides the whole login-rewards button, status 1 hides only its new marker, and
        // any other value shows the marker.
        if (loginNewMcStatus == 0)
        {
            gmO = transform.Find("Head_buttons/buttons_s/LoginRewards").gameObject;
            GameUtil.UpdateActive2Object(gmO, false);
        }
        else if (loginNewMcStatus == 1)
        {
            gmO =transform.Find("Head_buttons/buttons_s/LoginRewards/new_mc").gameObject;
            GameUtil.UpdateActive2Object(gmO, false);
        }
        else
        {
            gmO = transform.Find("Head_buttons/buttons_s/LoginRewards/new_mc").gameObject;
            GameUtil.UpdateActive2Object(gmO, true);
        }
    }

    private void firstRechargeShow(KBaseEvent<string, KEventArgs> args)
    {
        bool isShow = (bool)args.data.Get("firstCharge");
        GameUtil.UpdateActive2Object(firstRechargeIcon, isShow);
    }

    public void UpdateView(KBaseEvent<string, KEventArgs> args)
    {
        PlayerBasicInfoModel playerInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel>();
        // The level label wraps the number in the fixed Chinese prefix and suffix, for example
        // level 12 shows as "等级：12级".
        levelLabel.text = "等级：" + roleModel.mainRole.level + "级";
        goldLabel.text = FormulaUtil.FormatNumber(playerInfoModel.getCoin());
        dimondLabel.text = playerInfoModel.getGold() + "";
        vipLabel.text = "VIP" + playerInfoModel.getVipLevel();
        nameLabel.text = roleModel.getMainRoleName();
        // The bar fill is the experience held divided by the experience that roleLevelExpData
        // lists for the current level; for example, 250 of 1000 gives 0.25.
        expBar.value = (float)roleModel.mainRole.exp / (float)DataManager.Instance.GetData<roleLevelExpData>(roleModel.mainRole.level).exp;
    }

    private void UpdateJobIcon(int job)
    {
        // Jobs 1 to 3 each pick a sprite for JobIcon; any other value logs an error and leaves the
        // sprite unchanged.
        switch (job)
        {
            case 1:
                JobIcon.spriteName = "img_8";break;
            case 2:
                JobIcon.spriteName = "img_7"; break;
            case 3:
                JobIcon.spriteName = "img_9"; break;
            default:
                Debug.LogError("职业类型传递出错");
                break;
        }
    }

    public override void hide()
    {
        // This removes the player-info listener that show may have added, along with the mail and
        // login-reward listeners. Each removal is skipped if the handler is not registered.
        if (ModelManager.Instance.kDispatcher.HasEventListener("UserInfoAssmebli_M", UpdateView))
        {
            ModelManager.Instance.kDispatcher.RemoveEventListener("UserInfoAssmebli_M", UpdateView);
        }
        if (ModelManager.Instance.kDispatcher.HasEventListener(MailModel.MAIL_REFRESH, ShowMailHint))
        {
            ModelManager.Instance.kDispatcher.RemoveEventListener(MailModel.MAIL_REFRESH, ShowMailHint);
        }
        if (ModelManager.Instance.kDispatcher.HasEventListener("SHOW_LOGIN_REWARDS_NEW_MC", showLoginRewardsNewMc))
        {
            ModelManager.Instance.kDispatcher.RemoveEventListener("SHOW_LOGIN_REWARDS_NEW_MC", showLoginRewardsNewMc);
        }
    }

	public void OnClickBySmelt()
	{
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.SmeltView]);
        UIManager.Instance.PopUI(go, null);

       // The smelt hint is hidden with the extra flag set and the localized intro title and
       // content passed along.
       HintUtility.HideHint(smeltHint, "FirstClickSmelt", true, GetLangValue("@SmeltIntroTitle"), GetLangValue("@SmeltIntroContent"));
	}

    public void OnClickByAccount()
    {
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AccountView]);
        UIManager.Instance.PopUI(go, null);
    }

	public void OnClickByShop()
	{
		Params param = new Params();
		param.Set("ID", MainContain.SceneType.ShopId);
		// MainContainMediator receives this notification and passes the Params, with its "ID"
		// scene entry, to MainContain.ChangeScene.
		SendNotification(MainContainMediator.CHANGE_SCENE, param);
	}

	public void OnClickByArena()
	{
        // Below 1000 fight power, only a localized notice is pushed. For example, 999 shows the
        // notice and 1000 changes to the arena scene.
        if (this.GetModel<RoleModel>().mainRole.fight < 1000)
        {
            System.Collections.Generic.List<string> tips = new System.Collections.Generic.List<string>();
            tips.Add(GetLangValue("@AreaFightValue"));
            NoticeManager.Instance.PushNoticeList(tips);
        }
        else
        {
            Params param = new Params();
            param.Set("ID", MainContain.SceneType.ArenaId);
            SendNotification(MainContainMediator.CHANGE_SCENE, param);
        }
	}

    public void OnClickByTeamBattle()
    {
        Params param = new Params();
        param.Set("ID", MainContain.SceneType.TeamBattleMainId);
        SendNotification(MainContainMediator.CHANGE_SCENE, param);
    }

    public void OnClickByActivity()
    {
        GameObject activityGo = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain]);
        UIManager.Instance.PopUI(activityGo, null);
    }

	public void OnClickByAlliance()
	{
        Alliance.HPAllianceEnterC req = new Alliance.HPAllianceEnterC();
        PacketManager.getInstance().sendProto(9020,req);
        // The loading indicator starts right after the request is sent, under AllianceCommand's
        // loading name.
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
	}

	public void OnClickByRanking()
	{
		Params param = new Params();
		param.Set("ID", MainContain.SceneType.Ranking);
		SendNotification(MainContainMediator.CHANGE_SCENE, param);
	}

	public void OnClickChatConten()
	{
		Params param = new Params();
		param.Set("ID", MainContain.SceneType.BattleId);
		// Besides the battle scene ID, the flag asks the target scene to open its chat view.
		param.Set("ShowChatView", true);
		SendNotification(MainContainMediator.CHANGE_SCENE, param);
	}

    public void OnFetchGift()
    {
        // The gift request is sent only while the player has not fetched the gift. Sending it also
        // hides the pointer and ends guide step 1.
        if (!this.GetModel<PlayerBasicInfoModel>().IsFetchGift())
        {
            Reward.HPFetchGift req = new Reward.HPFetchGift();
            req.giftId = 1;
            packetManager.sendProto(205, req);
            GameUtil.UpdateActive2Object(NewGiftHand, false);
            GuideManager.Instance.EndStep(1, 1);
        }
    }

    /// <summary>
    /// 首冲送大礼
    /// </summary>
    public void OnFirstRechargeClick()
    {
        GameObject go1 = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RechargeView]);
        UIManager.Instance.PopUI(go1, null);
    }

    public void OnRechargeClick()
    {
        GameObject go1 = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RechargeView]);
        UIManager.Instance.PopUI(go1, null);
    }

    //消费豪礼签到
    public void OnLoginRewardsClick()
    {
        // Loads the activity config entry 27000 and passes it to the login-reward popup, with
        // mainPage set to true.
        ActivityMainItemData data = DataManager.Instance.GetData<ActivityMainItemData>(27000);
        Params param = new Params();
        param.Set("ActivityMaindata",data);
        param.Set("mainPage", true);

        GameObject loginRewardsUI = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.LoginReward]);
        UIManager.Instance.PopUI(loginRewardsUI, param);
    }
}
