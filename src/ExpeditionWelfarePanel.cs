/*
 * Shows one stage of a four-stage expedition welfare activity. show registers ShowExpeditionInfo
 * under NAME on the shared dispatcher and then sends the info request. That handler stores the
 * server's stage list, current stage and remaining time, then renders. currStageId is the stage
 * being viewed and openStageId is the server's current one. The left and right buttons move
 * currStageId between 1 and 4 and re-render through SetCurrStageInfo. The loading indicator keyed
 * by NAME starts in show and ends only when the info event arrives, and OnClosed removes the
 * listener and reopens the activity main popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class ExpeditionWelfarePanel : KUIContent
{
    public const string NAME = "ExpeditionWelfare";
    private UILabel actLastTime;
    private UILabel allExpeditionStageValue;
    private UILabel playerStageValue;
    private UILabel expeditionStageIntr;
    private ExpeditionWelfItem welfItem;
    private UISprite stageBG;
    private UILabel stageNum;
    /// <summary>
    /// Set in show from the "ActivityMaindata" parameter; its items list holds one reward id string
    /// per stage, read at index stageId - 1.
    /// </summary>
    private ActivityMainItemData data;
    /// <summary>
    /// Stage being displayed, 1 to 4; starts equal to openStageId and then changes with the arrow
    /// buttons.
    /// </summary>
    private int currStageId;
    /// <summary>
    /// Stage the server reports as current; viewed stages below it count as finished and those
    /// above it as closed.
    /// </summary>
    private int openStageId;
    private List<Activity.ExpeditionArmoryStage> stageInfos;
    private Transform leftbutton;
    private Transform rightbutton;
    private Transform contriButton;
    /// <summary>
    /// Filled in Awake in order quan_1 to quan_4, so index i marks stage i + 1.
    /// </summary>
    private List<Transform> stageSigns = new List<Transform>();
    /// <summary>
    /// Value put into the stage intro text, indexed by stageId - 1; stage 3 shows 1600.
    /// </summary>
    private int[] stageNeedValues = new int[] { 800, 1200, 1600, 2400 };

    private void Awake()
    {
        // Widgets are cached by fixed hierarchy paths; if a child is renamed, Find returns null
        // and the GetComponent call on it throws.
        actLastTime = transform.Find("lasttime").GetComponent<UILabel>();
        allExpeditionStageValue = transform.Find("contents/Welfare_ban/severstagevalue").GetComponent<UILabel>();
        playerStageValue = transform.Find("contents/Welfare_ban/playstagevalue").GetComponent<UILabel>();
        stageNum = transform.Find("contents/Welfare_ban/topWelFareItem/stage").GetComponent<UILabel>();
        expeditionStageIntr = transform.Find("contents/Welfare_ban/needvalue").GetComponent<UILabel>();
        welfItem = transform.Find("contents/ExpeditionWelFareItem").GetComponent<ExpeditionWelfItem>();
        stageBG = transform.Find("contents/Welfare_ban/topWelFareItem/bg").GetComponent<UISprite>();
        stageSigns.Add(transform.Find("contents/Welfare_ban/topWelFareItem/Container/quan_1"));
        stageSigns.Add(transform.Find("contents/Welfare_ban/topWelFareItem/Container/quan_2"));
        stageSigns.Add(transform.Find("contents/Welfare_ban/topWelFareItem/Container/quan_3"));
        stageSigns.Add(transform.Find("contents/Welfare_ban/topWelFareItem/Container/quan_4"));
        leftbutton = transform.Find("contents/Welfare_ban/topWelFareItem/left");
        rightbutton = transform.Find("contents/Welfare_ban/topWelFareItem/right");
        contriButton = transform.Find("contents/Welfare_ban/bt");
        // Stays blank until ShowExpeditionInfo fills it with the server's remaining time.
        actLastTime.text = string.Empty;
    }

    public override void show(Params param)
    {
        base.show();
        // Must be an ActivityMainItemData, because SetCurrStageInfo reads its items for the reward
        // lookup.
        data = param.Get("ActivityMaindata") as ActivityMainItemData;
        // The listener is added before the request is sent so the reply event is caught; OnClosed
        // removes it again.
        ModelManager.Instance.kDispatcher.AddEventListener(NAME, ShowExpeditionInfo);
        Activity.HPExpeditionArmoryInfo packet = new Activity.HPExpeditionArmoryInfo();
        packet.version = 1;
        LoadingMCManager.Instance.StartLoading(NAME);
        PacketManager.getInstance().sendProto(81401, packet);
        IteraterUILabel(this.transform);
    }

    public void ShowExpeditionInfo(KBaseEvent<string, KEventArgs> args)
    {
        // Values arrive as objects and are parsed via ToString; curStage must be 1 to 4 because it
        // indexes stageInfos, the markers and the reward list.
        openStageId = int.Parse(args.data.Get("curStage").ToString());
        int time = int.Parse(args.data.Get("time").ToString());
        stageInfos = args.data.Get("list") as List<Activity.ExpeditionArmoryStage>;
        actLastTime.text = DateUtil.FormatDayHourAndMin(time);
        // Viewing starts at the server's current stage, and the arrow state is set before
        // rendering since both read currStageId.
        currStageId = openStageId;
        SetLeftbtnOrRightbtn();
        SetCurrStageInfo(currStageId);
        LoadingMCManager.Instance.EndLoading(NAME);
    }

    public void SetCurrStageInfo(int stageId)
    {
        // stageId is 1-based, so stage 3 reads stageInfos[2].
        Activity.ExpeditionArmoryStage stage = stageInfos[stageId - 1];
        // Stage 4 shows a localized symbol in place of needExp, which ReplaceUILabel then resolves
        // on the label.
        if (stageId != 4)
        {
            allExpeditionStageValue.text = stage.curExp.ToString() + "/" + stage.needExp.ToString();
        }
        else
        {
            allExpeditionStageValue.text = stage.curExp.ToString() + "/@ExpeditionStage04";
            ReplaceUILabel(allExpeditionStageValue.transform);
        }
        // The title is the localized stage name. A viewed stage before the current one gets the
        // finish suffix, a later one the close suffix and a grey outline, and the current one no
        // suffix. The suffix is appended after ReplaceUILabel, so only the stage name passes
        // through it.
        if (openStageId == stageId)
        {
            stageNum.text = "@ExpeditionStage0" + stageId;
            ReplaceUILabel(stageNum.transform);
            stageNum.effectColor = new Color32(232, 0, 0, 255);
        }
        else if (openStageId > stageId)
        {
            stageNum.text = "@ExpeditionStage0" + stageId;
            ReplaceUILabel(stageNum.transform);
            stageNum.text += DataManager.Instance.parseLanSymbol("@ExpeditionStageFinish");
            stageNum.effectColor = new Color32(232, 0, 0, 255);
        }
        else
        {
            stageNum.text = "@ExpeditionStage0" + stageId;
            ReplaceUILabel(stageNum.transform);
            stageNum.text += DataManager.Instance.parseLanSymbol("@ExpeditionStageClose");
            stageNum.effectColor = new Color32(80, 80, 80, 255);
        }
        // Contributing is only offered while the viewed stage is the server's current stage.
        if (openStageId == stageId)
        {
            contriButton.gameObject.SetActive(true);
        }
        else
        {
            contriButton.gameObject.SetActive(false);
        }
        playerStageValue.text = stage.personalStageExp.ToString();
        // Background sprite follows the stage, e.g. stage 2 uses Expedition_02.
        stageBG.spriteName = "Expedition_0" + stageId;
        expeditionStageIntr.text = "@ExpeditionStageIntr";
        ReplaceUILabel(expeditionStageIntr.transform);
        // FillParams puts the stage's need value, wrapped in colour tags, into the localized
        // intro; stage 1 inserts 800.
        expeditionStageIntr.text = HTMLTextParser.FillParams(expeditionStageIntr.text, new string[] { "[ff5400]" + stageNeedValues[stageId - 1].ToString() + "[ffffff]" });
        // Only the marker at stageId - 1 gets the highlighted sprite; all others are reset, which
        // clears the previous stage's highlight.
        for (int i = 0; i < stageSigns.Count; i++)
        {
            if (i == stageId - 1)
            {
                stageSigns[i].GetComponent<UISprite>().spriteName = "B_yuanzhen_2";
            }
            else
            {
                stageSigns[i].GetComponent<UISprite>().spriteName = "B_yuanzhen_1";
            }
        }
        // Reward ids are stored as strings in data.items and are parsed before the lookup.
        ActivityRewardData rewardData = DataManager.Instance.GetData<ActivityRewardData>(int.Parse(data.items[stageId - 1]));
        welfItem.UpdateContent(rewardData);
    }

    /// <summary>
    /// Stops at stage 1, where SetLeftbtnOrRightbtn also hides the left button.
    /// </summary>
    public void LeftReadStageInfo()
    {
        if (currStageId > 1)
        {
            currStageId--;
            SetCurrStageInfo(currStageId);
            SetLeftbtnOrRightbtn();
        }
    }

    /// <summary>
    /// Stops at stage 4, the last stage that stageNeedValues and stageSigns cover.
    /// </summary>
    public void RightReadStageInfo()
    {
        if (currStageId < 4)
        {
            currStageId++;
            SetCurrStageInfo(currStageId);
            SetLeftbtnOrRightbtn();
        }
    }

    /// <summary>
    /// Hides the left arrow on stage 1 and the right arrow on stage 4, and shows each arrow
    /// otherwise.
    /// </summary>
    public void SetLeftbtnOrRightbtn()
    {
        if (currStageId == 1)
        {
            leftbutton.gameObject.SetActive(false);
        }
        else
        {
            leftbutton.gameObject.SetActive(true);
        }
        if (currStageId == 4)
        {
            rightbutton.gameObject.SetActive(false);
        }
        else
        {
            rightbutton.gameObject.SetActive(true);
        }
    }

    public void OpenExpeditionContributionPanel()
    {
        GameObject panel = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ExpeditionContributeView], false);
        UIManager.Instance.PopUI(panel, null);
    }

    public void OpenExpeditionRankPanel()
    {
        GameObject panel = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ExpeditionRankView], false);
        UIManager.Instance.PopUI(panel, null);
    }

    public void OnClosed()
    {
        // The listener is removed before hiding, so later info events no longer call this panel.
        ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, ShowExpeditionInfo);
        UIManager.Instance.HidePop(gameObject, true);
        GameObject panel = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
        UIManager.Instance.PopUI(panel, null);
    }
}
