/*
 * Table row for a godly attribute with its add string, base attribute type, growth value and
 * display type.
 */
using System;
using System.Collections.Generic;

public class godlyAttrData : BaseData
{
    public int id;
    public int attrType;
    public string attrAdd;
    public int basicArtrType;
    public int growAttrValue;
    public int attrShowType;

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        attrType = ReadInt("attrType");
        attrAdd = ReadString("attrAdd");
        basicArtrType = ReadInt("basicArtrType");
        growAttrValue = ReadInt("growAttrValue");
        attrShowType = ReadInt("attrShowType");
    }
    public override int getId()
    {
        // Reports attrType, not id, as the row key.
        return attrType;
    }
}
