/*
 * Table row holding an id and an opening level for a mercenary skill.
 */
using System;
using System.Collections.Generic;

public class mercenarySkillOpenCfgData : BaseData
{
    public int id;
    public int openLevel;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        openLevel = ReadInt("openLevel");
    }

    public override int getId()
    {
        // Reports openLevel, not id, as the row key.
        return openLevel;
    }
}
