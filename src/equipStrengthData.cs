/*
 * Table row holding a description text for an id.
 */
using System;
using System.Collections.Generic;

public class equipStrengthData : BaseData
{
    public int id;
    public string desc;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        desc = ReadString("desc");
    }

    public override int getId()
    {
        return id;
    }
}
