/*
 * Table row of battle parameters (armor, defenses, critical, resilience, hit, dodge) for one
 * level.
 */
using System;
using System.Collections.Generic;
public class battleParameterData : BaseData
{
    public int level;
    public int armor;
    public int phyDef;
    public int magDef;
    public int critical;
    public int resilience;
    public int hit;
    public int dodge;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        level = ReadInt("level");
        armor = ReadInt("armor");
        phyDef = ReadInt("phyDef");
        magDef = ReadInt("magDef");
        critical = ReadInt("critical");
        resilience = ReadInt("resilience");
        hit = ReadInt("hit");
        dodge = ReadInt("dodge");
    }

    /// <summary>
    /// Reports level as the row's id, so each level appears once per table.
    /// </summary>
    public override int getId()
    {
        return level;
    }
}
