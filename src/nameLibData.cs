/*
 * Table row pairing a description with a value string, keyed by id.
 */
using System.Collections.Generic;

public class nameLibData : BaseData
{
    public int id;
    public string desc;
    public string value;
    
    public override void initData(Dictionary<string, string> item)
    {
        base.initData(item);
        id= ReadInt("id");
        desc = ReadString("desc");
        value = ReadString("value");
    }

    public override int getId()
    {
        return id;
    }
}
