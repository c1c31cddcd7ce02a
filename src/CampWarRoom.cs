/*
 * Battle room screen shown during a camp war. Awake caches its widgets, wires the help, close,
 * inspire and statistics buttons, and sets the layout for the model's current phase. After that,
 * UpdateCampWarInfo redraws the scores, boss health, battle log, kill ranking, inspire bonus and
 * personal panel from CampWarModel, and UpdateTimer redraws the countdown and phase label. The
 * battle log has two modes, all reports or only personal types 3 and 4. Switching mode rebuilds
 * the log from the model, while each info sync appends only the newest batch. Buttons act by
 * raising notifications rather than calling handlers directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 阵营战房间
/// </summary>
public class CampWarRoom : KUIContent
{
    private const string RANKING_ITEM_PATH = "UI/CampWar/KillingRankItem";

    private UIButton helpButton;
    private UIButton closeButton;

    private UILabel countdownLabel;
    private UILabel campAPointLabel;
    private UILabel campBPointLabel;

    private UILabel bossHPLabel;
    private UILabel inspireLabel;
    private UIButton inspireButton;
    private UIButton myStatButton;

    private UITextList battleLogTextList;

    private UILabel timerLabel;

    private UILabel rankingListLabel;

    /// <summary>
    /// Mirrors the lines currently in battleLogTextList so AddReport can skip a report already
    /// shown; both are cleared together whenever the log is rebuilt.
    /// </summary>
    private List<CampWar.CampReportInfo> reportInfos;
    private UIGrid rankingGrid;

    private UIProgressBar boosHPProgressBar;

    private PersonalCampWarInfoPanel personalCampWar;
    private UILabel timeStateLabel;

    /// <summary>
    /// True shows every report and false only personal ones; it also decides which part of each new
    /// batch UpdateCampWarInfo appends.
    /// </summary>
    private bool showAllReports = true;

    private CampWarModel campWarModel
    {
        get { return ModelManager.Instance.GetModel<CampWarModel>(); }
    }


    public override void Awake()
    {
        base.Awake();
        reportInfos = new List<CampWar.CampReportInfo>();
        Transform trans = transform;
        personalCampWar =trans.FindChild("PersonalCampWarInfoPanel").GetComponent<PersonalCampWarInfoPanel>();
        helpButton = trans.FindChild("Title/help").GetComponent<UIButton>();
        closeButton = trans.FindChild("Title/btn_return").GetComponent<UIButton>();
        countdownLabel = trans.FindChild("Title/Over time_bg/time").GetComponent<UILabel>();
        campAPointLabel = trans.FindChild("bg1/CampAPointLabel").GetComponent<UILabel>();
        campBPointLabel = trans.FindChild("bg1/CampBPointLabel").GetComponent<UILabel>();
        bossHPLabel = trans.FindChild("middle_contant/down_content/middle/HP_tiao/HP_Value").GetComponent<UILabel>();
        inspireLabel = trans.FindChild("middle_contant/down_content/middle/HP_tiao/Inspire_value").GetComponent<UILabel>();
        inspireButton = trans.FindChild("middle_contant/down_content/middle/Btn_Inspire").GetComponent<UIButton>();
        myStatButton = trans.FindChild("middle_contant/down_content/middle/Btn_Statistics").GetComponent<UIButton>();
        battleLogTextList = trans.FindChild("middle_contant/down_content/Container").GetComponent<UITextList>();
        timerLabel = trans.FindChild("Title/Over time_bg/time").GetComponent<UILabel>();
        timeStateLabel = trans.FindChild("Title/Over time_bg/overtime").GetComponent<UILabel>();
        rankingListLabel = trans.FindChild("middle_contant/down_content/rankingList/tipLabel").GetComponent<UILabel>();
        rankingGrid = trans.FindChild("middle_contant/down_content/rankingList/Grid").GetComponent<UIGrid>();
        boosHPProgressBar = trans.FindChild("middle_contant/down_content/middle/HP_tiao").GetComponent<UIProgressBar>();

        UIEventListener.Get(helpButton.gameObject).onClick = OnHelpButtonClick;
        UIEventListener.Get(closeButton.gameObject).onClick = OnCloseButtonClick;
        UIEventListener.Get(inspireButton.gameObject).onClick = OnInspireButtonClick;
        UIEventListener.Get(myStatButton.gameObject).onClick = OnMyStatButtonClick;

        // InitializeState reads the model, so the layout matches whatever state was synced before
        // the room opened; before any sync that is state 1, the closed phase.
        InitializeState();
        UpdateInspireCount(0);
    }

    #region 阵营战

    /// <summary>
    /// Phase 2 labels the countdown as preparation time and phase 3 as time to the end; any other
    /// phase replaces the countdown with a finished text. Example: state 3 with 90 seconds shows 90
    /// formatted by DateUtil under the end-time label.
    /// </summary>
    public void UpdateTimer(int timeLeft=0)
    {
        if (timerLabel != null)
        {
            timerLabel.text = DateUtil.FormatHourAndMinAndSec(timeLeft);
            if (campWarModel.state == 2)
            {
                timeStateLabel.text = "准备时间";
            }
            else if (campWarModel.state == 3)
            {
                timeStateLabel.text = "结束时间";
            }
            else
            {
                timeStateLabel.text = "结束时间";
                timerLabel.text = "已结束";
            }
        }
    }

    public void UpdateInspireCount(int count = 0)
    {
        if (inspireLabel != null)
        {
            inspireLabel.text = count.ToString() + "%";
        }
    }

    /// <summary>
    /// Called with the toggle object that changed. Only objects named guo_1 and guo_2 switch modes;
    /// any other name is ignored.
    /// </summary>
    public void OnBattleLogButtonValueChange(GameObject go)
    {
        if (go.name == "guo_1")
        {
            showAllReports = true;
            ShowAllReports();
        }
        else if (go.name == "guo_2")
        {
            showAllReports = false;
            ShowPersonalReports();
        }
    }

    private void ShowAllReports()
    {
        // Both the widget and the mirror list are emptied so that AddReport's duplicate check
        // starts fresh.
        battleLogTextList.Clear();
        reportInfos.Clear();
        List<CampWar.CampReportInfo> allReports = campWarModel.allCampReportInfos;
        foreach (var item in allReports)
        {
            AddReport(item);
        }
    }

    private void ShowPersonalReports()
    {
        battleLogTextList.Clear();
        reportInfos.Clear();
        // personalCampReportInfos builds a fresh filtered list from the full report history.
        List<CampWar.CampReportInfo> reports = campWarModel.personalCampReportInfos;
        foreach (var item in reports)
        {
            AddReport(item);
        }
    }

    private void AddReport(CampWar.CampReportInfo info)
    {
        if (reportInfos == null || info == null)
        {
            return;
        }
        //避免重复添加
        if (reportInfos.IndexOf(info) == -1)
        {
            reportInfos.Add(info);
            string text = string.Empty;
            // Types 1 and 2 pick the same fight-log template for each camp, 53 for camp 1 and 54
            // otherwise; type 3 uses 55 and type 4 uses 56, each filled from argString. Any other
            // type keeps the empty text, which is still added as a line.
            if (info.reportType == 1)
            {
                if (info.campId == 1)
                {
                    text = BattleActionParser.GetInstance().GetFightLogConfigText(53, info.argString.ToArray());
                }
                else
                {
                    text = BattleActionParser.GetInstance().GetFightLogConfigText(54, info.argString.ToArray());
                }
            }
            else if (info.reportType == 2)
            {
                if (info.campId == 1)
                {
                    text = BattleActionParser.GetInstance().GetFightLogConfigText(53, info.argString.ToArray());
                }
                else
                {
                    text = BattleActionParser.GetInstance().GetFightLogConfigText(54, info.argString.ToArray());
                }
            }
            else if (info.reportType == 3)
            {
                text = BattleActionParser.GetInstance().GetFightLogConfigText(55, info.argString.ToArray());
            }
            else if (info.reportType == 4)
            {
                text = BattleActionParser.GetInstance().GetFightLogConfigText(56, info.argString.ToArray());
            }
            battleLogTextList.Add(text);
        }
    }
    #endregion

    #region 按钮事件

    private void OnHelpButtonClick(GameObject go)
    {
        
    }

    private void OnCloseButtonClick(GameObject go)
    {
        // The room does not close itself here; it only raises CLOSE_CAMP_WAR_ROOM.
        SendNotification(CampWarNotifications.CLOSE_CAMP_WAR_ROOM);
    }
    
    private void OnInspireButtonClick(GameObject go)
    {
        // The confirm panel calls OnInspireOKButtonClick only when OK is pressed; the request
        // itself is sent by the Inspire command.
        Params param = new Params();
        param.Set("title", GetLangValue("@BossAdd"));
        param.Set("text", GetLangValue("@CampWarFightInspirationHint"));
        param.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(OnInspireOKButtonClick));
        SendNotification("ShowConfirmPanel", param);
    }

    private void OnInspireOKButtonClick()
    {
        SendNotification(Inspire.NAME);
    }

    private void OnMyStatButtonClick(GameObject go)
    {
        SendNotification(CampWarNotifications.SHOW_MY_STAT);
    }
    #endregion

    #region 状态机

    /// <summary>
    /// Phases 1 to 4 map to closed, preparing, fighting and showing results; any other value leaves
    /// the layout unchanged.
    /// </summary>
    private void InitializeState()
    {
        int state = campWarModel.state;
        switch (state)
        {
            case 1:
                OnWarClosed();
                break;
            case 2:
                OnWarPrepare();
                break;
            case 3:
                OnWarFight();
                break;
            case 4:
                OnWarShowResult();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The tip label over the ranking list shows while the war is closed or preparing, and hides
    /// once fighting or showing results.
    /// </summary>
    public void OnWarClosed()
    {
        rankingListLabel.gameObject.SetActive(true);
    }

    public void OnWarPrepare()
    {
        rankingListLabel.gameObject.SetActive(true);
        // Preparation shows both scores as "0" until the next info sync supplies the totals.
        campAPointLabel.text = "0";
        campBPointLabel.text = "0";
    }

    public void OnWarFight()
    {
        rankingListLabel.gameObject.SetActive(false);
    }

    public void OnWarShowResult()
    {
        rankingListLabel.gameObject.SetActive(false);
    }
    #endregion

    #region 界面更新
    public void UpdateCampWarInfo()
    {
        if (campAPointLabel != null)
        {
            campAPointLabel.text = campWarModel.campATotalScore.ToString();
        }
        if (campBPointLabel != null)
        {
            campBPointLabel.text = campWarModel.campBTotalScore.ToString();
        }
        //获取个人信息
        var personalInfo = campWarModel.GetPersonalCampWarInfo();
        //更新Boss血量
        if (personalInfo != null)
        {
            if (bossHPLabel != null)
            {
                bossHPLabel.text = personalInfo.curRemainBlood.ToString() + "/" + personalInfo.curMaxBlood.ToString();
            }
            if(boosHPProgressBar != null)
            {
                // A curMaxBlood of 0 would give NaN or infinity for the bar value in float
                // division, so the bar is shown empty instead.
                boosHPProgressBar.value = personalInfo.curMaxBlood > 0 ? (float)personalInfo.curRemainBlood / (float)personalInfo.curMaxBlood : 0f;
            }
        }
        //更新战报
        var reports = campWarModel.GetCurrentCampReportInfos();
        // Only the newest batch is appended, filtered the same way as a full rebuild, so the log
        // grows without being redrawn; AddReport skips duplicates.
        if (reports != null)
        {
            foreach (var item in reports)
            {
                if (showAllReports)
                {
                    AddReport(item);
                }
                else
                {
                    //个人
                    if (item.reportType == 3 || item.reportType == 4)
                    {
                        AddReport(item);
                    }
                }
            }
        }

        UpdateWar();

        if (personalCampWar != null)
        {
            personalCampWar.UpdateInfo();
        }
    }

    private void UpdateWar()
    {
        var personalInfo = campWarModel.GetPersonalCampWarInfo();
        //更新连杀列表
        if (rankingGrid != null)
        {
            var rankInfoList = campWarModel.GetMultiKillRankInfos();
            // An empty or missing ranking leaves the previous rows in place rather than clearing
            // the grid.
            if (rankInfoList != null && rankInfoList.Count > 0)
            {
                //清空列表
                ClearGridChilds();

                foreach (var item in rankInfoList)
                {
                    var go = AssetManager.GetInstances().GetGameObject(RANKING_ITEM_PATH, false);
                    go.transform.parent = rankingGrid.transform;
                    go.transform.localScale = Vector3.one;
                    var rankItem = go.GetComponent<KillingRankItem>();
                    rankItem.SetData(item);
                }
                // Destroyed rows disappear only at frame end, so repositioning waits a short delay
                // in order to lay out only the new rows.
                Invoke("UpdateGrid", .1f);
            }
        }

        //更新鼓舞次数
        if (personalInfo != null)
        {
            // bonuses is shown as a percentage; for example, 20 becomes "20%".
            UpdateInspireCount(personalInfo.bonuses);
        }
    }

    private void UpdateGrid()
    {
        rankingGrid.Reposition();
    }

    public void ClearGridChilds()
    {
        foreach (Transform child in rankingGrid.transform)
        {
            Destroy(child.gameObject);
        }
    }
    #endregion
}
