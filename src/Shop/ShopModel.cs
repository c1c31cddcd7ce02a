/*
 * Holds shop state that ShopCommand fills from server replies. The plain shop list and its refresh
 * count are replaced on each reply. VIP items are merged into a dictionary keyed by item id, so
 * they build up across replies.
 */
using System.Collections.Generic;

namespace Shop
{
    public class ShopModel : BaseModel
    {
		public static bool vipOpen = false;
        private List<ShopItemInfo> currentShopItems = new List<ShopItemInfo>();
        private Dictionary<int, ShopItemInfo> vipShopItems = new Dictionary<int, ShopItemInfo>();
        public int refreshCount;

        public void setShopList(List<ShopItemInfo> list)
        {
            // Stores the caller's list itself, so later changes to that list show through
            // getShopItemList.
            this.currentShopItems = list;
        }

        public List<ShopItemInfo> getShopItemList()
        {
            return this.currentShopItems;
        }

        public void setRefreshCount(int count)
        {
            this.refreshCount = count;
        }

        public Dictionary<int, ShopItemInfo> VipShopItems
        {
            get
            {
                return this.vipShopItems;
            }
        }


        /// <summary>
        /// Entries whose itemId is already known are overwritten and new ones are added; ids absent
        /// from info are kept. With duplicate ids inside info the last one wins, and a null info
        /// throws when enumerated.
        /// </summary>
        public void RefreshVipItems(List<ShopItemInfo> info)
        {
            if (null != vipShopItems)
            {
                foreach (var item in info)
                {
                    if (vipShopItems.ContainsKey(item.itemId))
                    {
                        vipShopItems[item.itemId] = item;
                    }
                    else
                    {
                        vipShopItems.Add(item.itemId, item);
                    }
                }
            }
        }
    }
}
