/*
 * Reads one mission row: name, icon and desc as given, type kept as a string, and the reward
 * string turned into a GameItem list.
 */
using UnityEngine;
using System.Collections.Generic;


/**
id:编号;
name:名字;
type:
1.升转任务;2.挂机奖励;4.每日幸运奖;5.冲级狂人任务;6.引导任务;7.有助攻任务;8.副本任务;9.每周排名;100.单人BOSS(种植野果)
reward:奖励;
icon:图标;
desc:描述;
**/
public class MissionData : BaseData
{
	public int id;
	public string name;
	public string type;
	/// <summary>
	/// SIGN holds 3, the one type number the list above leaves out.
	/// </summary>
	public enum TYPE { SIGN = 3 }
	public List<GameItem> rewards;
	public string icon;
	public string desc;

	public MissionData()
	{

	}
	public override void initData(Dictionary<string, string> item)
	{
		base.initData(item);
		id = ReadInt("id");
		name = ReadString ("name");
		type = ReadString ("type");
		rewards = GameItem.valueListOf (ReadString ("reward"));
		icon = ReadString ("icon");
		desc = ReadString ("desc");
	}
	public override int getId()
	{
		return id;
	}
}
