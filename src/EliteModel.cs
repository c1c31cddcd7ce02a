/*
 * Builds, from the monster table, a per-profession index of elite bosses grouped by layer and map.
 * From the player's map records it then works out which layers are visible and which maps in them
 * are passed, open or locked. InitModel builds the index once, and SetMapInfos merges new records
 * and rebuilds userEliteBossList, which GetUserEliteBossList returns. Monster ids and record map
 * ids are read by the same digit positions: profession digit, three layer digits, two map digits,
 * then an order digit. The flags are set on the same EliteBossVO objects held in the profession
 * index, so each rebuild overwrites them in place.
 */
using System.Collections.Generic;

public class EliteModel : BaseModel {

    /// <summary>
    /// Each profession index maps layer, then the map number taken from the monster id, to the VO
    /// that collects that map's bosses.
    /// </summary>
    private Dictionary<int, Dictionary<int, EliteBossVO>> prof1EliteBossList;
    private Dictionary<int, Dictionary<int, EliteBossVO>> prof2EliteBossList;
    private Dictionary<int, Dictionary<int, EliteBossVO>> prof3EliteBossList;
    /// <summary>
    /// Maps profession 1, 2 and 3 to the three indexes above, so SetMapInfos can pick one by
    /// profession number.
    /// </summary>
    private Dictionary<int, Dictionary<int, Dictionary<int, EliteBossVO>>> eliteBossListDict;

    private Dictionary<int, Player.EliteMapInfo> mapInfos;
    /// <summary>
    /// The layers and maps shown to the player, rebuilt on each SetMapInfos call; it stays null
    /// until the first call.
    /// </summary>
    private Dictionary<int, Dictionary<int, EliteBossVO>> userEliteBossList;

    public Dictionary<int, Dictionary<int, EliteBossVO>> Prof1EliteBossList { get { return prof1EliteBossList; } }
    public Dictionary<int, Dictionary<int, EliteBossVO>> Prof2EliteBossList { get { return prof2EliteBossList; } }
    public Dictionary<int, Dictionary<int, EliteBossVO>> Prof3EliteBossList { get { return prof3EliteBossList; } }


    public override void InitModel(KEventDispatcher<string> kDispatcher)
    {
        base.InitModel(kDispatcher);
        // The boss index is built here once from the monster table, and the map records start
        // empty.
        this.mapInfos = new Dictionary<int, Player.EliteMapInfo>();
        this.GenEliteBossList();
    }

    /// <summary>
    /// 获取地下城BOSS列表
    /// </summary>
    public Dictionary<int, Dictionary<int, EliteBossVO>> GetUserEliteBossList()
    {
        return this.userEliteBossList;
    }

    //新增副本记录
    public void addMapInfo(List<Player.EliteMapInfo> infos)
    {
        foreach (var mapInfo in infos)
        {
            // Records are keyed by level only, so a later record for the same level replaces the
            // stored one, whatever its profession.
            if (this.mapInfos.ContainsKey(mapInfo.level))
            {
                this.mapInfos[mapInfo.level] = mapInfo;
            }
            else
            {
                this.mapInfos.Add(mapInfo.level, mapInfo);
            }                
        }
    }
    /// <summary>
    /// 设置副本记录
    /// </summary>
    public void SetMapInfos(List<Player.EliteMapInfo> infos, int playerLevel, int prof)
    {
        // Merges the new records first, then clears and reuses the existing dictionary when there
        // is one, so references obtained from GetUserEliteBossList see the rebuilt contents.
        this.addMapInfo(infos);
        if (this.userEliteBossList == null)
            this.userEliteBossList = new Dictionary<int, Dictionary<int, EliteBossVO>>();
        else
            this.userEliteBossList.Clear();

        // prof must be 1, 2 or 3; any other key throws.
        Dictionary<int, Dictionary<int, EliteBossVO>> eliteBossList = this.eliteBossListDict[prof];
        // maxLayer starts at 25, so it tracks the highest shown layer but never drops below 25.
        int maxLayer = 25;

        foreach (var elItem in eliteBossList)
        {
            int curLayer = elItem.Key;
            int curMapId = GetCurrentMapId(prof, curLayer);
            // A layer is shown only when the player has a record for it in this profession and the
            // layer does not exceed playerLevel.
            if (0 < curMapId && curLayer <= playerLevel)
            {
                if (maxLayer < curLayer)
                {
                    maxLayer = curLayer;
                }

                if (!this.userEliteBossList.ContainsKey(curLayer))
                {
                    this.userEliteBossList.Add(curLayer, new Dictionary<int, EliteBossVO>());
                }
                
                foreach (var eliteBossItem in elItem.Value)
                {
                    //判断下一章是否解锁
                    if (eliteBossItem.Value.order > curMapId + 1)
                    {
                        // Flags compare each map's order with the recorded map number. With
                        // curMapId 3, orders up to 3 are passed, order 4 is open but not passed,
                        // and order 5 or more is locked.
                        eliteBossItem.Value.locked = true;
                    }
                    else
                    {
                        if (eliteBossItem.Value.order == curMapId + 1)
                        {
                            eliteBossItem.Value.passed = false;
                        }
                        else
                        {
                            eliteBossItem.Value.passed = true;
                        }
                        eliteBossItem.Value.locked = false;
                        
                    }

                    if (!this.userEliteBossList[curLayer].ContainsKey(eliteBossItem.Key))
                    {
                        this.userEliteBossList[curLayer].Add(eliteBossItem.Key, eliteBossItem.Value);
                    }
                }
            }
        }

        // The layer 5 above the highest shown layer opens when its recorded map number is at least
        // 9, or when this call brought no records, provided that layer exists.
        int maxMapId = GetCurrentMapId(prof, maxLayer);
        //判断解锁下一章
        if ((9 <= maxMapId || infos.Count == 0) && eliteBossList.ContainsKey(maxLayer + 5))
        {
            int nextLayer = maxLayer + 5;
            Dictionary<int, EliteBossVO> nextEliteBossList = eliteBossList[nextLayer];
            // Because maxLayer is at least every layer added above, this layer is never already
            // present, so Add does not collide. Only its order 1 maps are opened, and passed flags
            // are left as they were.
            this.userEliteBossList.Add(nextLayer, new Dictionary<int, EliteBossVO>());

            foreach (var elItem in nextEliteBossList)
            {
                //判断下一章是否解锁
                if (elItem.Value.order > 1)
                {
                    elItem.Value.locked = true;
                }
                else
                {
                    elItem.Value.locked = false;
                }

                if (!this.userEliteBossList[nextLayer].ContainsKey(elItem.Key))
                {
                    this.userEliteBossList[nextLayer].Add(elItem.Key, elItem.Value);
                }
            }           
            
        }
    }

    /// <summary>
    /// Scans all records for the one at this level whose mapId starts with the profession digit,
    /// and returns digits 5 and 6 of its mapId. For example, level 20 with mapId 1020050 gives 5
    /// for profession 1. Returns 0 when no record matches.
    /// </summary>
    private int GetCurrentMapId(int prof, int level)
    {
        foreach (var item in this.mapInfos)
        {
            int curProf = int.Parse(item.Value.mapId.ToString().Substring(0, 1));

            if (item.Key == level && curProf == prof)
            {
                return int.Parse(item.Value.mapId.ToString().Substring(4, 2));
            }
        }
        return 0;
    }

    public void GenEliteBossList()
    {
        this.prof1EliteBossList = new Dictionary<int, Dictionary<int, EliteBossVO>>();
        this.prof2EliteBossList = new Dictionary<int, Dictionary<int, EliteBossVO>>();
        this.prof3EliteBossList = new Dictionary<int, Dictionary<int, EliteBossVO>>();

        this.eliteBossListDict = new Dictionary<int, Dictionary<int, Dictionary<int, EliteBossVO>>>();
        this.eliteBossListDict.Add(1, this.prof1EliteBossList);
        this.eliteBossListDict.Add(2, this.prof2EliteBossList);
        this.eliteBossListDict.Add(3, this.prof3EliteBossList);

        Dictionary<int, BaseData> data = this.dataManager.GetAllData<monsterData>();
        foreach (var item in data)
        {
            monsterData cfg = item.Value as monsterData;
            // Only seven-digit ids are elite bosses. For id 1020031 this gives profession 1, layer
            // 020 = 20, map 03 = 3 and order 1.
            if (cfg.id.ToString().Length == 7)//此时为精英怪
            {
                int profId = int.Parse(cfg.id.ToString().Substring(0, 1));
                int layer = int.Parse(cfg.id.ToString().Substring(1, 3));
                int mapId = int.Parse(cfg.id.ToString().Substring(4, 2));
                int order = int.Parse(cfg.id.ToString().Substring(6, 1));

                    // The profession digit must be 1, 2 or 3, since only those keys exist in
                    // eliteBossListDict.
                    Dictionary<int, Dictionary<int, EliteBossVO>> curEliteProfession = eliteBossListDict[profId];
                    if (!curEliteProfession.ContainsKey(layer))
                    {
                        curEliteProfession.Add(layer, new Dictionary<int, EliteBossVO>());
                    }
                    if (!curEliteProfession[layer].ContainsKey(mapId))
                    {
                        curEliteProfession[layer].Add(mapId, new EliteBossVO());
                    }
                    // Every monster with the same profession, layer and map goes into one VO's
                    // bossList.
                    curEliteProfession[layer][mapId].bossList.Add(cfg);
            }
            
        }
    }
}
         
/// <summary>
/// Describes one award entry parsed from a three-field string array: type, id and count. Type 30000
/// reads the item table and any other type reads the equipment table. Display values fall back to
/// defaults when the config is missing, and desc and toolTipText are built once and cached.
/// </summary>
public class EliteBossAwardVO
{
    int awardType;
    itemData itemCfgData;
    equipData equipCfgData;
    int id;
    int count;
    string descStr;
    string toolTipTextStr;

    /// <summary>
    /// parameters needs at least three integer strings; int.Parse throws on anything else.
    /// </summary>
    public EliteBossAwardVO(string[] parameters)
    {
        this.awardType = int.Parse(parameters[0]);
        this.id = int.Parse(parameters[1]);
        this.count = int.Parse(parameters[2]);
        if (this.awardType == 30000)
        {
            this.itemCfgData = this.dataManager.GetData<itemData>(id);
        }
        else
        {
            this.equipCfgData = this.dataManager.GetData<equipData>(id);
        }
    }

    DataManager dataManager
    {
        get
        {
            return DataManager.Instance;
        }
    }

    public int GetId()
    {
        return this.id;
    }

    public int GetCount()
    {
        return this.count;
    }

    public int quality
    {
        get
        {
            if (this.awardType == 30000)
            {
                // A missing config reports quality 1.
                return this.itemCfgData != null ? this.itemCfgData.quality : 1;
            }
            else
            {
                return this.equipCfgData != null ? this.equipCfgData.quality : 1;
            }
        }
    }

    public bool isExist
    {
        get
        {
            return this.itemCfgData != null || this.equipCfgData != null;
        }
    }

    public string icon
    {
        get
        {
            if (this.awardType == 30000)
            {
                return this.itemCfgData != null ? this.itemCfgData.icon : "2304";
            }
            else
            {
                return this.equipCfgData != null ? this.equipCfgData.icon : "2304";
            }
        }
    }

    public string name
    {
        get
        {
            if (this.awardType == 30000)
            {
                return this.itemCfgData != null ? this.itemCfgData.name : "没道具";
            }
            else
            {
                return this.equipCfgData != null ? this.equipCfgData.name : "没道具";
            }
        }
    }

    public string desc
    {
        get
        {
            // Built on first read and cached; an empty result is rebuilt on every read.
            if (this.descStr == null || this.descStr == string.Empty)
            {
                if (this.awardType == 30000)
                {
                    this.descStr = this.itemCfgData.desc;
                }
                else
                {
                    // Equipment text is a part-name line, then a profession line when the name is
                    // not empty, then the main attributes.
                    this.descStr = this.dataManager.parseLanSymbol("@EquipPart_" + this.equipCfgData.part) + "\n";
                    string profName = ModelManager.Instance.GetModel<RoleModel>().getNameByProfessionId(this.equipCfgData.profession);
                    if (profName != string.Empty)
                    {
                        this.descStr += profName + "\n";
                    }

                    Dictionary<int, int> result = DataUtility.GenEquipMainAttrs(this.equipCfgData.equipAttr);
                    //双协
                    if (result.Count == 2)
                    {
                        // Exactly two main attributes are printed on one line and read by keys 103
                        // and 104, so such results must hold both keys.
                        this.descStr += this.dataManager.parseLanSymbol("@AttrName_103") + "：" + result[103] + " " + this.dataManager.parseLanSymbol("@AttrName_104") + "：" + result[104] + "\n";
                    }
                    else
                    {
                        foreach (KeyValuePair<int, int> item in result)
                        {
                            this.descStr += this.dataManager.parseLanSymbol("@AttrName_" + item.Key) + "：" + item.Value + "\n";
                        }
                    }
                }
            }
            return this.descStr;
        }
    }

    public string toolTipText
    {
        get
        {
            if (this.toolTipTextStr == null || this.toolTipTextStr == string.Empty)
            {
                string name = string.Empty;
                if (this.awardType == 30000)
                {
                    name = this.name;
                }
                else
                {
                    // Equipment names get a level prefix with no space, so level 40 gives "LV40"
                    // followed by the name. The coloured name is then followed by a newline and
                    // desc.
                    name = "LV" + this.equipCfgData.level + this.name;
                }
                this.toolTipTextStr = LabelFormatUtil.GetTextColorByQuality(name, (Const.equipQuality)this.quality) + "\n";
                this.toolTipTextStr += this.desc;
            }
            return this.toolTipTextStr;
        }
    }
}
