/*
 * Shows the limited-time shop list. show registers timelimitInit on the dispatcher under NAME,
 * starts the loading overlay and sends request 81501 with no body. The reply event ends the
 * overlay, sets the remaining time and fills the grid. Row objects are pooled in itemlist across
 * replies and are never destroyed. OnClosed removes the listener and brings back the activity main
 * page.
 */
using System.Collections.Generic;
using UnityEngine;
using Activity;

public class LimitShopPanel : KUIContent
{
	public const string NAME = "LimitShopPanel";

	public Transform shopitem;
	private ActivityMainItemData data;
	public UILabel lastTime;
	private UILabel desc;
	private UIButton button;
	private int activityType;

	public UIScrollView scrollview;
	public UIGrid grid;

	/// <summary>
	/// Rows in creation order; entry i shows item i of the latest reply.
	/// </summary>
	List<LimitShopItem> itemlist;

	private void Awake()
	{
		base.Awake();
		itemlist = new List<LimitShopItem>();
	}

	public override void show(Params param)
	{
		base.show();
		
		data = param.Get("ActivityMaindata") as ActivityMainItemData;
		
		IteraterUILabel(transform);
		
		ModelManager.Instance.kDispatcher.AddEventListener(NAME, timelimitInit);
		
		LoadingMCManager.Instance.StartLoading(NAME);
		PacketManager.getInstance().sendProto(81501, null);
	}

	void timelimitInit(KBaseEvent<string, KEventArgs> args)
	{
		LoadingMCManager.Instance.EndLoading(NAME);
		
		lastTime.text = DateUtil.FormatDayHourAndMin((int)args.data.Get("leftTime"));

		List<TimeLimitItem> list = (List<TimeLimitItem>)args.data.Get("timeLimitItems");

		int len = list.Count;
		Transform itemtrans;
		int itemlen = itemlist.Count;

		LimitShopItem itemui;
		bool isAdd = false;
		for (int i=0;i<len;++i)
		{
			// Rows past the new list length are kept but hidden.
			if (i < itemlen)
			{
				itemui = itemlist[i];
				// A row that an earlier, shorter reply hid is shown again, and that counts as a
				// change.
				if (!itemui.gameObject.activeSelf)
				{
					itemui.gameObject.SetActive(true);
					isAdd = true;
				}
			}
			else
			{
				itemtrans = Instantiate(shopitem) as Transform;
				itemtrans.parent = grid.transform;
				
				// Setting the parent keeps the world transform, so scale and local position are
				// reset right after it.
				itemtrans.localScale = Vector3.one;
				itemtrans.localPosition = Vector3.zero;
				
				itemui = itemtrans.GetComponent<LimitShopItem>();
				itemlist.Add(itemui);
				isAdd = true;
			}
			itemui.initData(list[i]);
		}
		// Example: a first reply of 5 items creates 5 rows. A reply of 3 then reuses rows 0-2 and
		// hides rows 3-4 here. A later reply of 5 shows those rows again without instantiating new
		// ones.
		for (int i = len; i < itemlen; ++i)
		{
			if (itemlist[i].gameObject.activeSelf)
			{
				itemlist[i].gameObject.SetActive(false);
				isAdd = true;
			}
		}

		// Grid and scroll view are reset only when rows were shown or hidden, which keeps the scroll
		// position on a plain refresh.
		if(isAdd)
		{
			grid.repositionNow = true;
			scrollview.ResetPosition();
		}

	}
	
	public void OnClosed()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, timelimitInit);
		UIManager.Instance.HidePop(gameObject, true);
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
		UIManager.Instance.PopUI(go, null);
	}
}
