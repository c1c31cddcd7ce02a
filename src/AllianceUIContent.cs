/*
 * Main panel for a player inside an alliance. The header shows level and name, announcement,
 * experience, id and population. A boss section switches between a pre-fight view and an in-fight
 * view with an HP bar and a countdown. show takes the alliance info from AllianceModel, draws it
 * with UpdateView, applies the boss state with BossFightScene and subscribes to refresh and
 * boss-damage events. hide unsubscribes from these and cancels the countdown. The allianceInfos
 * cached by UpdateView is read by OpenBoss, OpenContributionRank, BossFightScene and bossHarmHud.
 * Most buttons send a protocol request with the loading indicator, or open a popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class AllianceUIContent : KUIContent
{
    private UILabel AllianceLevelAndNameLabel;
    private UILabel NoticeLabel;
    private UILabel ExpLabel;
    private UILabel IdLabel;
    private UILabel NumberLabel;
    private UISlider expBar;
    private UILabel BossExpLabel;
    private UILabel VitalityLabel;
    private UILabel BossNameAndLevel;
    private UILabel bossAddInfo;
    private UILabel bossAddAttackInfo;
    private UILabel bossAllianceLevelAndNameLabel;
    /// <summary>
    /// Last info passed to UpdateView. The boss handlers branch on its bossState and read bossId
    /// and bossHp from it.
    /// </summary>
    private Alliance.HPAllianceInfoS allianceInfos;
    private UIWidget bossContainer;
    private UIWidget noBossContainer;
    private UILabel bossBtnLabel;
    private UILabel bossHpLabel;
    private UILabel bossCoolTime;
    private UISlider bossHpSilder;
    private HUDText hpHint;
    private GameObject AutoFight;
    /// <summary>
    /// Marker object that is visible only while the member has not yet reported.
    /// </summary>
    public GameObject new_mc;

    public override void Awake()
    {
        base.Awake();
        noBossContainer = transform.Find("middle_contant/noBossing").GetComponent<UIWidget>();
        bossContainer = transform.Find("middle_contant/Bossing").GetComponent<UIWidget>();
        AllianceLevelAndNameLabel = transform.Find("Head_buttons/info2/AllianceLevelAndNameLabel").GetComponent<UILabel>();
        NoticeLabel = transform.Find("Head_buttons/info2/bg/NoticeLabel").GetComponent<UILabel>();
        ExpLabel = transform.Find("Head_buttons/info2/ExpLabel").GetComponent<UILabel>();
        IdLabel = transform.Find("Head_buttons/info2/IdLabel").GetComponent<UILabel>();
        NumberLabel = transform.Find("Head_buttons/info2/NumberLabel").GetComponent<UILabel>();
        expBar = transform.Find("Head_buttons/info2/exp/yellow").GetComponent<UISlider>();
        BossExpLabel = transform.Find("middle_contant/noBossing/txt/ExpLabel").GetComponent<UILabel>();
        VitalityLabel = transform.Find("middle_contant/noBossing/txt/VitalityLabel").GetComponent<UILabel>();
        BossNameAndLevel = transform.Find("middle_contant/noBossing/txt/BossNameAndLevel").GetComponent<UILabel>();
        bossBtnLabel = transform.Find("middle_contant/bt/Label").GetComponent<UILabel>();
        bossHpLabel = transform.Find("middle_contant/Bossing/bossHplabel").GetComponent<UILabel>();
        bossHpSilder = transform.Find("middle_contant/Bossing/exp/yellow").GetComponent<UISlider>();
        bossAddAttackInfo = transform.Find("middle_contant/Bossing/bossAddAttckInfo").GetComponent<UILabel>();
        bossAddInfo = transform.Find("middle_contant/Bossing/bossAddInfo").GetComponent<UILabel>();
        bossCoolTime = transform.Find("middle_contant/Bossing/bossCoolTime").GetComponent<UILabel>();
        bossAllianceLevelAndNameLabel = transform.Find("middle_contant/Bossing/txt/BossNameAndLevel").GetComponent<UILabel>();
        hpHint = transform.Find("middle_contant/Bossing/hpHint").GetComponent<HUDText>();
        AutoFight = transform.Find("middle_contant/noBossing/AutoFight/Toggle/Sprite").gameObject;
        // This listener is registered once in Awake, unlike the ones added in show, so hide does
        // not remove it.
        ModelManager.Instance.kDispatcher.AddEventListener(AllianceCommand.RANK_LIST_REFERSH, new KEventDispatcher<string>.CallBack(onRankPanelShow));
    }

    public override void show()
    {
        base.show();
        Alliance.HPAllianceInfoS myAllianceInfo = ModelManager.Instance.GetModel<AllianceModel>().GetMyAllianceInfo();
        UpdateView(myAllianceInfo);
        BossFightScene();
        ModelManager.Instance.kDispatcher.AddEventListener(AllianceCommand.REFRESH_ALLIANCE_VIEW, new KEventDispatcher<string>.CallBack(onRefreshView));
        ModelManager.Instance.kDispatcher.AddEventListener(AllianceCommand.BOSS_HARM, new KEventDispatcher<string>.CallBack(bossHarmHud));
    }

    private void UpdateView(Alliance.HPAllianceInfoS allianceInfos)
    {
        // The argument is cached before the null check, so a null info also clears the cache and
        // the following BossFightScene call returns early.
        this.allianceInfos = allianceInfos;
        if (allianceInfos == null || this.GetModel<AllianceModel>().MyMemberInfo == null)
        {
            return;
        }
        // hasReported hides the marker. The same flag makes AllianceReport show a notice instead
        // of sending a request.
        if (this.GetModel<AllianceModel>().MyMemberInfo.hasReported)
        {
            GameUtil.UpdateActive2Object(new_mc.gameObject, false);
        }
        else
        {
            GameUtil.UpdateActive2Object(new_mc.gameObject, true);
        }
        // The auto-fight tick sprite mirrors the member's autoFight flag: 0 hides it, and any
        // other value shows it. onAutoFightClick later reads this sprite's active state as the
        // current setting.
        if (this.GetModel<AllianceModel>().MyMemberInfo.autoFight == 0)
        {
            AutoFight.SetActive(false);
        }
        else
        {
            AutoFight.SetActive(true);
        }
        // One localized string is shared by the header and the in-fight section.
        string levelAndName = GetLangValueByParams("@GuildLevelName", new string[] { allianceInfos.level.ToString(), allianceInfos.name });
        AllianceLevelAndNameLabel.text = levelAndName;
        bossAllianceLevelAndNameLabel.text = levelAndName;
        NoticeLabel.text = allianceInfos.annoucement;
        ExpLabel.text = allianceInfos.currentExp + "/" + allianceInfos.nextExp;
        IdLabel.text = GetLangValueByParams("@GuildID", new string[] { allianceInfos.id.ToString() });
        NumberLabel.text = allianceInfos.currentPop + "/" + allianceInfos.maxPop;
        // The fill is the experience ratio. For example, currentExp 250 and nextExp 1000 give 0.25
        // of the bar.
        expBar.value = (float)allianceInfos.currentExp / (float)allianceInfos.nextExp;
        // The static boss table row for bossId supplies the contribution reward, boss level and
        // name, and maximum HP used below.
        allianceData bossData = dataManager.GetData<allianceData>(allianceInfos.bossId);
        BossExpLabel.text = bossData.contibute.ToString();
        VitalityLabel.text = allianceInfos.curBossVitality + "/" + allianceInfos.openBossVitality;
        BossNameAndLevel.text = GetLangValueByParams("@GuildLevelName", new string[] { bossData.level.ToString(), bossData.name });
        bossHpLabel.text = allianceInfos.bossHp + "/" + bossData.monsterHp;
        // For example, bossHp 3000 against monsterHp 12000 sets the HP bar to 0.25.
        bossHpSilder.value = (float)allianceInfos.bossHp / (float)bossData.monsterHp;
        bossAddInfo.text = GetLangValueByParams("@bossAddInfo", new string[0]);
        bossAddAttackInfo.text = GetLangValueByParams("@GuildBossInspireRatio", new string[] { allianceInfos.bossPropAdd.ToString() });
    }

    public override void hide()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(AllianceCommand.REFRESH_ALLIANCE_VIEW, new KEventDispatcher<string>.CallBack(onRefreshView));
        ModelManager.Instance.kDispatcher.RemoveEventListener(AllianceCommand.BOSS_HARM, new KEventDispatcher<string>.CallBack(bossHarmHud));
        // Stopping the countdown keeps onCoolTime from writing to the label while the panel is
        // hidden.
        CoolTimeManager.Instance.deleteCoolTime(new CoolTimeManager.coolCallBack(onCoolTime));
    }

    private void Start()
    {
    }

    private void onRefreshView(KBaseEvent<string, KEventArgs> args)
    {
        AllianceModel allianceModel = ModelManager.Instance.GetModel<AllianceModel>();
        UpdateView(allianceModel.GetMyAllianceInfo());
        BossFightScene();
    }

    private void onRankPanelShow(KBaseEvent<string, KEventArgs> args)
    {
        List<Alliance.AllianceRanking> rankList = (List<Alliance.AllianceRanking>)args.data.Get("rankList");
        if (rankList != null && rankList.Count > 0)
        {
            Params param = new Params();
            param.data["rankList"] = rankList;
            GameObject rankView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceRankView], false);
            UIManager.Instance.PopUI(rankView, param);
        }
    }

    private void Update()
    {
    }

    public void OpenBoss()
    {
        // State 1 asks for confirmation first, showing required against current vitality;
        // confirming calls openBoss, which sends operType 1. States 2 and 3 send operType 2 or 3
        // right away. Any other state does nothing. allianceInfos must already be set by
        // UpdateView.
        if (allianceInfos.bossState == 1)
        {
            AllianceModel allianceModel = ModelManager.Instance.GetModel<AllianceModel>();
            Params param = new Params();
            param.Set("title", DataManager.Instance.parseLanSymbol("@OpenBossHint"));
            param.Set("text", GetLangValueByParams("@OpenBossTip", new string[] { allianceModel.GetMyAllianceInfo().openBossVitality.ToString(), allianceModel.GetMyAllianceInfo().curBossVitality.ToString() }));
            param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(openBoss));
            SendNotification("ShowConfirmPanel", param);
        }
        else if (allianceInfos.bossState == 2)
        {
            Alliance.HPAllianceBossFunOpenC request = new Alliance.HPAllianceBossFunOpenC();
            request.operType = 2;
            PacketManager.getInstance().sendProto(9011, request);
            LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
        }
        else if (allianceInfos.bossState == 3)
        {
            Alliance.HPAllianceBossFunOpenC request = new Alliance.HPAllianceBossFunOpenC();
            request.operType = 3;
            PacketManager.getInstance().sendProto(9011, request);
            LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
        }
    }

    private void openBoss()
    {
        Alliance.HPAllianceBossFunOpenC request = new Alliance.HPAllianceBossFunOpenC();
        request.operType = 1;
        PacketManager.getInstance().sendProto(9011, request);
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
    }

    public void OpenContributionRank()
    {
        // The contribution ranking opens only while the boss fight is in state 3. Otherwise the
        // click is ignored, unlike openHarmSort, which has no such check.
        if (allianceInfos.bossState == 3)
        {
            GameObject rankView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceContributionRankView], false);
            UIManager.Instance.PopUI(rankView, null);
        }
    }

    public void BossFightScene()
    {
        // Any running countdown is cancelled first, so repeated refreshes never leave two timers
        // updating the label.
        CoolTimeManager.Instance.deleteCoolTime(new CoolTimeManager.coolCallBack(onCoolTime));
        if (allianceInfos == null)
        {
            return;
        }
        // States 1 and 2 show the pre-fight container, with button text to open or to join. State
        // 3 shows the fight container and starts the countdown. Other values leave both containers
        // as they were.
        if (allianceInfos.bossState == 1)
        {
            GameUtil.UpdateActive2Object(bossContainer.gameObject, false);
            GameUtil.UpdateActive2Object(noBossContainer.gameObject, true);
            bossBtnLabel.text = DataManager.Instance.parseLanSymbol("@OpenBossHint");
        }
        else if (allianceInfos.bossState == 2)
        {
            GameUtil.UpdateActive2Object(bossContainer.gameObject, false);
            GameUtil.UpdateActive2Object(noBossContainer.gameObject, true);
            bossBtnLabel.text = DataManager.Instance.parseLanSymbol("@BossJoin");
        }
        else if (allianceInfos.bossState == 3)
        {
            GameUtil.UpdateActive2Object(bossContainer.gameObject, true);
            GameUtil.UpdateActive2Object(noBossContainer.gameObject, false);
            bossBtnLabel.text = DataManager.Instance.parseLanSymbol("@BossAdd");
            // The countdown length comes from the model's current alliance info rather than the
            // cached allianceInfos.
            CoolTimeManager.Instance.addsCoolTime(this.GetModel<AllianceModel>().GetMyAllianceInfo().bossTime, new CoolTimeManager.coolCallBack(onCoolTime));
        }
    }

    private void onCoolTime(bool isOver, float leftTime)
    {
        // The final callback, with isOver true, is ignored, so the label keeps the last value
        // written.
        if (!isOver)
        {
            // The remaining time is truncated to whole seconds before formatting. For example,
            // 3725.8 becomes 3725, shown as hours, minutes and seconds.
            bossCoolTime.text = DateUtil.FormatHourAndMinAndSec((int)leftTime);
        }
    }

    public void ShowAllianceMember()
    {
        // The member request is sent and the members popup is opened in the same call, without
        // waiting for the reply.
        PacketManager.getInstance().sendProto(9005, new Alliance.HPAllianceMemberC());
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
        GameObject membersView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceMembersView], false);
        UIManager.Instance.PopUI(membersView, null);
    }

    public void AllianceManager()
    {
        GameObject managerView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceManagerView], false);
        UIManager.Instance.PopUI(managerView, null);
    }

    public void AlianceRank()
    {
        Alliance.HPAllianceRankingC request = new Alliance.HPAllianceRankingC();
        PacketManager.getInstance().sendProto(9018, request);
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
    }

    public void onAlianceShopClick()
    {
        GameObject shopView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceShop], false);
        UIManager.Instance.PopUI(shopView, null);
    }

    public void AllianceReport()
    {
        // Reporting is sent only once. If the member has already reported, a localized notice is
        // queued instead.
        if (!this.GetModel<AllianceModel>().MyMemberInfo.hasReported)
        {
            PacketManager.getInstance().sendProto(9012, new Alliance.HPAllianceReportC());
            LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
        }
        else
        {
            List<string> notices = new List<string>();
            notices.Add(GetLangValue("@GuildSignInAlready"));
            NoticeManager.Instance.PushNoticeList(notices);
        }
    }

    private void bossHarmHud(KBaseEvent<string, KEventArgs> args)
    {
        // The HP display is redrawn from the cached allianceInfos. The event supplies only the
        // damage amount, which is cast to int and floated over the bar in red.
        allianceData bossData = dataManager.GetData<allianceData>(allianceInfos.bossId);
        bossHpLabel.text = allianceInfos.bossHp + "/" + bossData.monsterHp;
        bossHpSilder.value = (float)allianceInfos.bossHp / (float)bossData.monsterHp;
        int harm = (int)args.data.Get("harm");
        hpHint.Add(harm, Color.red, 0f);
    }

    public void openHarmSort()
    {
        GameObject rankView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceContributionRankView], false);
        UIManager.Instance.PopUI(rankView, null);
    }

    public void onAutoFightClick()
    {
        int vipLevel = this.GetModel<PlayerBasicInfoModel>().getVipLevel();
        // Auto-fight needs VIP level 3. Below that, a notice filled with the level 3 and the
        // feature title is queued, and nothing is toggled.
        if (vipLevel < 3)
        {
            string limitText = HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@TranVipLimit"), new string[] { "3", DataManager.Instance.parseLanSymbol("@AllianceAutoFightTitle") });
            List<string> notices = new List<string>();
            notices.Add(limitText);
            NoticeManager.Instance.PushNoticeList(notices);
            return;
        }
        // An inactive tick means auto-fight is off. Turning it on goes through a confirmation
        // panel, while turning it off toggles immediately.
        if (!AutoFight.activeSelf)
        {
            Params param = new Params();
            param.Set("text", HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@AllianceAutoFightDesc"), new string[] { "20" }));
            param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(onAutoFightConfirm));
            SendNotification("ShowConfirmPanel", param);
        }
        else
        {
            onAutoFightConfirm();
        }
    }

    public void onAutoFightConfirm()
    {
        // The tick is flipped locally before the request is sent. The request has no payload and
        // shows no loading indicator.
        AutoFight.SetActive(!AutoFight.activeSelf);
        PacketManager.getInstance().sendProto(9025, null);
    }
}
