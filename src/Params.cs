/*
 * Holds string-keyed message parameters in a dictionary and can render them as key=value pairs
 * joined by '&'. The constants are the shared key names callers use with Set, Get and ExistKey.
 */
using System.Collections.Generic;

public class Params
{
    //用于与后台交互的VO
    public const string PROTO_VO = "PROTO_VO";
    //用于判断消息是否进入队列缓存中
    public const string TYPE = "TYPE";
    //回调方法
    public const string CALLBACK = "CALLBACK";
    public const string ID = "ID";
    public const string TARGET = "TARGET";
    public const string SOURCE = "";
    public const string ROLE_INFO = "ROLEINFO";
    public const string TARGET_EQUIPS = "TARGET_EQUIPS";
    //select page to show text
    public const string SELECTNUM = "SELECTNUM";
    public const string SELECTLIST = "SELECTLIST";
    public const string SELECTEQUIP = "SELECTEQUIP";

    public const string SHOW_CHAT_VIEW = "ShowChatView";

    public Dictionary<string, object> data;

    //注意要设定完数据再截取UrlParams()使用
    public void Set(string key, object value)
    {
        // Overwrites any value already stored under key.
        data[key] = value;
    }

    public object Get(string key)
    {
        // A missing key returns null, the same result as a key stored with a null value; use
        // ExistKey to tell them apart.
        if(!data.ContainsKey(key))
        {
            return null;
        }
        return data[key];
    }

    public bool ExistKey(string key)
    {
        return data.ContainsKey(key);
    }

    public Params()
    {
        data = new Dictionary<string, object>();
    }

    /// <summary>
    /// Values are written with their default string form and are not URL-encoded; pairs follow
    /// dictionary enumeration order.
    /// </summary>
    public string UrlParams()
    {
        if (data.Count == 0)
        {
            return string.Empty;
        }

        string str = string.Empty;

        foreach(KeyValuePair<string, object> kv in data)
        {
            str += kv.Key + "=" + kv.Value + "&";
        }

        // Drops the trailing '&': {ID:5, TYPE:1} gives "ID=5&TYPE=1". An empty dictionary returned
        // "" earlier, so this never cuts an empty string.
        str = str.Substring(0, str.Length - 1);

        return str;
    }
}
