/*
 * Holds one row of the activity main screen table: initData reads each column through the BaseData
 * readers, and getId keys the row by its id.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


/** 
 * 活动主界面 
**/
public class ActivityMainItemData : BaseData
{
	public int id;
	public string name;
	public string image;
	public int order;
	public string datasource;
	public String[] items;


	public ActivityMainItemData()
	{

	}
	public override void initData(Dictionary<string, string> item)
	{
		base.initData(item);
		id = ReadInt("id");
		name = ReadString ("name");
		image = ReadString ("image");
		order = ReadInt ("order");
		datasource = ReadString ("datasource");
		// items is an underscore-joined string split into parts, so "3_7" becomes {"3", "7"}.
		items = ReadString ("items").Split('_');
	}
	public override int getId()
	{
		return id;
	}
}
