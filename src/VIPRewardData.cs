/*
 * Config row holding an id and its reward list, parsed from the "id" and "reward" columns.
 */
using System.Collections.Generic;

public class VIPRewardData : BaseData
{
	//#/id/reward
	public int id;
	public List<GameItem> rewards;
	
	public override void initData(Dictionary<string, string> item){
		base.initData(item);
		
		id=ReadInt("id");
		// The reward string is parsed into GameItem entries by GameItem.valueListOf.
		rewards=GameItem.valueListOf(ReadString("reward"));
	}
	
	public override int getId(){
		return this.id;
    }
}
