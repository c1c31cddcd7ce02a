/*
 * Table row with a description for a login day; id is filled from the "day" column and returned by
 * getId.
 */
using System;
using System.Collections.Generic;

public class activityDayLoginData : BaseData
{
	public int id;
    public string desc;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("day");
        desc = ReadString("desc");
    }

    public override int getId()
    {
        return id;
    }
}
