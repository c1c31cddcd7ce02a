/*
 * Displays one inventory slot: an icon, a border chosen by item quality, and optional count and
 * name labels. InitItem and Awake share the IsUpdate flag. Whichever runs first only sets the
 * flag, and whichever runs second calls UpdateItem, so the slot is drawn once both the item and
 * the widgets are ready, in either order. UpdateItem looks up static item data by id and shows or
 * hides widgets; a null item shows an empty gray slot. Clicking a filled slot opens the ToolUse
 * popup with the item.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using UnityEngine;

/// <summary>
/// 背包物品显示控件
/// </summary>
public class BagItem : BaseUIContent
{
    /// <summary>
    /// 品质对应物品框图标
    /// </summary>
    private Dictionary<int, Transform> qualityBorders;
    /// <summary>
    /// 物品图标控件
    /// </summary>
    private UISprite icon;
    /// <summary>
    /// 数量文本控件
    /// </summary>
    private UILabel NumLabel;

    private UILabel NameLabel;
    /// <summary>
    /// 物品信息
    /// </summary>
    private Item.ItemInfo itemInfo;

    /// <summary>
    /// Handshake flag between InitItem and Awake: it is false until the first of them runs. Once it
    /// is true, every later call to either method redraws the slot.
    /// </summary>
    private bool IsUpdate = false;
    private GameObject equips_kuang;

    /// <summary>
    /// 初始化物品信息
    /// </summary>
    /// <param name="itemInfo"></param>
    public void InitItem(Item.ItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;
        if (!IsUpdate)
        {
            //Awake在该方法下一帧执行，如果IsUpdate=false即是第一创建   
            IsUpdate = true;
        }
        else
        {
            // Also reached when InitItem is called again to reassign the item, so the slot redraws
            // at once.
            UpdateItem();
        }
    }
    /// <summary>
    /// 更新物品信息
    /// </summary>
    public void UpdateItem()
    {
        if (itemInfo != null)
        {
            itemData itemdata = DataManager.Instance.GetData<itemData>(itemInfo.itemId);
            // The item id must exist in the item table, because itemdata is dereferenced here
            // without a null check.
            UpdateQualityBorder(itemdata.quality);
            GameUtil.UpdateActive2Object(icon.gameObject, true);
            icon.spriteName = GetIconId(itemdata.icon);
            if (NumLabel != null)
            {
                GameUtil.UpdateActive2Object(NumLabel.gameObject, true);
                NumLabel.text = itemInfo.count + string.Empty;//显示物品数量
            }
            if (NameLabel != null)
            {
                GameUtil.UpdateActive2Object(NameLabel.gameObject, true);
                NameLabel.text = itemdata.name;//显示物品名称
            }
        }
        else
        {
            if (NumLabel != null)
            {
                GameUtil.UpdateActive2Object(NumLabel.gameObject, false);
            }
            if (NameLabel != null)
            {
                GameUtil.UpdateActive2Object(NameLabel.gameObject, false);
            }
            GameUtil.UpdateActive2Object(icon.gameObject, false);
            // Quality 1 is the gray border, which serves as the frame of an empty slot.
            UpdateQualityBorder(1);
        }
    }

    /// <summary>
    /// 鼠标点击事件
    /// </summary>
    public void OnMouseClick()
    {
        if (itemInfo == null)
        {
            return;
        }
        itemData item = DataManager.Instance.GetData<itemData>(itemInfo.itemId);
        if (item == null)
        {
            return;
        }
        Params param = new Params();
        param.Set("itemInfo", itemInfo);
        GameObject ObjUI = null;
        // Reuses the existing ToolUse popup when there is one. Otherwise it gets the popup object
        // from AssetManager by its path in POP_Path.
        if (ToolUse.Instance != null)
        {
            ObjUI = ToolUse.Instance.gameObject;
        }
        else
        {
            ObjUI = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ToolUse], false);
        }
        UIManager.Instance.PopUI(ObjUI, param);
    }
    /// <summary>
    /// 更新物品框图标
    /// </summary>
    /// <param name="quality"></param>
    private void UpdateQualityBorder(int quality)
    {
        if (qualityBorders == null)
        {
            // Builds the widget lookups on demand if this runs before Unity has called Awake. That
            // Awake call also goes through the IsUpdate handshake.
            Awake();
        }
        // For qualities 1 to 5, exactly one border ends up active; any other value leaves all five
        // inactive.
        foreach (KeyValuePair<int, Transform> kv in qualityBorders)
        {
            if (kv.Key == quality)
            {
                (kv.Value.gameObject as GameObject).SetActive(true);
            }
            else
            {
                (kv.Value.gameObject as GameObject).SetActive(false);
            }
        }
    }
    /// <summary>
    /// 获取图标资源路径
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string GetIconId(string path)
    {
        // Keeps the file name of the second path segment, without its extension. For example,
        // "icons/sword.png" gives "sword" and "a/b/c.png" gives "b". A path without '/' falls back
        // to "2304".
        string[] pathArr = path.Split(new char[] { '/' });
        if (pathArr.Length > 1)
        {
            string[] texturePathArr = pathArr[1].Split(new char[] { '.' });
            if (texturePathArr.Length > 0)
            {
                return texturePathArr[0];
            }
        }
        return "2304";
    }

    private void Awake()
    {
        qualityBorders = new Dictionary<int, Transform>();
        // The keys are the quality values that UpdateQualityBorder matches against. The child
        // paths must match the prefab hierarchy exactly, or Find returns null.
        qualityBorders.Add(1, transform.Find("equidps_kuang/gray"));
        qualityBorders.Add(2, transform.Find("equidps_kuang/green"));
        qualityBorders.Add(3, transform.Find("equidps_kuang/blue"));
        qualityBorders.Add(4, transform.Find("equidps_kuang/purple"));
        qualityBorders.Add(5, transform.Find("equidps_kuang/orenge"));

        

        icon = transform.Find("equip_pic/Icon").GetComponent<UISprite>();
        // The count and name labels are optional in the prefab, so they stay null when the child
        // is absent.
        if (transform.Find("NumLabel") != null)
        {
            NumLabel = transform.Find("NumLabel").GetComponent<UILabel>();
        }
        if (transform.Find("NameLabel") != null)
        {
            NameLabel = transform.Find("NameLabel").GetComponent<UILabel>();
        }
        
        if (!IsUpdate)
        {
            //Awake在该方法下一帧执行，如果IsUpdate=false即是第一创建   
            IsUpdate = true;
        }
        else
        {
            UpdateItem();
        }
    }

    private void Update()
    {
    }
    /// <summary>
    /// 隐藏数量标签
    /// </summary>
    public void hideCountLabel()
    {
        // Requires a prefab that has a NumLabel child; unlike UpdateItem, this method does not
        // check for null.
        NumLabel.gameObject.SetActive(false);
    }

    public Item.ItemInfo GetItemInfo()
    {
        return itemInfo;
    }
}
