/*
 * Maps rows of two simple tables, fight-log text and font content, into typed fields. Each row is
 * keyed by its id column, and the base initData stores the row before its columns are read.
 */
using UnityEngine;
using System.Collections.Generic;

public class FightLogConfigData : BaseData
{
	public int id;
	public string content;
	public string name;

	public override void initData(Dictionary<string, string> item)
	{
		base.initData(item);
		this.id = this.ReadInt("id");
		this.name = this.ReadString("name");
		this.content = this.ReadString("content");
	}

	public override int getId()
	{
		return this.id;
	}
	
}


/// <summary>
/// Keeps only the id and content columns, keyed by id.
/// </summary>
public class FreeTypeFontData : BaseData
{
	public int id;
	public string content;
	
	public override void initData(Dictionary<string, string> item)
	{
		base.initData(item);
		this.id = this.ReadInt("id");
		this.content = this.ReadString("content");
	}

	public override int getId()
	{
		return this.id;
	}
}
