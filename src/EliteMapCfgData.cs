/*
 * Maps one elite-map table row to typed fields, keyed by mapId. The base initData must store the
 * row before the Read calls. Reward and monster lists stay raw strings for callers to parse.
 */
using System.Collections.Generic;
using UnityEngine;

public class EliteMapCfgData : BaseData
{
    public int mapId;
    public int group;
    public int levelIndex;
    public int levelLimit;
    public int nextMapId;
    public int dependMap;
    public string rewardItem;
    public string monsterId;
    public string name;
    public int monsterLevel;
    public int isBoss;
    public int quality;
    public string stageName;
    public int exp;
    public int coin;
    public int monster1;
    public int monster2;
    public int monster3;

    public override void initData(Dictionary<string, string> item)
    {
        // The base call stores the row first, because every Read below looks up columns in it.
        base.initData(item);
        this.mapId = this.ReadInt("mapId");
        this.group = this.ReadInt("group");
        this.levelIndex = this.ReadInt("levelIndex");
        this.levelLimit = this.ReadInt("levelLimit");
        this.nextMapId = this.ReadInt("nextMapId");
        this.dependMap = this.ReadInt("dependMap");
        this.rewardItem = this.ReadString("rewardItem");
        this.monsterId = this.ReadString("monsterId");
        this.name = this.ReadString("name");
        this.monsterLevel = this.ReadInt("monsterLevel");
        this.isBoss = this.ReadInt("isBoss");
        this.quality = this.ReadInt("quality");
        this.stageName = this.ReadString("stageName");
        this.exp = this.ReadInt("exp");
        this.coin = this.ReadInt("coin");
        this.monster1 = this.ReadInt("monster1");
        this.monster2 = this.ReadInt("monster2");
        this.monster3 = this.ReadInt("monster3");
    }

    /// <summary>
    /// The row is keyed by mapId rather than by a separate id column.
    /// </summary>
    public override int getId()
    {
        return this.mapId;
    }
}
