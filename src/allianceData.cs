/*
 * Table row for an alliance level: name, level, contribution, and a monster's name and HP, keyed
 * by id.
 */
using System.Collections.Generic;

public class allianceData : BaseData
{
    public int id;
    public string name;
    public int level;
    public int contibute;
    public string monsterName;
    public int monsterHp;

    public override void initData(Dictionary<string, string> item)
    {
        base.initData(item);

        id = ReadInt("id");
        name = ReadString("name");
        level = ReadInt("level");
        // Field and key share the spelling "contibute".
        contibute = ReadInt("contibute");
        monsterName = ReadString("monsterName");
        monsterHp = ReadInt("monsterHp");
    }

    public override int getId()
    {
        return id;
    }
}
