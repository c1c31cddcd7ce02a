/*
 * Shows one gem item in a list: a quality border, an icon, a count and a name drawn from itemData.
 * The first of Awake or InitItem only sets a flag, and the second draws, so the item draws
 * whichever order they run in. A click dispatches SELECT_ITEM with the item when its data exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GemItem : BaseUIContent
{

    /// <summary>
    /// Event name dispatched by OnMouseClick, with the clicked item under TARGET.
    /// </summary>
    public const string SELECT_ITEM = "GemItem.SELECT_ITEM";

    private UISprite icon;
    private Dictionary<int, Transform> qualityBorders;

    private UILabel NumLabel;
    private UILabel NameLabel;

    private Item.ItemInfo itemInfo;
    /// <summary>
    /// Set by whichever of Awake or InitItem runs first. Once it is set, each InitItem call redraws
    /// immediately.
    /// </summary>
    private bool IsUpdate = false;


    public void InitItem(Item.ItemInfo itemInfo)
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


    public void UpdateItem()
    {
        itemData itemData = DataManager.Instance.GetData<itemData>(itemInfo.itemId);
        UpdateQualityBorder(itemData.quality);
        icon.spriteName = GetIconId(itemData.icon);
        NumLabel.text = itemInfo.count + string.Empty;
        NameLabel.text = itemData.name;
    }
    
    /// <summary>
    /// Clicks are ignored until InitItem has supplied an item and DataManager has data for its id.
    /// </summary>
    public void OnMouseClick()
    {
        if (itemInfo == null)
        {
            return;
        }
        itemData itemData = DataManager.Instance.GetData<itemData>(itemInfo.itemId);
        if (itemData == null)
        {
            return;
        }

        KEventArgs args = new KEventArgs();
        args.Set("TARGET", itemInfo);
        Dispach(SELECT_ITEM, args);
    }

    /// <summary>
    /// Only the border whose key equals quality is active. A quality outside 1 to 5 hides every
    /// border.
    /// </summary>
    private void UpdateQualityBorder(int quality)
    {
        foreach (KeyValuePair<int, Transform> pair in qualityBorders)
        {
            if (pair.Key == quality)
            {
                pair.Value.gameObject.SetActive(true);
            }
            else
            {
                pair.Value.gameObject.SetActive(false);
            }
        }
    }

    private string GetIconId(string path)
    {
        // Takes the second slash segment without its extension. For example, "icons/gem.png" gives
        // "gem", and "a/b/c.png" gives "b".
        return path.Split('/')[1].Split('.')[0];
    }

    void Awake()
    {
        // Border keys 1 to 5 are the quality values matched by UpdateQualityBorder.
        qualityBorders = new Dictionary<int, Transform>();
        qualityBorders.Add(1, transform.Find("equidps_kuang/gray"));
        qualityBorders.Add(2, transform.Find("equidps_kuang/green"));
        qualityBorders.Add(3, transform.Find("equidps_kuang/blue"));
        qualityBorders.Add(4, transform.Find("equidps_kuang/purple"));
        qualityBorders.Add(5, transform.Find("equidps_kuang/orenge"));
        icon = transform.Find("equip_pic/Icon").GetComponent<UISprite>();
        NumLabel = transform.Find("NumLabel").GetComponent<UILabel>();
        NameLabel = transform.Find("NameLabel").GetComponent<UILabel>();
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
    void Update()
    {

    }


    public void hideCountLabel()
    {
        NumLabel.gameObject.SetActive(false);
    }

    


}
