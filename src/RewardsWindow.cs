/*
 * Shows a list of rewards passed in under showItems, one CrazyTurntableRewardItem row per entry,
 * and closes on the confirm click.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardsWindow : BaseUIContent
{
	public UIGrid grid;
	public GameObject itemPrefab;

	public void On_Sure_Click()
	{
		UIManager.Instance.HidePop(gameObject, true);
	}
	
	public override void show(Params param)
	{
		base.show(param);

		List<Reward.RewardItem> RewardItemList = param.Get("showItems") as List<Reward.RewardItem>;
		SetItem(RewardItemList);
	}
	public void SetItem(List<Reward.RewardItem> _RewardsList)
	{
		// Rows are added after any already in the grid; nothing is cleared first.
		foreach(Reward.RewardItem reward in _RewardsList)
		{
			GameObject obj = NGUITools.AddChild(grid.gameObject,itemPrefab);
			
			obj.GetComponent<CrazyTurntableRewardItem>().InitItem(reward);
		}
	}
}
