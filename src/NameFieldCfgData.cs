/*
 * Table row read from the "key" and "name" columns into id and nameStr; getId reports id.
 */
using System;
using System.Collections.Generic;

public class NameFieldCfgData : BaseData
{
	public int id;
	public string nameStr;
    
    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
		id = ReadInt("key");
		nameStr = ReadString("name");   
  	}

    public override int getId()
    {
        return id;
    }
}
