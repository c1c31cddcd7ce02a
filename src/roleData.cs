/*
 * Holds one row of the role table, filling each field from a string-keyed record through the
 * base-class readers and returning id from getId.
 */
using System.Collections.Generic;
using ProtoBuf;
[System.Serializable]
public class roleData : BaseData
{
	public int id;
	public int prof;
	public int level;
	public int exp;
	public string name;
	public string skills;
	public string pic;
	public string icon;

    public roleData()
	{
	
	}

	public override  void initData(Dictionary<string,string> item) 
	{
		base.initData(item);
		
		id=ReadInt("id");
		prof=ReadInt("prof");
		level=ReadInt("level");
		exp=ReadInt("exp");
		name=ReadString("name");
		skills=ReadString("skills");
		pic=ReadString("pic");
		icon=ReadString("icon");

	}
   public override int getId() 
	{
		return id;
	}

}
