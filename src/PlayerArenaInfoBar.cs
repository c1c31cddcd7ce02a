/*
 * Shows the player's own arena summary: avatar, level, name and title, rank and power, and rank
 * rewards. Start registers PlayerArenaInfoBarMediator, then calls its Initialize once a second,
 * starting after one second, until it reports that the info request has been sent. The mediator
 * later passes the received entry to ShowPlayerArenaInfo, which builds NGUI color-coded strings
 * for the labels.
 */
using System;
using UnityEngine;
using PureMVC.Interfaces;

/// <summary>
/// 玩家竞技信息栏
/// </summary>
public class PlayerArenaInfoBar : BaseUIContent
{
	private UISprite avatarImage;
	private UILabel nameLabel;
	private UILabel rankLabel;
	private UILabel awardsLabel;

	private void Start()
	{
		Transform myTransform = transform;
		avatarImage = myTransform.FindChild("Avatar Background/Avatar").GetComponent<UISprite>();
		nameLabel = myTransform.FindChild("Labels Background/Name Label").GetComponent<UILabel>();
		rankLabel = myTransform.FindChild("Labels Background/Rank Label").GetComponent<UILabel>();
		awardsLabel = myTransform.FindChild("Labels Background/Awards Label").GetComponent<UILabel>();

		mediator = new PlayerArenaInfoBarMediator(this);
		RegisterMediator(mediator, true);

		InvokeRepeating("Initialize", 1f, 1f);
	}

	private void Initialize()
	{
		bool result = (mediator as PlayerArenaInfoBarMediator).Initialize();
		if (result)
		{
			// Stopping the repeat here means the info request goes out only once.
			CancelInvoke("Initialize");
		}
	}

	/// <summary>
	/// 显示玩家形象
	/// </summary>
	/// <param name="playerItemId">玩家物品行Id(1或2)</param>
	public void ShowAvatar(int playerItemId)
	{
		// Example: playerItemId 1 gives the sprite "hero_001".
		avatarImage.spriteName = "hero_00" + playerItemId.ToString();
	}
	/// <summary>
	/// 显示角色名
	/// </summary>
	/// <param name="name">名</param>
	public void ShowName(string name)
	{
		nameLabel.text = name;
	}
	/// <summary>
	/// 显示当前排名
	/// </summary>
	/// <param name="rank">排名</param>
	public void ShowRank(string rank)
	{
		rankLabel.text = rank;
	}
	/// <summary>
	/// 显示排名奖励
	/// </summary>
	public void ShowAwards(string awards)
	{
		awardsLabel.text = awards;
	}

	/// <summary>
	/// 显示玩家竞技信息
	/// </summary>
	/// <param name="playerItemInfo">玩家竞技信息</param>
	public void ShowPlayerArenaInfo(Arena.ArenaItemInfo playerItemInfo)
	{
		if (playerItemInfo != null)
		{
			ShowAvatar(playerItemInfo.cfgItemId);

			PlayerTitleData titleData = DataManager.Instance.GetData<PlayerTitleData>(playerItemInfo.titleId);

			#region 角色名
			// The bracketed hex values are NGUI inline color codes. The title part is empty when
			// no PlayerTitleData matches titleId.
			string name = "Lv."+playerItemInfo.level+" "+playerItemInfo.name+"  [D7FFFF]"+((titleData != null)?titleData.name.ToString():string.Empty);
			ShowName(name);
			#endregion

			#region 排名
			string rank = "[00e4ff]排名："+"[ffd200]"+playerItemInfo.rank+"    [00e4ff]战力：[ffd200]"+playerItemInfo.fightValue;
			ShowRank(rank);
			#endregion

			#region 排名奖励
			string awards = "[ff00ff]奖励：";
			// rankAwardsStr is a comma-separated list of underscore-separated entries. The second
			// field is a property id looked up in UserPropertyData and the third is the amount, so
			// "x_3_50" adds that property's name followed by *50. Each entry needs at least three
			// fields, with a numeric second field that exists in the table.
			string[] array = playerItemInfo.rankAwardsStr.Split(new char[] { ',' });
			foreach (string item in array)
			{
				string[] itemAry = item.Split(new char[] { '_' });
				UserPropertyData propertyData = DataManager.Instance.GetData<UserPropertyData>(int.Parse(itemAry[1]));
				awards += "[00e4ff]"+propertyData.name+"[ffd200]*"+itemAry[2]+" ";
			}
			ShowAwards(awards);
			#endregion
		}
	}
}
