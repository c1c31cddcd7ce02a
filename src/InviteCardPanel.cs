/*
 * Shows invite-card progress and four claimable rewards. Requests go through SDKUtility, and
 * replies arrive as dispatcher events that Awake registers and OnClosed removes. show asks for
 * share info, and onInvitecardShareInfo sets each reward row from the returned counts and claim
 * flags. A claim click records its row in rewardType before calling the SDK, so
 * onInvitecardShareReward knows which row to mark as claimed. Submitting a card code or sharing
 * also goes through SDKUtility, and some share replies trigger a fresh info request.
 */
using UnityEngine;
using System.Collections;

public class InviteCardPanel : KUIContent {

    [SerializeField]
    public const string invitecardShareInfo = "InviteCardPanel.invitecardShareInfo";
    [SerializeField]
    public const string invitecardShare = "InviteCardPanel.invitecardShare";
    [SerializeField]
    public const string invitecardShareReward = "InviteCardPanel.invitecardShareReward";

    private string myCard;
    public UIInput inviteCardInput;
    public UILabel totalNum;
    public UILabel todayNum;
    public UIButton[] reciveBtns;
    public GameObject[] unFinishBtns;
    public UILabel[] unFinishBtnLabels;
    public UILabel[] progress;
    /// <summary>
    /// -1 means no claim is pending; 0 to 3 name the row whose reward was last requested.
    /// </summary>
    private int rewardType = -1;
    private void Awake() 
    {
        base.Awake();
        // The input starts with a localized prompt, and oninputSubmit treats that exact text as no
        // input.
        inviteCardInput.value = DataManager.Instance.parseLanSymbol("@InviteCardInputLabel");
        ModelManager.Instance.kDispatcher.AddEventListener(invitecardShareInfo,onInvitecardShareInfo);
        ModelManager.Instance.kDispatcher.AddEventListener(invitecardShareReward,onInvitecardShareReward);
        ModelManager.Instance.kDispatcher.AddEventListener(invitecardShare,onInvitecardShare);
        ModelManager.Instance.kDispatcher.AddEventListener(DailyGiftPanel.CDKey,showCDKeyReward);
    }
    private void onInvitecardShareReward(KBaseEvent<string, KEventArgs> args)
    {
        // Only the row matching rewardType switches to claimed, then rewardType resets to -1. A
        // reply with no pending claim changes no row but still shows the notice.
        for(int i=0;i<4;i++)
        {
            if(rewardType==i)
            {
                reciveBtns[i].gameObject.SetActive(false);
                unFinishBtns[i].SetActive(true);
                unFinishBtnLabels[i].text = "[ff0000]已领取";
            }
        }
        rewardType = -1;
        NoticeManager.Instance.PushNoticeList(new System.Collections.Generic.List<string>() { "奖励已发送至邮箱，请查收" });
     }
    public override void show()
    {
        base.show();
        getInviteCardData();
    }
    private void onInvitecardShare(KBaseEvent<string,KEventArgs> args)
    {
        // content must hold rewardstatus. The first two statuses re-request info, the third only
        // notifies, and any other value does nothing.
        Hashtable content = (Hashtable)args.data.Get("content");
        string rewardstatus =  content["rewardstatus"].ToString();
        if("inprogress" == rewardstatus)
        {
            NoticeManager.Instance.PushNoticeList(new System.Collections.Generic.List<string>() { "发送成功,人数未达奖励人数要求" });
            getInviteCardData();
        }
        else if("completed" == rewardstatus)
        {
            NoticeManager.Instance.PushNoticeList(new System.Collections.Generic.List<string>() { "邀请人数未达奖励人数要求" });
            getInviteCardData();
        }
        else if("finished" == rewardstatus)
        {
            NoticeManager.Instance.PushNoticeList(new System.Collections.Generic.List<string>() { "今日要求任务已完成，再邀请也不会发奖励" });
        }
    }
    private void showCDKeyReward(KBaseEvent<string, KEventArgs> args)
    {
        NoticeManager.Instance.PushNoticeList(new System.Collections.Generic.List<string>() { "发送成功" });
    }

    private void onInvitecardShareInfo(KBaseEvent<string,KEventArgs> args)
    {
        Hashtable content = (Hashtable)args.data.Get("content");
        // Counts and claim flags arrive in nested Hashtables as objects and are parsed through
        // ToString, so each key must be present and numeric.
        int invitesuccessnums =  int.Parse(content["invitesuccessnums"].ToString());
        int todayinvitenums = int.Parse(content["todayinvitenums"].ToString());
        Hashtable rewardtimes = (Hashtable)content["rewardtimes"];
        int today = int.Parse(rewardtimes["today"].ToString());
        int invite5 = int.Parse(rewardtimes["invite5"].ToString());
        int invite10 = int.Parse(rewardtimes["invite10"].ToString());
        int invite15 = int.Parse(rewardtimes["invite15"].ToString());
        // Row 0 uses today's count, rows 1 to 3 the total. Under the threshold or once claimed the
        // claim button hides, and the claimed label is set only if rewardtimes shows a previous claim.
        if(todayinvitenums < 5 || 0 < today){
            reciveBtns[0].gameObject.SetActive(false);
            unFinishBtns[0].SetActive(true);
            if (0 < today)
            {
                unFinishBtnLabels[0].text="[ff0000]已领取";
            }
        }
        else
        {
            reciveBtns[0].gameObject.SetActive(true);
            unFinishBtns[0].SetActive(false);
        }
        // Progress text shows the count over the threshold, e.g. 3 invites today gives 3/5.
        progress[0].text = string.Format("완성도：{0}/{1}", 
            todayinvitenums, 5);

        // Rows 1 to 3 test the total against 5, 10 and 15. With 12 successes and no claims, rows 1
        // and 2 are claimable and row 3 stays unfinished.
        if(invitesuccessnums < 5 || 0 < invite5){
            reciveBtns[1].gameObject.SetActive(false);
            unFinishBtns[1].SetActive(true);
            if (0 < invite5)
            {
                unFinishBtnLabels[1].text = "[ff0000]已领取";
            }
        }else{
            reciveBtns[1].gameObject.SetActive(true);
            unFinishBtns[1].SetActive(false);
        }
        progress[1].text = string.Format("완성도：{0}/{1}", 
            invitesuccessnums, 5);

        if(invitesuccessnums < 10 || 0 < invite10){
            reciveBtns[2].gameObject.SetActive(false);
            unFinishBtns[2].SetActive(true);
            if (0 < invite10)
            {
                unFinishBtnLabels[2].text = "[ff0000]已领取";
            }
        }else{
            reciveBtns[2].gameObject.SetActive(true);
            unFinishBtns[2].SetActive(false);
        }
        progress[2].text = string.Format("완성도：{0}/{1}", 
            invitesuccessnums, 10);

        if(invitesuccessnums < 15 || 0 < invite15){
            reciveBtns[3].gameObject.SetActive(false);
            unFinishBtns[3].SetActive(true);
            if (0 < invite15)
            {
                unFinishBtnLabels[3].text = "[ff0000]已领取";
            }
        }else{
            reciveBtns[3].gameObject.SetActive(true);
            unFinishBtns[3].SetActive(false);
        }
        progress[3].text = string.Format("완성도：{0}/{1}", 
            invitesuccessnums, 15);
        myCard = content["cardid"].ToString();
    }

    private void getInviteCardData(){
        SDKUtility.Instance.invitecardShareInfo();
    }

    public override void hide()
    {
        base.hide();
    }

    public void oninputSubmit()
    {
        Debug.Log(inviteCardInput.value + "," + DataManager.Instance.parseLanSymbol("@InviteCardInputLabel"));
        // Unchanged prompt text counts as nothing typed; the prompt is shown as a notice and no
        // request goes out.
        if (inviteCardInput.value == DataManager.Instance.parseLanSymbol("@InviteCardInputLabel"))
        {
            NoticeManager.Instance.PushNoticeList(new System.Collections.Generic.List<string>() { DataManager.Instance.parseLanSymbol("@InviteCardInputLabel") });
            return;
        }
        SDKUtility.Instance.invitecard(inviteCardInput.value);
        // The input goes back to the prompt after sending, so the next submit needs new text.
        inviteCardInput.value = DataManager.Instance.parseLanSymbol("@InviteCardInputLabel");
    }

    public void rewardToday()
    {
        // rewardType is set before the request so the reply handler can find the row; each passed
        // string matches the rewardtimes key for that row.
        rewardType = 0;
        SDKUtility.Instance.invitecardShareReward("today");
    }
    public void rewardInvite5()
    {
        rewardType = 1;
        SDKUtility.Instance.invitecardShareReward("invite5");
    }
    public void rewardInvite10()
    {
        rewardType = 2;
        SDKUtility.Instance.invitecardShareReward("invite10");
    }
    public void rewardInvite15()
    {
        rewardType = 3;
        SDKUtility.Instance.invitecardShareReward("invite15");
    }

    public void OnClosed()
    {
        // Removes all four listeners that Awake added, each with the same key and handler used to
        // register it.
        ModelManager.Instance.kDispatcher.RemoveEventListener(invitecardShareInfo, onInvitecardShareInfo);
        ModelManager.Instance.kDispatcher.RemoveEventListener(invitecardShare, onInvitecardShare);
        ModelManager.Instance.kDispatcher.RemoveEventListener(invitecardShareReward, onInvitecardShareReward);
        ModelManager.Instance.kDispatcher.RemoveEventListener(DailyGiftPanel.CDKey, showCDKeyReward);
        UIManager.Instance.HidePop(gameObject, true);
    }

    public void OnShareClick()
    {
        Debug.Log("OnShareClick");
        // Shares with an empty argument; the result comes back as the invitecardShare event
        // handled by onInvitecardShare.
        SDKUtility.Instance.invitecardShare("");
    }
}
