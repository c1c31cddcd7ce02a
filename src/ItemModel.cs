/*
 * Keeps the player's items in a list searched linearly by itemId. Adding through addItemByAdd or
 * addItemByReplace keeps one entry per id. Only addItemByAdd announces REFRESH_ITEM through the
 * model dispatcher; the replace, remove and consume paths change the list silently. consumeItem
 * drops an entry whose count reaches zero.
 */
using System.Collections.Generic;
using Item;


public class ItemModel : BaseModel
{
	public static string REFRESH_ITEM = "ItemModel.REFRESH";
	public static string LEVEL_UP_SUCCESS = "ItemModel.GemLevelUpSuc";
	public static string LEVEL_UP_FAIL = "ItemModel.GEM_LEVEL_UP_FAIL";
	
	public const string ITEM_INFO_SYNC_M = "ItemModel.ITEM_INFO_SYNC_M";

	private List<ItemInfo> itemInfoList = new List<ItemInfo>();

	/// <summary>
	/// An entry with the same itemId is replaced whole by itemInfo, so counts are not added
	/// together.
	/// </summary>
	public void addItemByAdd(ItemInfo itemInfo)
	{
		ItemInfo temp = getItemInfo(itemInfo.itemId);
		if (temp != null)
		{
			int itemIndex = getItemIndex(itemInfo.itemId);
			itemInfoList[itemIndex] = itemInfo;
		}
		else
		{
			itemInfoList.Add(itemInfo);
		}
		ModelManager.Instance.kDispatcher.Dispach(REFRESH_ITEM);
	}

	public List<ItemInfo> GetItemList()
	{
		// Returns the live list, so changes made by a caller show up in the model.
		return itemInfoList;
	}

	public void addItemByReplace(ItemInfo itemInfo)
	{
		int itemIndex = getItemIndex(itemInfo.itemId);
		if (itemIndex >= 0)
		{
			itemInfoList[itemIndex] = itemInfo;
		}
		else
		{
			itemInfoList.Add(itemInfo);
		}
	}

	public void removeItem(ItemInfo itemInfo)
	{
		itemInfoList.Remove(itemInfo);
	}

	public void removeItemByItemId(int itemId)
	{
		int itemIndex = getItemIndex(itemId);
		if (itemIndex >= 0)
		{
			itemInfoList.RemoveAt(itemIndex);
		}
	}

	public ItemInfo getItemInfo(int itemId)
	{
		foreach (ItemInfo itemInfo in itemInfoList)
		{
			if (itemInfo.itemId == itemId)
			{
				return itemInfo;
			}
		}
		return null;
	}

	public List<ItemInfo> GetItemInfoListByType(Const.toolType type)
	{
		List<ItemInfo> items = new List<ItemInfo>();
		itemData data = null;
		foreach (ItemInfo itemInfo in itemInfoList) {
			// Looks up each item's static data by itemId. An item is kept when that data's type
			// equals the enum's integer value.
			data = DataManager.Instance.GetData<itemData>(itemInfo.itemId);
			if(data.type == (int)type)
			{
				items.Add(itemInfo);
			}
		}
		return items;
	}

	public int getItemIndex(int itemId)
	{
		for (int i = 0;i < itemInfoList.Count;i++)
		{
			if (itemInfoList[i].itemId == itemId)
			{
				return i;
			}
		}
		return -1;
	}

	public bool consumeItem(int itemId, int count)
	{
		ItemInfo itemInfo = getItemInfo(itemId);
		// Returns false with no change when the item is missing or short; for example, asking 5 of
		// 3 fails. Asking 5 of 5 leaves a count of 0, and refresh then removes the entry.
		if (itemInfo == null || itemInfo.count < count)
		{
			return false;
		}
		itemInfo.count -= count;
		refresh(itemInfo);
		return true;
	}

	public void refresh(ItemInfo itemInfo)
	{
		if (itemInfo != null && itemInfo.count <= 0)
		{
			itemInfoList.Remove(itemInfo);
		}
	}
	
	public int getItemCount(int itemId)
	{
		ItemInfo itemInfo = getItemInfo(itemId);
		if (itemInfo == null)
		{
			return 0;
		}
		return itemInfo.count;
	}
}
