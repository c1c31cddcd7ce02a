/*
 * Displays one ActivityRewardData as a row. UpdateContent stores the data, rebuilds one
 * ActivityRewardItem per reward in the table, and localises the name label.
 */
using UnityEngine;


public class ExpeditionWelfItem : KUIContent
{
	private UITable rewardTable;
	public GameObject rewardItem;

	public ActivityRewardData data;

	private UILabel nameLevel;

	void Awake()
	{
		rewardTable = transform.Find("Table").GetComponent<UITable>(); 
		nameLevel = transform.Find("Label").GetComponent<UILabel>(); 
	}

	public void UpdateContent(ActivityRewardData vo)
	{
		data = vo;
		AddGiftItem();

		ReplaceUILabel (nameLevel.transform);
	}

	public void AddGiftItem()
	{
        ClearTable(rewardTable);

        foreach (GameItem rewardItem in data.rewards)
        {
            GameObject obj = NGUITools.AddChild(rewardTable.gameObject, this.rewardItem);
            Item.ItemInfo info = new Item.ItemInfo();
			// Every entry gets id 99999; only itemId and count come from the reward.
			info.id = 99999;
            info.itemId = rewardItem.itemId;
			info.count  = rewardItem.itemCount;
			obj.GetComponent<ActivityRewardItem>().InitItem(info,rewardItem.itemType);
            obj.name = rewardItem.itemId.ToString(); 
    	}
		rewardTable.Reposition();
	}

	private void ClearTable(UITable grid)
	{
		// Each child is detached before Destroy, which is deferred to frame end; otherwise
		// childCount would not drop and the loop would not end.
		while (grid.transform.childCount > 0)
		{
			Transform child = grid.transform.GetChild(0);
			child.parent = null;
			Destroy(child.gameObject);
		}
	}
}
