/*
 * Holds one table row whose id, type and reward value are each read as integers from the row
 * dictionary; getId returns id.
 */
using UnityEngine;
using System.Collections.Generic;



public class ContributionMaterialData : BaseData
{
	
	public int id;
	public int type;
	public int rewardvalue;


	public ContributionMaterialData()
	{

	}
	public override void initData(Dictionary<string, string> item)
	{
		base.initData(item);
		id = ReadInt("id");
		type = ReadInt ("type");
		rewardvalue = ReadInt ("rewardvalue");
	}
	public override int getId()
	{
		return id;
	}
}
