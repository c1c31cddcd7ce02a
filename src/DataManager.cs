/*
 * Loads and serves all static game configuration: per-type tables built from tab-separated files,
 * error-code messages, key-value variables, help texts and a language table. Load must run before
 * any lookup. It reads error codes, variables and help texts first, then every table under Data/,
 * then the language file. Each table row becomes a new BaseData subclass instance, filled by
 * initData and keyed by its getId. Lookups fall back to null or a fixed message when something is
 * missing.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class DataManager {

    private Dictionary<System.Type, Dictionary<int, BaseData>> datas;
    private Dictionary<int, string> errorCodeDict;
    private Dictionary<string, string> varDict;
    //语言包
    private Dictionary<string, string> languageDict;
    //帮助文本
    private Dictionary<Type, string> helpTexts;

    #region 常规功能方法
    public DataManager() { }

	private static DataManager instance = null;
    public static DataManager Instance {
        get {
            // Lazily creates the single instance with empty tables. The language table is created
            // only by Load, so parseLanSymbol needs Load to have run first.
            if (instance == null) {
                instance = new DataManager();
                instance.datas = new Dictionary<System.Type, Dictionary<int, BaseData>>();
                instance.errorCodeDict = new Dictionary<int, string>();
                instance.varDict = new Dictionary<string, string>();
                instance.helpTexts = new Dictionary<Type, string>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Returns null when the type was never loaded or the id is absent.
    /// </summary>
    public T GetData<T>(int id) where T : BaseData, new() {
        Dictionary<int, BaseData> data = GetAllData<T>();
        if (data != null && data.ContainsKey(id)) {
            return data[id] as T;
        }
        return null;
    }

    public Dictionary<int, BaseData> GetAllData<T>() where T : BaseData, new() {
        if (datas.ContainsKey(typeof(T))) {
            return datas[typeof(T)];
        }
        return null;
        
    }

    public void Load() {
        LoadErrorCodeConfig();
        LoadVarConfig();
        LoadHelpText();        
        parseDict2Data<mapData>("map");
        parseDict2Data<battleParameterData>("battleParameter");
        parseDict2Data<itemData>("item");
        parseDict2Data<equipData>("equip");
        parseDict2Data<FightLogConfigData>("FightLogConfig");
        parseDict2Data<roleData>("role");
        parseDict2Data<equipStrengthData>("equipStrength");
        parseDict2Data<equipStrengthRatioData>("equipStrengthRatio");
        parseDict2Data<FreeTypeFontData>("FreeTypeFont");
        parseDict2Data<roleLevelExpData>("roleLevelExp");
        parseDict2Data<godlyLevelExpData>("godlyLevelExp");
        parseDict2Data<skillData>("skill");
        parseDict2Data<UserPropertyData>("UserProperty");
        parseDict2Data<PlayerTitleData>("PlayerTitle");
        parseDict2Data<vipPrivilegeData>("vipPrivilege");
        parseDict2Data<MissionData>("mission");
        parseDict2Data<buffData>("buff");
        parseDict2Data<nameLibData>("nameLib");
        parseDict2Data<ActivityRewardData>("reward");
        parseDict2Data<VIPRewardData>("VipWelfare");
        parseDict2Data<ActivityMainItemData>("ActivityCfg");
        parseDict2Data<MailIdConfigData>("MailIdConfig");
        parseDict2Data<allianceData>("alliance");
        parseDict2Data<godlyAttrData>("godlyAttr");
        parseDict2Data<monsterData>("monster");
        parseDict2Data<godlyEquipData>("godlyEquip");
        parseDict2Data<starLevelExpData>("starLevelExp");
        parseDict2Data<ringData>("ring");
        parseDict2Data<EliteMapCfgData>("EliteMapCfg");
        parseDict2Data<ContributionMaterialData>("ContributionMaterials");
        parseDict2Data<ExpeditionRankRewardData>("ExpeditionRankReward");
        parseDict2Data<campWarWinStreakData>("campWarWinStreak");
        parseDict2Data<activityDayLoginData>("activityDayLogin");
        parseDict2Data<mercenarySkillOpenCfgData>("MercenarySkillOpenCfg");
        parseDict2Data<NameFieldCfgData>("NameFieldCfg");
        //宝石宫殿收费
        parseDict2Data<gemPalaceCostCfgData>("gemPalaceCostCfg");
        //累计消费
        parseDict2Data<accConsumeData>("accConsume");
        //技能升级经验
        parseDict2Data<skillLevelExpData>("skillLevelExp");
        //特殊技能参数
        parseDict2Data<specialSkillParamData>("SpecialSkillParam");

        InitLanguage();
    }

    //加载帮助文本
    private void LoadHelpText() {
        foreach (KeyValuePair<Type, string> type in GameGlobal.HelpTexts) {
            TextAsset binAsset = (TextAsset)Resources.Load(type.Value, typeof(TextAsset));
            // Dictionary.Add throws if a type is already present, so help texts can be loaded only
            // once per instance.
            helpTexts.Add(type.Key, binAsset.text);
        }
    }

    //加载语言包
    private void InitLanguage() {
        languageDict = new Dictionary<string, string>();
        TextAsset textAsset = (TextAsset)Resources.Load(GameGlobal.LANGUAGE_PATH, typeof(TextAsset));
        // The file must be a JSON object whose strings array holds objects with k and v entries.
        // Entries missing either one are skipped, and a repeated k keeps the last value.
        Hashtable table = MiniJSON.MiniJSON.jsonDecode(textAsset.text) as Hashtable;
        ArrayList chinese = table["strings"] as ArrayList;
        Hashtable temp;
        for (int i = 0; i < chinese.Count; i++) {
            temp = chinese[i] as Hashtable;
            if (temp.ContainsKey("k") && temp.ContainsKey("v"))
            {
                languageDict[temp["k"].ToString()] = temp["v"].ToString();
            }            
        }
    }

    public string parseLanSymbol(string key)
    {
        if (languageDict.ContainsKey(key))
        {
            return languageDict[key];
        }
        // A missing key returns a fixed parse-error message instead of null.
        return "数据解析出错";
    }

    private void parseDict2Data<T>(string name) where T : BaseData, new() {
        ArrayList mapList = AssetManager.GetCsvData(GameGlobal.DATA_PATH + name);
        Dictionary<int, BaseData> temp = new Dictionary<int, BaseData>();
        // GetCsvData returns null for a missing file, so every listed table file must exist.
        foreach (Dictionary<string, string> data in mapList) {
            BaseData itemReal = new T();
            itemReal.initData(data);
            // Add throws on a repeated id, so ids must be unique within a table. The finished
            // table replaces any earlier table of the same type.
            temp.Add(itemReal.getId(), itemReal);
        }
        datas[typeof(T)] = temp;
    }

    public string GetHelpTextByType(Type type) {
        if (helpTexts.ContainsKey(type)) {
            return helpTexts[type];
        }
        return null;
    }

    public void LoadErrorCodeConfig() {
		TextAsset binAsset = (TextAsset)Resources.Load("config/ErrorCode", typeof(TextAsset));
		if (binAsset == null) {
			Debug.LogError("error not found");
			return;
		}
		
		// Lines are split on line feeds and then into tab fields. The first field must parse as an
		// int code and the second is its message. Lines with fewer than two fields, such as blank
		// ones, are skipped, and a non-numeric code makes int.Parse throw.
		string[] lines = binAsset.text.Split("\n"[0]);
		foreach (string line in lines) {
			string[] param = line.Split('\t');
			if (param.Length < 2) {
				continue;
			}
			errorCodeDict[int.Parse(param[0])] = param[1];
		}
	}
	
	public void LoadVarConfig() {
		TextAsset binAsset = (TextAsset)Resources.Load("config/Varible", typeof(TextAsset));
		if (binAsset == null) {
			Debug.LogError("error not found");
			return;
		}
		
        string text = binAsset.text.Replace("\r\n", "\n").Replace("\r", "\n");
        // Lines end in a line feed, a carriage return or both, as in the table files. Trimmed
        // lines that start with # or contain no = are skipped.
        string[] lines = text.Split("\n"[0]);
        foreach (string line in lines) {
			string configStr = line.Trim();
			if (configStr.StartsWith("#")) {
				continue;
			}
			if (configStr.IndexOf("=") < 0) {
				continue;
			}
			// Only the text before the first = and the text between the first and second = are
			// kept. So " speed = 5 " stores speed as 5, and a=b=c stores a as b.
			string[] keyVal = configStr.Split('=');
			if (keyVal.Length < 2) {
				NGUIDebug.Log(11111);
			}
			varDict[keyVal[0].Trim()] = keyVal[1].Trim();
		}
	}
	
	public void Destroy() {
		// Clearing the singleton makes the next Instance call build a fresh, empty manager that
		// needs Load again.
		instance = null;
	}
	
	public String getErrorCode(int errorCode) {
		if (!errorCodeDict.ContainsKey(errorCode)) {
			// An unknown code returns a fixed unknown-error message.
			return "未知错误码";
		}
		return errorCodeDict[errorCode];
	}
	
	public String getVar(String key) {
		if (!varDict.ContainsKey(key)) {
			// An unknown key returns a fixed unknown-variable message.
			return "未知变量";
		}
		return varDict[key];
	}
	
	public void LoadDataByPath(string path) {
		
	}
    #endregion


}
