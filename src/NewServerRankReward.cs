/*
 * Shows new-server rank rewards. The panel registers NewServerRanksRewardInit, starts the loading
 * overlay and sends request 81701. The reply sets the player's own rank and the remaining time,
 * then fills the fixed rankitems slots, each through NewServerRankRewardItem.initdata. Slots 0 to
 * 2 show ranks 1 to 3, and slot 3 becomes a generic 4-10 row.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewServerRankRewardItem : MonoBehaviour
{
	public UILabel playerName;
	public UISprite playericon;
	public UILabel rank;
	public UISprite[] items;
	public UILabel[] itemNames;

	public void initdata(Arena.ArenaItemInfo info)
	{
		// A null info turns the row into a placeholder for ranks 4 to 10, with no name.
		if (info == null)
		{
			playerName.text = string.Empty;
			rank.text = "排名：第4-10名";
		}
		else
		{
			playerName.text = info.name;
			if(info.identityType == 1)
			{
				// For identityType 1 the icon comes from prof modulo 10, so prof 12 gives
				// hero_002; otherwise cfgItemId is appended.
				playericon.spriteName = "hero_00" + info.prof%10;
			}else
			{
				playericon.spriteName = "hero_00"+info.cfgItemId;
			}

			rank.text = string.Format("排名：第{0}名",info.rank);
		}
	}
}



public class NewServerRanksRewardPanel : KUIContent 
{
	public const string NAME = "NewServerRanksRewardPanel";
	public UILabel lastTime;
	public UIScrollView scrollview;
	public UIGrid grid;
	public UILabel myRank;

	public NewServerRankRewardItem[] rankitems;

	private void Awake()
	{
	}



	public override void show(Params param)
	{
		base.show();
		
		IteraterUILabel(transform);
		
		ModelManager.Instance.kDispatcher.AddEventListener(NAME, NewServerRanksRewardInit);
		
		LoadingMCManager.Instance.StartLoading(NAME);
		PacketManager.getInstance().sendProto(81701, null);
	}
	
	void NewServerRanksRewardInit(KBaseEvent<string, KEventArgs> args)
	{
		Arena.ArenaItemInfo selfinfo = (Arena.ArenaItemInfo)args.data.Get("selfinfo");
		// Ranks above 20 show 未上榜, so rank 21 reads 未上榜 and rank 5 reads 5.
		myRank.text = string.Format("您当前排名：{0}",(20<selfinfo.rank)?"未上榜":(string.Empty+selfinfo.rank));

		LoadingMCManager.Instance.EndLoading(NAME);
		
		string timeLimit = DateUtil.FormatDayHourAndMin((int)args.data.Get("leftTime"));
		// 已结束 is shown only when the formatter returns exactly this text.
		if ("00:00:00" == timeLimit)
		{
			lastTime.text = "已结束";
		}
		else
		{
			lastTime.text = timeLimit;
		}

		List<Arena.ArenaItemInfo> list = (List<Arena.ArenaItemInfo>)args.data.Get("ranklist");
		foreach(Arena.ArenaItemInfo info in list)
		{
			//从1开始，少了1
			if (info.rank <= 3)
			{
				//0，1，2
				NewServerRankRewardItem itemui = rankitems[info.rank - 1].GetComponent<NewServerRankRewardItem>();
				itemui.initdata(info);

			}
			else if (info.rank == 4)
			{
				//3
				NewServerRankRewardItem itemui = rankitems[info.rank - 1].GetComponent<NewServerRankRewardItem>();
				// Rank 4 only signals that slot 3 is in use; ranks above 4 leave every slot
				// untouched.
				itemui.initdata(null);
			}
		}
		grid.repositionNow = true;
		scrollview.ResetPosition();
		
	}
	
	public void OnClosed()
	{
		ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, NewServerRanksRewardInit);
		UIManager.Instance.HidePop(gameObject, true);
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
		UIManager.Instance.PopUI(go, null);
	}

}
