/*
 * Displays one slot for either a bag item or a gem socket: a quality border, an icon, a name and,
 * for a socketed gem, one attribute line. Data comes in through InitItem, and Awake looks up the
 * visual parts. The IsUpdate flag makes the second of the two to run call UpdateItem, so the slot
 * is drawn only once both data and references exist. Clicks are re-broadcast as MOUSE_CLICK events
 * that carry this component as TARGET.
 */
using UnityEngine;
using System.Collections.Generic;
using Item;
using Equip;

public class BaseItem : BaseUIContent
{

    public const string MOUSE_CLICK = "BaseItem.MOUSE_CLICK";



    private UISprite icon;
    protected GameObject equidps_kuang;
   
    private UILabel noticeLabel;

    private UILabel attributeLabel;
    private Dictionary<int, Transform> qualityBorders;

    private ItemInfo itemInfo;
    private GemInfo gemInfo;  //为空时使用itemInfo来初始化图标


    private bool IsUpdate = false;

    /// <summary>
    /// The first of this call and Awake only sets the flag; a call after that redraws at once.
    /// </summary>
    public void InitItem(ItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;

        if (!IsUpdate)
        {
            IsUpdate = true;
        }
        else
        {
            UpdateItem();
        }
    }

    /// <summary>
    /// The item info is looked up from the gem's item id. UpdateLock then takes the gem branch
    /// because gemInfo is set, whatever that lookup returned.
    /// </summary>
    public void InitItem(GemInfo gemInfo)
    {
        this.gemInfo = gemInfo;
        InitItem(ModelManager.Instance.GetModel<ItemModel>().getItemInfo(gemInfo.gemItemId));
    }

    public void UpdateItem()
    {
        UpdateLock();
    }

    /// <summary>
    /// Four cases: no gem means a plain item, a positive gem item id a filled socket, a negative id
    /// a locked socket with the punch prompt, and zero an unlocked empty socket with icon and
    /// border hidden.
    /// </summary>
    private void UpdateLock()
    {
        itemData item;
        if (gemInfo == null)
        {
            item = dataManager.GetData<itemData>(itemInfo.itemId);
            transform.Find("equip_pic/lock").gameObject.SetActive(false);
            icon.gameObject.SetActive(true);
            equidps_kuang.SetActive(true);
            attributeLabel.gameObject.SetActive(false);

            noticeLabel.text = item.name;
            UpdateQualityBorder(item.quality);
            icon.spriteName = GetIconId(item.icon);

            return;
        }


        if (gemInfo.gemItemId > 0)
        {
             item = dataManager.GetData<itemData>(gemInfo.gemItemId);
             transform.Find("equip_pic/lock").gameObject.SetActive(false);
             noticeLabel.gameObject.SetActive(true);
             attributeLabel.gameObject.SetActive(true);
             icon.gameObject.SetActive(true);
             equidps_kuang.SetActive(true);
            

             noticeLabel.text = item.name;
             UpdateQualityBorder(item.quality);
             icon.spriteName = GetIconId(item.icon);

            // Only the first positive stat in the order strength, agility, intellect, stamina is
            // shown; strength 0 and agility 15 give the attr2 text, a colon and 15. With all four
            // at zero, the label keeps its previous text.
            if (item.strenght > 0)
            {
                attributeLabel.text = dataManager.getVar("attr" + 1) + ":" + item.strenght;
            }
            else if (item.agility > 0)
            {
                attributeLabel.text = dataManager.getVar("attr" + 2) + ":" + item.agility;
            }
            else if (item.intellect > 0)
            {
                attributeLabel.text = dataManager.getVar("attr" + 3) + ":" + item.intellect;
            }
            else if (item.stamina > 0)
            {
                attributeLabel.text = dataManager.getVar("attr" + 4) + ":" + item.stamina;
            }
            
        }
        else if (gemInfo.gemItemId < 0)
        {
            transform.Find("equip_pic/lock").gameObject.SetActive(true);
            transform.Find("equip_pic/unlock").gameObject.SetActive(false);
            noticeLabel.gameObject.SetActive(true);
            attributeLabel.gameObject.SetActive(false);
            icon.gameObject.SetActive(false);
            equidps_kuang.SetActive(false);

            noticeLabel.text = DataManager.Instance.parseLanSymbol("@ClickToPunch");
            
        }
        else
        {
            transform.Find("equip_pic/lock").gameObject.SetActive(false);
            transform.Find("equip_pic/unlock").gameObject.SetActive(true);
            noticeLabel.gameObject.SetActive(false);
            attributeLabel.gameObject.SetActive(false);
            icon.gameObject.SetActive(false);
            equidps_kuang.SetActive(false);
        }
    }

    public void OnMouseClick()
    {
        KEventArgs args = new KEventArgs();
        args.Set("TARGET", this);

        Dispach(MOUSE_CLICK, args);
    }

    /// <summary>
    /// Exactly one border stays on for a quality from 1 to 5; any other value hides all five.
    /// </summary>
    private void UpdateQualityBorder(int quality)
    {
        foreach (KeyValuePair<int, Transform> bor in qualityBorders)
        {
            if (bor.Key == quality)
            {
                bor.Value.gameObject.SetActive(true);
            }
            else
            {
                bor.Value.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The '/' comes from the string "/]". The path is split on '/', the second segment is kept and
    /// cut at its first dot, so "icons/sword.png" gives "sword". A path without '/' throws.
    /// </summary>
    private string GetIconId(string path)
    {
        return path.Split("/]"[0])[1].Split('.')[0];
    }

    public GemInfo GetGemInfo()
    {
        return gemInfo;
    }
    public ItemInfo GetItemInfo()
    {
        return itemInfo;
    }

    /// <summary>
    /// Maps qualities 1 to 5 to their border objects and caches the icon and labels that UpdateLock
    /// needs.
    /// </summary>
    private void Awake()
    {
        qualityBorders = new Dictionary<int, Transform>();
        qualityBorders.Add(1, this.transform.Find("equidps_kuang/gray"));
        qualityBorders.Add(2, this.transform.Find("equidps_kuang/green"));
        qualityBorders.Add(3, this.transform.Find("equidps_kuang/blue"));
        qualityBorders.Add(4, this.transform.Find("equidps_kuang/purple"));
        qualityBorders.Add(5, this.transform.Find("equidps_kuang/orenge"));

        icon = this.transform.Find("equip_pic/Icon").GetComponent<UISprite>();

        noticeLabel = this.transform.Find("Label").GetComponent<UILabel>();
        attributeLabel = this.transform.Find("AttributeLabel").GetComponent<UILabel>();
        equidps_kuang = this.transform.Find("equidps_kuang").gameObject;

        if (!IsUpdate)
        {
            IsUpdate = true;
        }
        else
        {
            UpdateItem();
        }

        
    }
	// Update is called once per frame
	void Update () {
        
	}

    public void hideCountLabel()
    {

    }
}
