/*
 * Table row with an experience value and a list of material ids for one level.
 */
using System;
using System.Collections.Generic;

public class skillLevelExpData : BaseData
{
    public int level;
    public int exp;

    string materialIds;
    public List<int> materialIdList;

    public skillLevelExpData()
    {
        // The list is created once here, so calling initData again on the same object adds to it.
        materialIdList = new List<int>();
    }

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        level = ReadInt("level");
        exp = ReadInt("exp");

        materialIds = ReadString("materialIds");
        // "_".ToCharArray()[0] is '_': "101_102" yields [101, 102]. Every part must be an integer,
        // so an empty string makes int.Parse throw.
        string[] equipIdstr = materialIds.Split("_".ToCharArray()[0]);
        foreach (string one in equipIdstr)
        {
            materialIdList.Add(int.Parse(one));
        }
    }

    public override int getId()
    {
        return level;
    }
}
