/*
 * Drives a two-tab feedback popup. One tab sends typed text with a chosen category through
 * SDKUtility. The other tab requests the player's feedback list and shows it as stacked rows. show
 * subscribes to GM_FEEDBACKINFO and hide unsubscribes, so the list is rebuilt only while the popup
 * is shown. Each rebuild destroys the old rows, then adds a player row and a reply row for every
 * entry. feedBackType is shared by the category buttons and oninputSubmit.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class GMUIContent : KUIContent
{
	
	public Transform FeedItem;
	/// <summary>
	/// Category button sprites, indexed 0 to 3 in the order ask, bug, complaint, advice;
	/// setfeedtypeBtn touches exactly the first four entries.
	/// </summary>
	public UISprite [] tabtyppes;
	private string feedBackType;
	Transform feedTagbg;
	GameObject bugTab;
	GameObject chackTab;
	UIScrollView FeedScrollview;
	UIInput inputContent;
	/// <summary>
	/// Rows created for the current list, kept so that deleteItems can destroy them before the next
	/// rebuild.
	/// </summary>
	List<FeedQuestItem> itemlist;
	// Use this for initialization
	void Awake()
	{
		base.Awake();
		itemlist = new List<FeedQuestItem> ();
		this.feedTagbg = transform.Find("feedTabbg");
		this.bugTab = transform.Find("bug").gameObject;
		this.chackTab = transform.Find("chack").gameObject;
		this.FeedScrollview = transform.Find("chack/Scroll View").GetComponent<UIScrollView>();
		this.inputContent = transform.Find("bug/enter_word/Input").GetComponent<UIInput>();
	}
	public override void show()
	{
		// The category goes back to "ask" every time the popup opens.
		feedBackType = "ask";
		// Sets the scroll view's panel one depth above this panel so the list draws over it.
		this.FeedScrollview.transform.GetComponent<UIPanel>().depth=this.transform.GetComponent<UIPanel>().depth+1;
		ModelManager.Instance.kDispatcher.AddEventListener(SDKUtility.GM_FEEDBACKINFO,onFeedbackInfo);
	}
	public override void hide()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(SDKUtility.GM_FEEDBACKINFO,onFeedbackInfo);
	}
	
	void onFeedbackInfo(KBaseEvent<string,KEventArgs> args)
	{
		ArrayList feedbackInfos = args.data.Get("feedbacklist") as ArrayList;
		int infolength  = feedbackInfos.Count;
		string mainRoleName = ModelManager.Instance.GetModel<RoleModel>().mainRole.name;
		string replyName = "游戏客服GM";
		string replyContent = "亲爱的玩家您好，关于您的问题已经为您进行上报，会尽快处理的，祝您游戏愉快！";
		Transform mcpanel = FeedScrollview.transform;
		// Running y position. It starts at 0 and goes more negative by each row's height, so rows
		// stack downward. For example, heights 80 and 60 place rows at 0, -80 and -140.
		int offset_y =0;
		deleteItems();
		for(int i=0;i < infolength;i++)
		{
			Hashtable fb = feedbackInfos[i] as Hashtable;
			offset_y -= createFeedItem(mcpanel,offset_y,mainRoleName,fb["content"].ToString());
			string replycon = fb["reply"].ToString();
			// An empty reply falls back to the fixed replyContent text, so every entry still gets
			// a reply row.
			if(replycon == null  || replycon == string.Empty)
				replycon = replyContent;
			offset_y -= createFeedItem(mcpanel,offset_y,replyName,replycon);
		}
		FeedScrollview.ResetPosition();
	}

	void deleteItems()
	{
		int len = itemlist.Count;
		for(int i= 0;i < len;i++)
		{
			GameObject.Destroy(itemlist[i].gameObject);
		}
		itemlist.Clear();
	}

	/// <summary>
	/// Copies FeedItem under parentMc at (0, _offset_y), fills it and records it in itemlist. The
	/// returned height lets the caller move the offset down.
	/// </summary>
	int createFeedItem(Transform parentMc,int _offset_y,string title ,string content)
	{
		Transform FeedContent = MonoBehaviour.Instantiate(FeedItem) as Transform;
		FeedContent.parent = parentMc;
		FeedContent.localPosition = new Vector3(0,_offset_y,0);
		FeedContent.localScale = Vector3.one;
		FeedQuestItem feedcomp = FeedContent.GetComponent("FeedQuestItem") as FeedQuestItem;
		int height = feedcomp.setInfo(title,content);
		itemlist.Add(feedcomp);
		return height;
	}

	public void oninputSubmit()
	{
		// Empty input only shows a notice. Nothing is sent and feedBackType is unchanged.
		if(string.Empty == inputContent.value)
		{
			NoticeManager.Instance.PushNoticeList(new List<string>(){"empty！"});
			return;
		}
		SDKUtility.Instance.feedbackForm(inputContent.value,feedBackType);
		NoticeManager.Instance.PushNoticeList(new List<string>(){"谢谢您的支持！"});
		inputContent.value = string.Empty;
	}


	public void onTab1Click()
	{
		setFeedTab(0);
	}
	public void onTab2Click()
	{
		
		setFeedTab(1);
	}
	
	
	public void onFeedBackType1Click()
	{
		feedBackType = "ask";
		setfeedtypeBtn(0);
	}
	public void onFeedBackType2Click()
	{
		feedBackType = "bug";
		setfeedtypeBtn(1);
	}
	public void onFeedBackType3Click()
	{
		feedBackType = "complaint";
		setfeedtypeBtn(2);
	}
	public void onFeedBackType4Click()
	{
		feedBackType = "advice";
		setfeedtypeBtn(3);
	}


	void setfeedtypeBtn(int type)
	{
		// Only the button at index type gets the selected sprite and the rest get the normal one;
		// a type outside 0–3 leaves all four normal.
		for(int i= 0;i < 4;i++)
		{
			if(i == type)
			{
				tabtyppes[i].spriteName = "B_yuanzhen_2";
			}else{
				 tabtyppes[i].spriteName = "B_yuanzhen_1";
			}
		}
	}
	void setFeedTab(int selectTab)
	{
		// Tab 0 shows the submit panel. Any other value shows the list panel and requests the
		// list, which arrives later through onFeedbackInfo.
		if(selectTab == 0)
		{
			feedTagbg.localPosition = new Vector3(-195, 234, 0);
			bugTab.SetActive(true);
			chackTab.SetActive(false);		
		}else{
			feedTagbg.localPosition = new Vector3(-50, 234, 0);
			bugTab.SetActive(false);
			chackTab.SetActive(true);	
			SDKUtility.Instance.feedbackListForm();
		}
	}
	

	
	public void onClose()
	{
		UIManager.Instance.HidePop(this.gameObject);
	}

}
