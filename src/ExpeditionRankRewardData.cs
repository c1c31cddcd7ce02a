/*
 * Links a rank range from rankT to rankB with a reward id.
 */
using UnityEngine;
using System.Collections.Generic;


public class ExpeditionRankRewardData : BaseData 
{
	public int id;
	public int rankT;
	public int rankB;
	public int rewardId;
	public ExpeditionRankRewardData()
	{
	}
	public override void initData(Dictionary<string, string> item)
	{
		base.initData(item);
		// id is read from the rankT column, so getId returns the row's rankT.
		id = ReadInt ("rankT");
		rankT = ReadInt("rankT");
		rankB = ReadInt("rankB");
		rewardId = ReadInt("rewardid");
	}
	public override int getId()
	{
		return id;
	}
}
