/*
 * Table row for a player property: name, quality, description and icon path, keyed by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class UserPropertyData : BaseData
{
    public int id;
	public string name;
    public int quality;
	public string desc;
    /// <summary>
    /// GameItem.getItemIcon splits this on '/' and '.', so it needs at least one '/'.
    /// </summary>
    public string icon;
   
 
    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        name = ReadString("name");
        quality = ReadInt("quality");
        desc = ReadString("desc");
        icon = ReadString("icon");
    }

    public override int getId()
    {
        return id;
    }
}
