/*
 * VIP welfare popup: show builds one reward row per entry of the activity data, asks the server
 * for the award status (81201) under a loading indicator, and listens for "VipWelffare" events,
 * whose handler stores the status and ends that loading. The claim button checks the VIP level and
 * the stored status before sending claim request 81203. The pay and close buttons remove the
 * listener, hide this popup and open the recharge or activity main popup.
 */
using ProtoBuf;
using UnityEngine;
public class VipWelfarePanel : KUIContent
{
	public const string NAME = "VipWelffare";
	public const string UPDATE = "VipWelffareUpdate";
	private UIGrid grid;
	public GameObject item;
	private ActivityMainItemData data;
	private int userVipLevel;
	/// <summary>
	/// Starts at 1, which GetVipWelfare treats as already received, so claiming is refused until a
	/// status event reports another value.
	/// </summary>
	private int isGetaward = 1;
	public override void Awake()
	{
		base.Awake();
		this.grid = base.transform.Find("contents/Scroll View/Grid").GetComponent<UIGrid>();
	}
	public override void show(Params param)
	{
		base.show();
		this.data = (param.Get("ActivityMaindata") as ActivityMainItemData);
		// This event name and the loading name below both equal NAME.
		ModelManager.Instance.kDispatcher.AddEventListener("VipWelffare", new KEventDispatcher<string>.CallBack(this.GetAwardStatus));
		this.userVipLevel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().getVipLevel();
		this.AddRewardItem();
		this.IteraterUILabel(base.transform);
		LoadingMCManager.Instance.StartLoading("VipWelffare");
		PacketManager.getInstance().sendProto(81201, null);
		// Puts the grid's parent panel one depth above this popup's panel, e.g. 5 becomes 6, so
		// the scrolling rows draw over it.
		this.grid.transform.parent.GetComponent<UIPanel>().depth = base.transform.GetComponent<UIPanel>().depth + 1;
	}
	public void AddRewardItem()
	{
		this.ClearGrid(this.grid);
		// Rows are numbered from 1, so the first entry is labelled "VIP 1"; the row whose number
		// equals the player's VIP level is highlighted, e.g. level 3 marks the third row.
		int num = 1;
		foreach (string current in this.data.items)
		{
			// Each item string must parse as an int id, since int.Parse throws otherwise.
			VIPRewardData data = DataManager.Instance.GetData<VIPRewardData>(int.Parse(current));
			GameObject gameObject = NGUITools.AddChild(this.grid.gameObject, this.item);
			gameObject.GetComponent<VipWelfareItem>().UpdateContent(data.rewards, "VIP " + num);
			gameObject.name = num.ToString();
			if (num == this.userVipLevel)
			{
				gameObject.GetComponent<VipWelfareItem>().setVipColor();
			}
			num++;
		}
		this.grid.Reposition();
	}
	public void GetAwardStatus(KBaseEvent<string, KEventArgs> args)
	{
		// The status arrives as an object and is converted through its string form.
		this.isGetaward = int.Parse(args.data.Get("awardStatus").ToString());
		LoadingMCManager.Instance.EndLoading("VipWelffare");
	}
	public void GetVipWelfare()
	{
		// VIP level 0 is checked before the award status, so such a player always sees the level
		// notice.
		if (this.userVipLevel == 0)
		{
			Params @params = new Params();
			@params.Set("title", DataManager.Instance.parseLanSymbol("@HintTitle"));
			@params.Set("text", DataManager.Instance.parseLanSymbol("@VipLevelNotEnough"));
			this.SendNotification("ShowConfirmPanel", @params);
		}
		else if (this.isGetaward == 1)
		{
			Params params2 = new Params();
			params2.Set("title", DataManager.Instance.parseLanSymbol("@HintTitle"));
			params2.Set("text", DataManager.Instance.parseLanSymbol("@VipWelfareAlreadyReceive"));
			this.SendNotification("ShowConfirmPanel", params2);
		}
		else
		{
			PacketManager.getInstance().sendProto(81203, null);
		}
	}
	public void OpenPayUI()
	{
		// OpenPayUI and OnClosed are the only places that remove the listener added in show.
		ModelManager.Instance.kDispatcher.RemoveEventListener("VipWelffare", new KEventDispatcher<string>.CallBack(this.GetAwardStatus));
		UIManager.Instance.HidePop(base.gameObject, true);
		GameObject gameObject = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.RechargeView], false);
		UIManager.Instance.PopUI(gameObject, null);
	}
	public void OnClosed()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener("VipWelffare", new KEventDispatcher<string>.CallBack(this.GetAwardStatus));
		UIManager.Instance.HidePop(base.gameObject, true);
		GameObject gameObject = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
		UIManager.Instance.PopUI(gameObject, null);
	}
	private void ClearGrid(UIGrid grid)
	{
		// Detaching each child makes childCount drop at once; Destroy itself only takes effect at
		// the end of the frame.
		while (grid.transform.childCount > 0)
		{
			Transform child = grid.transform.GetChild(0);
			child.parent = null;
			UnityEngine.Object.Destroy(child.gameObject);
		}
	}
}
