/*
 * Main activity list. show registers the UPDATAITEM listener and requests the open activities.
 * ShowReward turns each reply entry into a config id, looks it up, and adds one ActivityMainItem
 * for each entry whose id appears in ActivityPopNames. Clicking an item closes this panel through
 * OnClosed and opens the mapped popup.
 */
using UnityEngine;
using System.Collections.Generic;
using Activity;
using KEvent = KBaseEvent<string, KEventArgs>;

public class ActivityMainPanel : KUIContent
{
	public const string UPDATAITEM="UpdataActivityMainItem";
	public const string NAME="ActivityMainPanel";
    /// <summary>
    /// Maps a config id to its popup; entries outside this map are never shown. It is filled once,
    /// in the static constructor.
    /// </summary>
    public static Dictionary<int,UIManager.PopName> ActivityPopNames;
	public GameObject item;
	private UIGrid grid;
	static ActivityMainPanel()
	{
		Dictionary<int, UIManager.PopName> dicPopNames = new Dictionary<int, UIManager.PopName>();
		dicPopNames.Add(3000, UIManager.PopName.ActivityContinuePay);
        dicPopNames.Add(6000, UIManager.PopName.ActivityAccConsume);
        dicPopNames.Add(9000, UIManager.PopName.LimitedrechargeWelfView);
        dicPopNames.Add(11000, UIManager.PopName.NewPlayerWelfView);
        dicPopNames.Add(20000, UIManager.PopName.NewPlayerActView);
        dicPopNames.Add(21000, UIManager.PopName.SingleRechargeWelfView);
        dicPopNames.Add(23000, UIManager.PopName.VIPWelfare);
        dicPopNames.Add(25000, UIManager.PopName.ExpeditionWelfareView);
        dicPopNames.Add(26000, UIManager.PopName.LimitShop);
        dicPopNames.Add(27000, UIManager.PopName.LoginReward);
        dicPopNames.Add(29000, UIManager.PopName.NewServerRanksReward);
        dicPopNames.Add(2000,UIManager.PopName.AccRecharge1);
        dicPopNames.Add(2002,UIManager.PopName.AccRecharge2);
		dicPopNames.Add(31000,UIManager.PopName.GemPalace);
		dicPopNames.Add(32000,UIManager.PopName.DragonTreasure);
		dicPopNames.Add(37000,UIManager.PopName.CrazyTurntable);
		
		ActivityPopNames = dicPopNames;
	}
    // Use this for initialization
    void Awake()
    {
		grid = transform.Find("contents/Scroll View/Grid").GetComponent<UIGrid>();
		IteraterUILabel(transform);
    }
	
	
	public override void show ()
	{
		base.show ();
		ModelManager.Instance.kDispatcher.AddEventListener(UPDATAITEM, ShowReward);
		LoadingMCManager.Instance.StartLoading(NAME);
		HPGetActivityList proto=new HPGetActivityList();
		PacketManager.getInstance().sendProto(80001, proto);
	}
	public void ShowReward(KEvent args)
	{
		List<OpenActivity> ids=args.data.Get("list") as List<OpenActivity>;
		// An empty list clears the old rows and stops the loading indicator.
		if (ids.Count == 0)
		{
			ClearGrid(grid);
			LoadingMCManager.Instance.EndLoading(NAME);
			return;
		}
		ClearGrid(grid);
		foreach (OpenActivity id in ids) {
			// Example: activity 2 at stage 2 gives 2002 (AccRecharge2), while stage 1 or 0 gives
			// 2000 (AccRecharge1).
			int tid=id.activityId * 1000;
			if(id.stageId>1)
			{
				tid=tid+id.stageId;
			}
			ActivityMainItemData data=DataManager.Instance.GetData<ActivityMainItemData>(tid);
			// Missing configs and unmapped ids are skipped without any message.
			if(data == null)
			{
			    continue;	
			}
			if(ActivityPopNames.ContainsKey(data.id)==false){
				continue;
			}
			GameObject go = NGUITools.AddChild(grid.gameObject, this.item);
			go.GetComponent<ActivityMainItem>().UpdateContent(data, ActivityPopNames[data.id],this);
			go.name=data.id.ToString();
		}
		grid.Reposition();
		LoadingMCManager.Instance.EndLoading(NAME);
	}
	
	public void OnClosed()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(UPDATAITEM, ShowReward);
		UIManager.Instance.HidePop(gameObject);
	}
	
	void ClearGrid(UIGrid grid)
	{
        // Destroy only takes effect at the end of the frame, so each child is detached first; this
        // makes childCount fall and lets the loop end.
        while (grid.transform.childCount > 0)
        {
            Transform obj = grid.transform.GetChild(0);
			obj.parent = null;
            Destroy(obj.gameObject);
        }
	}
}
