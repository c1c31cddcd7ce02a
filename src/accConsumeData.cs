/*
 * Table row for a cumulative consumption reward: gold threshold and parsed reward items, keyed by
 * id.
 */
using System;
using System.Collections.Generic;

public class accConsumeData : BaseData
{
	public int id;
	public int gold;
    public List<GameItem> rewards;
    
    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
		id = ReadInt("id");
		// gold comes from the "sum" column.
		gold = ReadInt("sum");
        // Parsed with GameItem.valueListOf, so entries that are not three or four underscore parts
        // are dropped.
        rewards = GameItem.valueListOf(ReadString("awards"));
  	}

    public override int getId()
    {
        return id;
    }
}
