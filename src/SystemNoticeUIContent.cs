/*
 * Shows server system notices as a scrolling banner. SYSTEM_NOTICE events only append messages to
 * ServerList. Once a second, starting at Awake, checkAddQueue moves them into the NoticeArr text
 * queue. showNotice starts one tween at a time, guarded by isCanFly. When a tween ends,
 * flyFinished hides the background and schedules showNotice for the next queued text.
 */
using System.Collections.Generic;
using UnityEngine;

public class SystemNoticeUIContent : KUIContent
{
	private List<string> NoticeArr;
    private int fixedcount;
	private List<Chat.HPChatMsg> ServerList;
	public UILabel FlyNoticeText;
    public GameObject FlyNoticeBg;
    private bool isCanFly = true;

    public void init()
    {
        loadData();
    }

	private void Awake () {
        fixedcount = 0;
		NoticeArr = new List<string>();
		ServerList = new List<Chat.HPChatMsg>();
		ModelManager.Instance.kDispatcher.AddEventListener("SYSTEM_NOTICE", onSystemMessage);

        // The first call comes immediately, then one every second for as long as the component
        // lives.
        InvokeRepeating("checkAddQueue", 0 ,1);
        showNotice();

	}

	private void OnDestroy () {
		ModelManager.Instance.kDispatcher.RemoveEventListener("SYSTEM_NOTICE", onSystemMessage);
	}

    void onSystemMessage(KBaseEvent<string, KEventArgs> args)
    {
		Chat.HPChatMsg chatInfo = args.data.Get ("sysMsg") as Chat.HPChatMsg;
		ServerList.Add(chatInfo);
	}


    public override void show()
    {
        base.show();
    }

    public override void hide()
    {
        base.hide();

    }

	private void systemNoticeAdd(string node)
    {
        NoticeArr.Add(node);
        showNotice();
    }

	private void showNotice() {
        if (isCanFly && NoticeArr.Count > 0)
        {
            isCanFly = false;
            FlyNoticeBg.SetActive(true);
            FlyNoticeText.transform.localPosition = new Vector3(320, 0, 0);
            FlyNoticeText.text = NoticeArr[0];
            NoticeArr.RemoveAt(0);
            // The text starts at x 320 and ends when its right edge reaches x -320. For a 500-wide
            // text, i is -820, so it travels 1140 units in 1140/91, about 12.5 seconds; the 2
            // passed to Begin is overwritten.
            int i = -320 - FlyNoticeText.width;
            TweenPosition tween = TweenPosition.Begin(FlyNoticeText.gameObject, 2, new Vector3(i, 0, 0));
            tween.duration = Mathf.Abs(i - 320) / 91f;
            EventDelegate.Set(tween.onFinished, new EventDelegate.Callback(flyFinished));
        }
	}

    public void flyFinished() {
        isCanFly = true;
        FlyNoticeBg.SetActive(false);
		// The short delay starts the next notice after this callback, while isCanFly is already
		// true again.
		Invoke("showNotice", 0.05f);
    }

    private void checkAddQueue()
    {
        // The list is walked backwards so RemoveAt does not shift unvisited entries; as a result,
        // messages received since the last tick are queued newest first.
        for(int i=ServerList.Count-1; i>=0; i--) {
            systemNoticeAdd(ServerList[i].chatMsg);
            ServerList.RemoveAt(i);
        }
    }

    private void loadData()
    {
    }
}
