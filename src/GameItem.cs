/*
 * Converts underscore-and-comma encoded item strings from data tables into GameItem objects and
 * resolves each item's display name, icon and quality. The ten-thousands digit of itemType picks
 * the data source: 1 uses playerAttr variables or UserPropertyData, 3 uses itemData and 4 uses
 * equipData, while any other value yields an empty string or 0. getItemInfoStr ties these together
 * by parsing a list and joining its names and counts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏用品基类。
/// </summary>
public class GameItem
{
    /// <summary>
    /// 用品种类。Const.item_type。
    /// </summary>
    public int itemType;

    /// <summary>
    /// 用品编号。
    /// </summary>
    public int itemId;

    /// <summary>
    /// 用品数量。
    /// </summary>
    public int itemCount;

    /// <summary>
    /// Set only by four-part entries in valueListOf; stays 0 for three-part entries and for items
    /// made by valueOf.
    /// </summary>
    public int itemStatus;

    /// <summary>
    /// 将表格中的数据，转化成对象。
    /// </summary>
    public static GameItem valueOf(string value)
    {
        // A string that does not split into exactly three parts gives an item with every field 0,
        // never null; "3_1001_5" gives type 3, id 1001, count 5. int.Parse throws on a non-numeric
        // part.
        GameItem item = new GameItem();
        string[] temp = value.Split('_');

        if (temp.Length == 3)
        {
            item.itemType = int.Parse(temp[0]);
            item.itemId = int.Parse(temp[1]);
            item.itemCount = int.Parse(temp[2]);
        }

        return item;
    }

    /// <summary>
    /// 将表格中的数据，转化成多个对象。
    /// </summary>
    public static List<GameItem> valueListOf(string value)
    {
        List<GameItem> list = new List<GameItem>();
        // Entries are split on ',' and each must be type_id_count or type_id_count_status; entries
        // with any other part count are dropped, so an empty string yields an empty list. Example:
        // "30001_1001_5,40002_2001_1_2" yields two items, the second with itemStatus 2.
        string[] tempList = value.Split(',');
        foreach (string each in tempList)
        {
            GameItem item = new GameItem();
            string[] temp = each.Split('_');

            if (temp.Length == 3)
            {
                item.itemType = int.Parse(temp[0]);
                item.itemId = int.Parse(temp[1]);
                item.itemCount = int.Parse(temp[2]);
                list.Add(item);
            }
            else if (temp.Length == 4)
            {
                item.itemType = int.Parse(temp[0]);
                item.itemId = int.Parse(temp[1]);
                item.itemCount = int.Parse(temp[2]);
                item.itemStatus = int.Parse(temp[3]);
                list.Add(item);
            }
        }

        return list;
    }

    public static string getItemName(int type, int itemId)
    {
        // Integer division takes the category from the ten-thousands place, e.g. 30005 / 10000 =
        // 3; names for categories 3 and 4 come back wrapped in a quality color tag.
        if (type / 10000 == 1)
            return DataManager.Instance.getVar("playerAttr" + itemId);

        if (type / 10000 == 4)
        {
            equipData ed = DataManager.Instance.GetData<equipData>(itemId);
            return LabelFormatUtil.GetTextColorByQuality(ed.name, (Const.equipQuality)ed.quality);
        }

        if (type / 10000 == 3)
        {
            itemData id = DataManager.Instance.GetData<itemData>(itemId);
            return LabelFormatUtil.GetTextColorByQuality(id.name, (Const.equipQuality)id.quality);
        }

        return string.Empty;
    }

    public static string getItemIcon(int type, int itemId)
    {
        if (type / 10000 == 1)
        {
            UserPropertyData upd = DataManager.Instance.GetData<UserPropertyData>(itemId);
            // "/]".ToCharArray()[0] is '/', so the icon path is split on '/', the segment after
            // the first '/' is kept and its extension is cut at '.': "icons/sword.png" gives
            // "sword". The path must contain a '/'.
            return upd.icon.Split("/]".ToCharArray()[0])[1].Split(".".ToCharArray())[0];
        }

        if (type / 10000 == 4)
        {
            equipData ed = DataManager.Instance.GetData<equipData>(itemId);
            return ed.icon.Split("/]".ToCharArray()[0])[1].Split(".".ToCharArray())[0];
        }

        if (type / 10000 == 3)
        {
            itemData id = DataManager.Instance.GetData<itemData>(itemId);
            return id.icon.Split("/]".ToCharArray()[0])[1].Split(".".ToCharArray())[0];
        }

        return string.Empty;
    }

    public static int getItemQuality(int type, int itemId)
    {
        if (type / 10000 == 1)
        {
            UserPropertyData upd = DataManager.Instance.GetData<UserPropertyData>(itemId);
            return upd.quality;
        }
        if (type / 10000 == 4)
        {
            equipData ed = DataManager.Instance.GetData<equipData>(itemId);

            return ed.quality;
        }
        if (type / 10000 == 3)
        {
            itemData id = DataManager.Instance.GetData<itemData>(itemId);
            // Logs the id when no itemData row is found for it.
            if(id == null)
                Debug.LogError("Not Have " + itemId);
            return id.quality;
        }
        return 0;
    }

    public static string getItemInfoStr(List<GameItem> items)
    {
        // Each item adds "name*count,"; the trailing comma is removed once str is longer than one
        // character, so an empty list returns "" and two items give "A*5,B*1".
        string str = string.Empty;
        foreach (GameItem item in items)
        {
            str += getItemName(item.itemType, item.itemId) + "*" + item.itemCount + ",";
        }
        if (str.Length > 1)
            str = str.Remove(str.Length - 1, 1);
        return str;
    }

    public static string getItemInfoStr(string info)
    {
        // Parses the comma list with valueListOf, then formats it like the list overload.
        List<GameItem> items = GameItem.valueListOf(info);
        return getItemInfoStr(items);
    }
}
