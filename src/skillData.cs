/*
 * Table row describing a skill: profession and level limits, MP cost, cooldown, script id, text,
 * icon and several integer flags, keyed by id.
 */
using System;
using System.Collections.Generic;

public class skillData : BaseData
{
    public int id;
    public int specialId;
    public string name;
    public int profLimit;
    public int levelLimit;
    public int costMP;
    public int cool;
    public int scriptId;
    public string desc;
    public string icon;
    public int fight;
    public int record;
    public int damageType;
    public int skillUpType;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        // Every field is read from the column with its own name, e.g. costMP from "costMP".
        id = ReadInt("id");
        specialId = ReadInt("specialId");
        name = ReadString("name");
        profLimit = ReadInt("profLimit");
        levelLimit = ReadInt("levelLimit");
        costMP = ReadInt("costMP");
        cool = ReadInt("cool");
        scriptId = ReadInt("scriptId");
        desc = ReadString("desc");
        icon = ReadString("icon");
        fight = ReadInt("fight");
        record = ReadInt("record");
        damageType = ReadInt("damageType");
        skillUpType = ReadInt("skillUpType");
    }

    public override int getId()
    {
        return id;
    }
}
