/*
 * Loads one reward row: the id column becomes the lookup key, and the rewardItems string becomes a
 * GameItem list through GameItem.valueListOf.
 */
using UnityEngine;
using System.Collections.Generic;

/** 
 * dailygift表 奖励记录 
 * 数据格式 如：&1,3&2,3&
 * 物品编号1，物品数量3
**/
public class ActivityRewardData : BaseData
{
	public int id;
	public List<GameItem> rewards;


	public ActivityRewardData()
	{

	}
	public override void initData(Dictionary<string, string> item)
	{
		base.initData(item);
		id = ReadInt("id");
		rewards = GameItem.valueListOf (ReadString ("rewardItems"));
	}
	public override int getId()
	{
		return id;
	}
}
