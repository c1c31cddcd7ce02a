/*
 * Table row for a godly equipment entry: equipment id, count, reputation and smelt requirements,
 * and a level range.
 */
using System;
using System.Collections.Generic;

public class godlyEquipData : BaseData
{
    public int id;
    public int equipId;
    public int count;
    public int needReputation;
    public int needSmelt;
    public int minLevel;
    public int maxLevel;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        equipId = ReadInt("equipId");
        count = ReadInt("count");
        needReputation = ReadInt("needReputation");
        needSmelt = ReadInt("needSmelt");
        minLevel = ReadInt("minLevel");
        maxLevel = ReadInt("maxLevel");
    }

    public override int getId()
    {
        return id;
    }
}
