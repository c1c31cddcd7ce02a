/*
 * Table row for a monster: profession, level, name, raw skills string, icon and type, keyed by id.
 */
using System.Collections.Generic;

public class monsterData : BaseData
{
    public int id;
    public int prof;
    public int level;
    public string name;
    public string skills;
    public string icon;
    public int monsterType;

    public override void initData(Dictionary<string, string> item)
    {
        base.initData(item);
        id = ReadInt("id");
        prof = ReadInt("prof");
        level = ReadInt("level");
        name = ReadString("name");
        // Stored unparsed.
        skills = ReadString("skills");
        icon = ReadString("icon");
        monsterType = ReadInt("monsterType");
    }

    public override int getId()
    {
        return id;
    }
}
