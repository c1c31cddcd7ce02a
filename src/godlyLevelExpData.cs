/*
 * Table row with two experience values, exp and exp2, for one level; getId reports level.
 */
using System;
using System.Collections.Generic;

public class godlyLevelExpData : BaseData
{
    public int level;
    public int exp;
    public int exp2;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        level = ReadInt("level");
        exp = ReadInt("exp");
        exp2 = ReadInt("exp2");
    }

    public override int getId()
    {
        return level;
    }
}
