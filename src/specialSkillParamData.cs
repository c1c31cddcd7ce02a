/*
 * Table row with level limits, MP cost and an underscore-separated parameter list, keyed by id.
 */
using System;
using System.Collections.Generic;

public class specialSkillParamData : BaseData
{
    public int id;

    public int limitLevel;
    
    public int limitSpecialLevel;

    public int costMp;

    string param;
    public string[] paramStr;
    public List<int> paramList;


    public specialSkillParamData()
    {
        paramList = new List<int>();
    }

    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        id = ReadInt("id");
        limitLevel = ReadInt("limitLevel");
        limitSpecialLevel = ReadInt("limitSpecialLevel");
        costMp = ReadInt("costMp");
        param = ReadString("param");

        // paramStr keeps the raw parts while paramList holds them parsed: "3_50" gives ["3","50"]
        // and [3, 50]. A non-numeric or empty part makes int.Parse throw.
        paramStr = param.Split("_".ToCharArray()[0]);
        foreach (string one in paramStr)
        {
            paramList.Add(int.Parse(one));
        }
    }

    public override int getId()
    {
        return id;
    }
}
