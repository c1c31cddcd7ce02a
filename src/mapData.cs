/*
 * Table row for a map: name, boss id, icon, level text and equipment drop, keyed by id.
 */
using System;
using System.Collections.Generic;

public class mapData : BaseData
{
    public int id;
    public string name;
    public int bossId;
    public string icon;
    public string level;
    public int equipDrop;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        name = ReadString("name");
        bossId = ReadInt("bossId");
        icon = ReadString("icon");
        // level is kept as a string, not parsed.
        level = ReadString("level");
        equipDrop = ReadInt("equipDrop");
    }

    public override int getId()
    {
        return id;
    }
}
