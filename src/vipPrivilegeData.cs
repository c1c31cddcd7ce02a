/*
 * Table row listing VIP privileges for one level: gold, purchase and fight limits, extra boss
 * reward, mercenary level and flags for sweeping and automatic alliance fights.
 */
using System;
using System.Collections.Generic;

public class vipPrivilegeData : BaseData
{
    public int level;
    public int gold;
    public int shopItemCount;
    public int buyCoinTimes;
    public int buyFastFightTimes;
    public int dailyFightBossTimes;
    public int canBuyBossCount;
    public string extBossReward;
    public int mercenaryLevel;
    public int sweepBoss;
    public int isCanAutoAllianceFight;
    public int dailyEliteMapTimes;
    public int eliteMapTimes;
    public int soulStoneTimes;
    public int fastFightAdd;


    public override void initData(Dictionary<string, String> item)
    {
        base.initData(item);
        level = ReadInt("level");
        gold = ReadInt("gold");
        shopItemCount = ReadInt("shopItemCount");
        buyCoinTimes = ReadInt("buyCoinTimes");
        buyFastFightTimes = ReadInt("buyFastFightTimes");
        dailyFightBossTimes = ReadInt("dailyFightBossTimes");
        canBuyBossCount = ReadInt("canBuyBossCount");
        extBossReward = ReadString("extBossReward");
        mercenaryLevel = ReadInt("mercenaryLevel");
        sweepBoss = ReadInt("sweepBoss");
        isCanAutoAllianceFight = ReadInt("isCanAutoAllianceFight");
        dailyEliteMapTimes = ReadInt("dailyEliteMapTimes");
        eliteMapTimes = ReadInt("eliteMapTimes");
        fastFightAdd = ReadInt("fastFightAdd");
        // The read order of these columns has no effect, since each field is filled from its own
        // key.
        soulStoneTimes = ReadInt("soulStoneTimes");
    }

    public override int getId()
    {
        // Reports level as the row key, so each VIP level has one row.
        return level;
    }
}
