/*
 * Fills one shop cell from one of four data sources and handles the cell's icon and buy clicks.
 * Each init method sets type, which onBuyBtnClick uses to choose the request it sends, and
 * itemType, which onIconClick uses to choose the tooltip text. Items have itemType / 10000 equal
 * to 3 and equipment 4; any other value is shown as a gift list read from itemAwards. Awake must
 * run before any init method, because they all write to the labels and sprites it looks up.
 */
using HonorShop;
using System;
using Alliance;
using Shop;

public class ShopItemDatil : KUIContent
{
    private UILabel name;
    private UIButton IconBtn;
    private UISprite Icon;
    private UISprite IconBorder;
    private UISprite GoldIcon;
    private UILabel Price;
    private UISprite DiscountIcon;
    private ShopItemInfo shopInfo;
    private AllianceShopItem allianceShop;
    private HonorShopItem honorShop;
    private UILabel ItemCount;
    private UILabel ItemLv;
    /// <summary>
    /// Besides the three listed values, initVipShopData sets 5; while type is still 0 a buy click
    /// sends nothing.
    /// </summary>
    private int type;//1为商城信息物品 2为军团商城物品 3为荣誉商店物品
    private UILabel oldPrice;
	/// <summary>
	/// Id shown in the tooltip and used there to look up item data; initVipShopData does not set
	/// it.
	/// </summary>
	private int itemId;
    private int n;
    /// <summary>
    /// Gift contents as comma-separated "kind_id_count" entries; only initVipShopData fills this.
    /// </summary>
    private string itemAwards = string.Empty;
    /// <summary>
    /// The default 3 divides to 0, so a cell with no init call takes the gift branch of the
    /// tooltip.
    /// </summary>
    private int itemType = 3;

    void Awake()
    {
        base.Awake();
        name = this.transform.Find("Name").GetComponent<UILabel>();
        Icon = this.transform.Find("Icon").GetComponent<UISprite>();
        IconBtn = this.transform.Find("Icon").GetComponent<UIButton>();
        IconBorder = this.transform.Find("IconBorder").GetComponent<UISprite>();
        GoldIcon = this.transform.Find("PriceIcon").GetComponent<UISprite>();
        DiscountIcon = this.transform.Find("DiscountIcon").GetComponent<UISprite>();
        Price = this.transform.Find("Price").GetComponent<UILabel>();
        ItemCount = this.transform.Find("ItemCount").GetComponent<UILabel>();
        ItemLv = this.transform.Find("ItemLv").GetComponent<UILabel>();
    }

    public void initVipShopData(ShopItemInfo _shopInfo)
    {
        // Only VIP cells look up the second price label, so oldPrice stays null for the other
        // types.
        oldPrice = this.transform.Find("Price2").GetComponent<UILabel>();
        UILabel tipLb = DiscountIcon.transform.Find("Label").GetComponent<UILabel>();
        type = 5;
        shopInfo = _shopInfo;
        // 50000 / 10000 is 5, which is neither 3 nor 4, so onIconClick lists the gift contents for
        // this cell.
        itemType = 50000;
        // The third '#'-separated part of the id holds the gift contents; with fewer parts,
        // itemAwards keeps its earlier value.
        string[] items = _shopInfo.id.Split('#');
        if (null != items && 3 <= items.Length)
        {
            itemAwards = items[2];
        }
        // Discount values not listed here leave the badge sprite and its text as they were.
        switch (shopInfo.buyDiscont)
        {
            case 25:
                DiscountIcon.spriteName = "img_210";
                tipLb.text = "2.5折促销";
                break;
            case 30:
                DiscountIcon.spriteName = "img_210";
                tipLb.text = "3折促销";
                break;
            case 40:
                DiscountIcon.spriteName = "img_210";
                tipLb.text = "4折促销";
                break;
            case 45:
                DiscountIcon.spriteName = "img_210";
                tipLb.text = "4.5折促销";
                break;
            case 50:
                DiscountIcon.spriteName = "img_209";
                tipLb.text = "5折促销";
                break;
            case 60:
                DiscountIcon.spriteName = "img_209";
                tipLb.text = "6折促销";
                break;
            case 70:
                DiscountIcon.spriteName = "img_209";
                tipLb.text = "7折促销";
                break;
            case 80:
                DiscountIcon.spriteName = "img_208";
                tipLb.text = "";
                break;
            case 100:
                DiscountIcon.spriteName = "";
                tipLb.text = "";
                break;
        }
        GoldIcon.spriteName = "icon_02";
        name.text = GameUtil.getItemNameColor(4) + "vip" + shopInfo.itemId + "礼包";

        this.ItemCount.text = "x" + this.shopInfo.itemCount;
        // The gift sprite number is itemId - 5, capped at 9, and ids below 6 use gift1. For
        // example, itemId 8 gives gift3, 20 gives gift9 and 3 gives gift1. This local hides the
        // field n.
        int n = _shopInfo.itemId - 5;
        if (9 < n)
        {
            n = 9;
        }
        Icon.spriteName = "gift" + n;
        IconBtn.normalSprite = "gift" + n;
        if (_shopInfo.itemId < 6)
        {
            Icon.spriteName = "gift1";
            IconBtn.normalSprite = "gift1";
        }
        IconBorder.spriteName = getIconBorder(5);
        // Recovers the full price from a percentage discount: buyPrice 50 at buyDiscont 25 shows
        // 50 * 100 / 25 = 200. Integer division truncates the result.
        oldPrice.text = (shopInfo.buyPrice * 100 / shopInfo.buyDiscont).ToString();
        Price.text = this.shopInfo.buyPrice.ToString();
    }
    public void initData(ShopItemInfo _shopInfo)
    {
        type = 1;
        shopInfo = _shopInfo;
		itemId = shopInfo.itemId;
        // buyType 1 shows icon_01 next to the price; any other value shows icon_02.
        if (shopInfo.buyType == 1)
        {
            GoldIcon.spriteName = "icon_01";
        }
        else
        {
            GoldIcon.spriteName = "icon_02";
        }
        this.Price.text = this.shopInfo.buyPrice.ToString();
        itemType = shopInfo.itemType;
        // The range of itemType in steps of ten thousand picks the data table: 30005 / 10000 is 3
        // for items, 4xxxx is equipment. Other values leave the name, icon and border untouched.
        if (itemType / 10000 == 3)//物品
        {
            itemData data = DataManager.Instance.GetData<itemData>(shopInfo.itemId);
            name.text = GameUtil.getItemNameColor(data.quality) + data.name;
            // The sprite name is the part of the icon path after the first '/' and before the
            // first '.', so "dir/name.png" gives "name". A path without '/' throws.
            Icon.spriteName = data.icon.Split('/')[1].Split('.')[0];
            IconBtn.normalSprite = data.icon.Split('/')[1].Split('.')[0];
            IconBorder.spriteName = getIconBorder(data.quality);
            ItemLv.text = "";
            this.ItemCount.text = "x" + this.shopInfo.itemCount;
        }
        else if (itemType / 10000 == 4)//装备
        {
            equipData data = DataManager.Instance.GetData<equipData>(shopInfo.itemId);
            name.text = GameUtil.getItemNameColor(data.quality) + data.name;
            Icon.spriteName = data.icon.Split('/')[1].Split('.')[0];
            IconBtn.normalSprite = data.icon.Split('/')[1].Split('.')[0];
            IconBorder.spriteName = getIconBorder(data.quality);
            ItemLv.text = "Lv" + data.level;
            ItemCount.text = "";
        }
        UILabel tipLb = DiscountIcon.transform.Find("Label").GetComponent<UILabel>();
		// Only these four discount values change the badge.
		switch (this.shopInfo.buyDiscont)
        {
            case 10:
                DiscountIcon.spriteName = "img_210";
                tipLb.text = "1折促销";
                break;
			case 50:
				DiscountIcon.spriteName = "img_209";
				tipLb.text = "5折促销";
				break;
			case 80:
				DiscountIcon.spriteName = "img_208";
				tipLb.text = "";
				break;
			case 100:
				DiscountIcon.spriteName = "";
				tipLb.text = "";
				break;
        }
    }
    public void initAllianceData(AllianceShopItem _info)
    {
        type = 2;
        allianceShop = _info;
        itemType = allianceShop.type;
        itemId = _info.id;
        this.GoldIcon.spriteName = "";
        // Alliance and honor cells look up only the item table, so their ids must exist there.
        itemData data = DataManager.Instance.GetData<itemData>(_info.id);
        name.text = GameUtil.getItemNameColor(data.quality) + data.name;
        Icon.spriteName = data.icon.Split('/')[1].Split('.')[0];
        IconBtn.normalSprite = data.icon.Split('/')[1].Split('.')[0];
        IconBorder.spriteName = getIconBorder(data.quality);
        ItemLv.text = "";
        DiscountIcon.spriteName = "";
        // The count label shows the alliance item's remTime value.
        ItemCount.text = allianceShop.remTime.ToString();
        Price.text = _info.contribution + "贡献值";
    }
    public void initHonorShopData(HonorShopItem _info)
    {
        type = 3;
        honorShop = _info;
        itemType = honorShop.itemType;
        this.GoldIcon.spriteName = "";
        itemId = _info.itemId;
        itemData data = DataManager.Instance.GetData<itemData>(_info.itemId);
        name.text = GameUtil.getItemNameColor(data.quality) + data.name;
        Icon.spriteName = data.icon.Split('/')[1].Split('.')[0];
        IconBtn.normalSprite = data.icon.Split('/')[1].Split('.')[0];
        IconBorder.spriteName = getIconBorder(data.quality);
        ItemLv.text = "";
        DiscountIcon.spriteName = "";
        ItemCount.text = "";
        Price.text = _info.costHonor + DataManager.Instance.parseLanSymbol("@Honor");
    }
    public void onIconClick()
    {
        string Msg = "";
        if (this.itemType / 10000 == 4)//装备
        {
            // Equipment details come from shopInfo's itemId, and only initData and initVipShopData
            // set shopInfo.
            equipData equip = DataManager.Instance.GetData<equipData>(this.shopInfo.itemId);
            int star = equip.star;
            int quality = equip.quality;
            string stars = "";
            for (int i = 0; i < star; i++)
            {
                stars += "★";
            }
            string[] attrs = equip.equipAttr.Split(',');
            Msg += GameUtil.getItemNameColor(equip.quality) + equip.name + stars + "\n";
            Msg += "[ffffff]" + equip.partName + "\n[ffffff]";
            // Two or more attributes are shown as a damage range built from the values of the
            // first two: "a_10,b_20" gives 10 - 20. A single attribute shows its localised name
            // and its value.
            if (1 < attrs.Length)
            {
                string[] _attr = attrs[0].Split('_');
                Msg += GetLangValue("@Damage") + _attr[1];
                _attr = attrs[1].Split('_');
                Msg += " - " + _attr[1];
            }
            else
            {
                string[] _attr = attrs[0].Split('_');
                Msg += GetLangValue("@AttrName_" + _attr[0]) + " +" + _attr[1];
            }
            Msg += "\n";
            // The random attribute count is quality minus one, never below zero: quality 4 gives
            // 3.
            Msg += "[ffff00]购买后产生" + ((0 < quality) ? (quality - 1) : 0) + "条随机属性\n";
            if (0 < star)
            {
                Msg += "[ffff00]星标装备生成的属性更好\n";
            }
            Msg += "\n[ffffff]也可用于熔炼，紫装可熔出橙装，橙装可熔出神器";
        }
        else if (this.itemType / 10000 == 3)//物品
        {
            itemData data = DataManager.Instance.GetData<itemData>(itemId);
            Msg = GameUtil.getItemNameColor(data.quality) + data.name + "\n[ffffff]" + data.desc;
        }
        else
        {
            Msg += "礼包内包含：\n";
            DataManager mag = DataManager.Instance;
            // Each entry is split into kind, data id and count. Kinds other than 10000, 30000 and
            // 40000 add nothing, and a non-numeric kind or id throws in int.Parse.
            string[] items = itemAwards.Split(',');
            foreach(var item in items)
            {
                string[] value = item.Split('_');
                switch(int.Parse(value[0]))
                {
                    case 10000:
                        UserPropertyData prop = mag.GetData<UserPropertyData>(int.Parse(value[1]));
                        Msg += prop.name + " *" + value[2];
                        break;
                    case 30000:
                        itemData data = mag.GetData<itemData>(int.Parse(value[1]));
                        Msg += data.name + " *" + value[2];
                        break;
                    case 40000:
                        equipData equip = mag.GetData<equipData>(int.Parse(value[1]));
                        Msg += equip.name + " *" + value[2];
                        break;
                }
            }
        }
        ToolTip _tip = ToolTipManager.GetInstance().AddToolTip(this.gameObject, itemId.ToString(), Msg);
        //检查Tip位置
        int num = int.Parse(this.gameObject.name);
        if ((num + 1) % 3 == 0)
        {
            _tip.transform.localPosition = new UnityEngine.Vector3(-107, 25, 0);
        }
        else
        {
            _tip.transform.localPosition = new UnityEngine.Vector3(80, 25, 0);
        }
    }
    public void onBuyBtnClick()
    {
        if (type == 1)
        {
            //信息请求
            OPShopInfo proInfo = new OPShopInfo();
            // A regular purchase sends request type 2 with the shop entry id; the VIP branch below
            // sends type 6 with the item id.
            proInfo.type = 2;//1为刷新商店 2为购买东西
            proInfo.itemId = shopInfo.id.ToString();
            PacketManager.getInstance().sendProto(10001, proInfo);
            LoadingMCManager.Instance.StartLoading(ShopCommand.LOADING_NAME); 
        }
        else if (type == 2)
        {
            HPAllianceShopBuyC proInfo = new HPAllianceShopBuyC();
            proInfo.id = allianceShop.id;
            proInfo.type = allianceShop.type;
            PacketManager.getInstance().sendProto(9015, proInfo);
            // Alliance purchases start loading under AllianceCommand's name, not the shop one.
            LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME); 
        }
        else if (type == 3)
        {
            HPHonorBuy proInfo = new HPHonorBuy();
            proInfo.id = honorShop.id;
            PacketManager.getInstance().sendProto(19003, proInfo);
            LoadingMCManager.Instance.StartLoading(ShopCommand.LOADING_NAME); 
        }
        else if (type == 5)
        {
            //信息请求
            OPShopInfo proInfo = new OPShopInfo();
            proInfo.type = 6;
            proInfo.itemId = shopInfo.itemId.ToString();
            PacketManager.getInstance().sendProto(10001, proInfo);
            LoadingMCManager.Instance.StartLoading(ShopCommand.LOADING_NAME);
        }
    }

    /// <summary>
    /// Qualities 0 and 1 share a frame; values outside 0 to 5 return an empty sprite name.
    /// </summary>
    private string getIconBorder(int _quality)
    {
        string BorderStr = "";
        switch(_quality)
        {
            case 0:
                BorderStr = "img_36";
                break;
            case 1:
                BorderStr = "img_36";
                break;
            case 2:
                BorderStr = "img_37";
                break;
            case 3:
                BorderStr = "img_38";
                break;
            case 4:
                BorderStr = "img_39";
                break;
            case 5:
                BorderStr = "img_40";
                break;
        }
        return BorderStr;
    }
}
