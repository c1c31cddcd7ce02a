/*
 * Table row that maps an integer id to mail content text; getId reports the id column.
 */
using System;
using System.Collections.Generic;

public class MailIdConfigData : BaseData
{
	public int id;
	public string content;
    
    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
		id = ReadInt("id");
		content = ReadString("content");   
  	}

    public override int getId()
    {
        return id;
    }
}
