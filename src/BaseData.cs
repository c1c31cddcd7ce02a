/*
 * Base for configuration table rows. initData stores a row as a map from column name to string,
 * and subclasses copy columns into typed fields with the Read helpers. A missing column is logged
 * and yields a default, while empty strings and parse errors are handled differently by each
 * helper.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/**
 * 游戏表格原型
 */
public class BaseData
{
    /// <summary>
    /// 用于读取表格的键
    /// </summary>
    private Dictionary<string, string> item;

    /// <summary>
    /// Must run before any Read call, because those calls index this map.
    /// </summary>
    public virtual void initData(Dictionary<string, string> item)
    {
        this.item = item;
    }

    /**
     * 读取
     */
    protected int ReadInt(string name)
    {
        if (!this.item.ContainsKey(name))
        {
            Debug.LogError(name + "attribute not found");
            return 0;
        }
        // An empty cell and an unparsable value both give 0, so a bad value cannot be told apart
        // from zero.
        try
        {
            return this.item[name] != string.Empty ? int.Parse(this.item[name]) : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    protected byte ReadByte(string name)
    {
        if (!this.item.ContainsKey(name))
        {
            Debug.LogError(name + "attribute not found");
            return 0;
        }
        // Empty gives 0, but a value outside 0 to 255 or non-numeric text still throws.
        return (this.item[name] != string.Empty ? byte.Parse(this.item[name]) : (byte) 0);
    }

    protected short ReadShort(string name)
    {
        if (!this.item.ContainsKey(name))
        {
            Debug.LogError(name + "attribute not found");
            return 0;
        }
        // Unlike ReadInt, an empty cell is not treated as 0 here, and it throws a FormatException.
        return short.Parse(this.item[name]);
    }

    protected long ReadLong(string name)
    {
        if (!this.item.ContainsKey(name))
        {
            Debug.LogError(name + "attribute not found");
            return 0L;
        }
        return long.Parse(this.item[name]);
    }

    protected bool ReadBool(string name)
    {
        if (!this.item.ContainsKey(name))
        {
            Debug.LogError(name + "attribute not found");
            return false;
        }
        // Only the exact text "1" counts as true; "true" and "0" both give false.
        return (this.item[name] == "1") ? true : false;
    }

    protected string ReadString(string name)
    {
        if (!this.item.ContainsKey(name))
        {
            Debug.LogError(name + "attribute not found");
            return string.Empty;
        }
        return this.item[name];
    }

    protected float ReadFloat(string name)
    {
        if (!this.item.ContainsKey(name))
        {
            Debug.LogError(name + "attribute not found");
            return 0f;
        }
        return float.Parse(this.item[name].ToString(), System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Defaults to 0; subclasses return the column that keys their row.
    /// </summary>
    public virtual int getId()
    {
        return 0;
    }
}
