/*
 * Holds shared constants, including Resources-relative paths for the data tables and the language
 * file.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameGlobal {
    public const Boolean IsSDK = false;
	public const string DATA_PATH = "Data/";
    public const string LANGUAGE_PATH = "config/chinese";
    //强化石物品Id
    public const int StrengthItemId = 60001;
    //选择服务器数据保存
    public const string ServerNameKey = "ServerNameKey";
    public const string ServerIPKey = "ServerIPKey";
    public const string ServerPortKey = "ServerPortKey";
    public const string ServerId = "ServerId";

    /// <summary>
    /// Maps a page type to a Resources path; DataManager.LoadHelpText reads each entry once into
    /// its help-text table.
    /// </summary>
    public static Dictionary<System.Type, string> HelpTexts = new Dictionary<System.Type, string>(){
        {typeof(MainPage), "Help/Help"}
    };
}
