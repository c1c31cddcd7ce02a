/*
 * Table row describing a player title with name, description, type and two image paths; getId
 * reports id.
 */
using System;
using System.Collections.Generic;

public class PlayerTitleData : BaseData
{
	public int id;
	public string name;
    public string desc;
    public int type;
    public string picPath;
    public string BGPath;
    
    public override int getId()
    {
        return id;
    }

    /// <summary>
    /// Each field is read from the column of the same name, so BGPath uses the key "BGPath".
    /// </summary>
    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        name = ReadString("name");
        desc = ReadString("desc");
        type = ReadInt("type");
        picPath = ReadString("picPath");
        BGPath = ReadString("BGPath");
    }
}
