/*
 * Shows one VIP level row. UpdateContent stores the reward list, sets the level label and adds one
 * ActivityRewardItem per GameItem to the grid.
 */
using UnityEngine;
using System.Collections.Generic;

public class VipWelfareItem : KUIContent
{
	private UIGrid rewardTable;
	
	public GameObject rewardItem;

	public List<GameItem> datas;
	
	private UILabel vipLevel;

	private void Awake()
	{
		rewardTable = transform.Find("Table").GetComponent<UIGrid>();
		vipLevel = transform.Find("Label").GetComponent<UILabel>();
	}

	public void UpdateContent(List<GameItem> vo,string id)
	{
		datas = vo;
		vipLevel.text = id;

		AddGiftItem();
	}

	public void setVipColor()
	{
        vipLevel.color = new Color(255f, 255f, 0f, 255f);
	}
	//添加礼物
	public void AddGiftItem()
	{
		foreach (GameItem temp in datas)
		{
			GameObject itemtemp = NGUITools.AddChild(rewardTable.gameObject, rewardItem);
			// Each entry is wrapped in an ItemInfo that holds the same fixed id, plus the entry's
			// item id and count. The row is named by its item id.
			Item.ItemInfo itemTemp = new Item.ItemInfo();			
			itemTemp.id = 99999;
			itemTemp.itemId = temp.itemId;
			itemTemp.count = temp.itemCount;
			itemtemp.GetComponent<ActivityRewardItem>().InitItem(itemTemp, temp.itemType);
			itemtemp.name = temp.itemId.ToString();
		}
		rewardTable.Reposition();
	}
}
