/*
 * One entry of a gem or item list. initdata fills it from an inventory record and links it to a
 * GemPalacePanel, so a click selects that gem there. initDragonTreasureData fills it from given
 * values without that link. onItemIconClick builds a tooltip by looking the id up as an item, then
 * as a user property, then as equipment. Destroy drops the panel link and removes the object.
 */
using UnityEngine;

public class GemPalaceSelectPanelItem : MonoBehaviour
{
    /// <summary>
    /// Set only by initdata; onItemIconClick shows a tooltip only while this is null.
    /// </summary>
    private GemPalacePanel mainS;
    public UISprite icon;             //图片

    public UILabel name;
    public UILabel num;

    public UIButton iconBtn;

    private int itemId;
    public UISprite iconBg;

    public void initdata(Item.ItemInfo info, GemPalacePanel main)
    {
        // Clicks go to OnSelectGemButtonClick, which passes this entry's id to the owning panel.
        UIEventListener.Get(iconBtn.gameObject).onClick = OnSelectGemButtonClick;
        mainS = main;
        this.itemId = info.itemId;
        itemData data = DataManager.Instance.GetData<itemData>(itemId);
        if (data != null)
        {
            icon.spriteName = data.icon.Split('/')[1].Split('.')[0];
            iconBtn.normalSprite = data.icon.Split('/')[1].Split('.')[0];
            name.text = data.name;
            num.text = string.Format("x{0}", info.count);
            // Background is img_ plus 35 + quality, capped at 40: quality 3 gives img_38 and
            // quality 7 gives img_40.
            iconBg.spriteName = string.Format("img_{0}", 35 + data.quality > 40 ? 40 : 35 + data.quality);
        }
    }
    private void OnSelectGemButtonClick(GameObject go)
    {
        mainS.OnUpgradeGemSelected(this.itemId);
    }

    public void initDragonTreasureData(int _itemId, string _icon,string _name, int _num,int _quality)
    {
        itemId = _itemId;
        name.text = _name;
        icon.spriteName = _icon;
        iconBtn.normalSprite = _icon;
        num.text = string.Format("x{0}", FormulaUtil.FormatNumber(_num));
        iconBg.spriteName = string.Format("img_{0}", 35 + _quality > 40 ? 40 : 35 + _quality);
    }

    public void onItemIconClick()
    {
        // Entries linked to a panel return here without a tooltip.
        if (null != mainS)
            return;

        string tipString = string.Empty;
        //道具
        itemData dataItem = DataManager.Instance.GetData<itemData>(this.itemId);
        if (dataItem != null)
        {
            tipString = GameUtil.getItemNameColor(dataItem.quality) + dataItem.name + "\n[ffffff]" + dataItem.desc;
        }
        else
        {
            UserPropertyData dataUserProperty = DataManager.Instance.GetData<UserPropertyData>(itemId);
            if (dataUserProperty != null)
            {
                tipString = GameUtil.getItemNameColor(dataUserProperty.quality) + dataUserProperty.name + "\n[ffffff]" + dataUserProperty.desc;
            }
            //装备
            else
            {
                equipData dataEquip = DataManager.Instance.GetData<equipData>(itemId);
                if (dataEquip != null)
                    tipString = GameUtil.getItemNameColor(dataEquip.quality) + dataEquip.name;
            }
        }
        ToolTip tip = ToolTipManager.GetInstance().AddToolTip(gameObject, itemId.ToString(), tipString);
        UIWidget rect = gameObject.GetComponent<UIWidget>();
        // The object's name must parse as an int. A remainder of 2 or 3 mod 4 puts the tooltip at
        // x -107, and 0 or 1 puts it at x 80; e.g. name 6 gives x -107.
        int index = int.Parse(gameObject.name);
        if(index % 4 >= 2)
        {
            tip.transform.localPosition = new Vector3(-107f, -20f, 0);
        }
        else
        {
            tip.transform.localPosition = new Vector3(80f, -20f, 0);
        }
        
    }

    public void Destroy()
    {
        // The panel link is cleared first; the one-argument call then resolves to Unity's
        // Object.Destroy on the entry's GameObject.
        mainS = null;
        Destroy(gameObject);
    }
}
