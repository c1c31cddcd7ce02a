/*
 * One exchange row. It shows a reward's count, name, icon and credit price, and disables the
 * exchange button when credits fall short. It sends an exchange request by row index and shows a
 * tooltip when the icon is clicked.
 */
using UnityEngine;
using Activity;

public class CreditsShopItem : BaseUIContent
{

    public UILabel credits;
    public UISprite icon;
    public UILabel count;
    public UILabel itemName;
    int index;//兑换物品对应的索引位置
    public UISprite exchangeBtn;
    GameItem itemInfo;

    public CreditsShopItem()
    {
    }

    public void SetInfo(GameItem _ItemInfo, int _Index,int _CurrentCredits)
    {
        index = _Index;
        itemInfo = _ItemInfo;
        count.text = _ItemInfo.itemCount.ToString();
        itemName.text = GameItem.getItemName(_ItemInfo.itemType, _ItemInfo.itemId);
        icon.spriteName = GameItem.getItemIcon(_ItemInfo.itemType, _ItemInfo.itemId);
        // itemStatus holds the credit price, which is both displayed here and compared below.
        credits.text = _ItemInfo.itemStatus.ToString();

        // Example: with 80 credits against a price of 100, the button sprite changes and its
        // collider is disabled.
        if (_CurrentCredits < _ItemInfo.itemStatus)
        {
            exchangeBtn.spriteName = "btn_112_01";
            exchangeBtn.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }

    //兑换按钮
    public void On_Exchange_Click()
    {
        CrazyTurnExchange info = new CrazyTurnExchange();
        // The server receives the row's index in the reward list, not the item id.
        info.itemId = index;
        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_CRAZY_TURN_EXCHANGE, info);
    }

    public void onIconClick()
    {
        string str = string.Empty;
        // Integer division, so only types from 30000 to 39999 get a name and description from
        // itemData; all other types get a fixed no-details text.
        if (itemInfo.itemType / 10000 == 3)
        {
            itemData itemData = DataManager.Instance.GetData<itemData>(itemInfo.itemId);
            str = itemData.name + "\n[ffffff]" + itemData.desc;
        }
        else
        {
            str = "无物品详情";
        }

        ToolTip tip = ToolTipManager.GetInstance().AddToolTip(this.gameObject, itemInfo.itemId.ToString(), str);

        // The tooltip is placed at a fixed offset from this row.
        tip.transform.localPosition = new Vector3(-15f, 25f, 0f);
    }
}
