/*
 * Routes battle server replies by packet opcode to handlers that deserialize the matching protobuf
 * message and then either update the player info model or send a notification. The quick-battle
 * and offline-battle replies share ParseOfflineResult, which builds a multi-line report from
 * configured fight-log text templates. That report goes to ShowBattleResult as a Params with
 * "title" and "text" keys. Opcodes not listed here are ignored, and the stream created before the
 * switch is read only by the handler that is picked.
 */
using UnityEngine;
using System.IO;
using PureMVC.Interfaces;

public class BattleModuleDataSync : BaseBattleCommand
{
    public BattleModuleDataSync() : base() {}

    public override void Execute(INotification notification)
    {
        base.Execute(notification);
        
        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();

        switch (packet.getOpcode())
        {
            case 11006:
                BuyBossFightTimesHandler(stream);
                break;
            case 11002:
                QuickBattleResultHandler(stream);
                break;
            case 112:
                OfflineBattleResultHandler(stream);
                break;
            case 11008:
                SweepBossHandler(stream);
                break;
            case 11010:
                BuyEliteFightTimesHandler(stream);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stores both the remaining elite fight count and the bought count from the reply in one model
    /// call.
    /// </summary>
    void BuyEliteFightTimesHandler(Stream stream)
    {
        Battle.HPBuyEliteFightTimesRet info = ProtoBuf.Serializer.Deserialize<Battle.HPBuyEliteFightTimesRet>(stream);
        playerInfoModel.UpdateEliteTimes(info.eliteFightTimes, info.eliteFightBuyTimes);
    }

    void SweepBossHandler(Stream stream)
    {
        Battle.HPBossWipeRet sweepResult = ProtoBuf.Serializer.Deserialize<Battle.HPBossWipeRet>(stream);

        // The deserialized reply itself becomes the notification body, for whatever handles
        // ShowSweepBossResult.
        this.SendNotification("ShowSweepBossResult", sweepResult);
    }

    void BuyBossFightTimesHandler(Stream stream)
    {
        Battle.HPBuyBossFightTimesRet info = ProtoBuf.Serializer.Deserialize<Battle.HPBuyBossFightTimesRet>(stream);
		// The remaining boss fight count and the bought count are written by two separate model
		// calls.
		playerInfoModel.UpdateBossFightTimes(info.bossFightTimes);
        playerInfoModel.UpdateBossFightBuyTimes(info.bossFightBuyTimes);
    }

    void QuickBattleResultHandler(Stream stream)
    {
        Battle.HPFastBattleRet ret = ProtoBuf.Serializer.Deserialize<Battle.HPFastBattleRet>(stream);
        // If the reply or its result is missing, nothing is sent and no result panel opens.
        if (ret != null && ret.result != null)
        {
            // ShowBattleResult reads these values back by the exact keys "title" and "text".
            Params pms = new Params();
            
            pms.Set("title", "快速战斗结果");
            pms.Set("text", ParseOfflineResult(ret.result));
            this.SendNotification(ShowBattleResult.NAME, pms);
        }
        
    }

    void OfflineBattleResultHandler(Stream stream)
    {
        Battle.HPOfflineAccount ret = ProtoBuf.Serializer.Deserialize<Battle.HPOfflineAccount>(stream);
        if (ret != null && ret.result != null)
        {
            Params pms = new Params();
            pms.Set("title", "离线战斗报告");
            pms.Set("text", ParseOfflineResult(ret.result));
            this.SendNotification(ShowBattleResult.NAME, pms);
        }

    }

    /// <summary>
    /// Builds the report from fight-log templates. The summary line uses template 12 when both
    /// level fields are nonzero and template 11 otherwise. Then each dropped equipment entry and
    /// each treasure adds its own line, or template 25 is appended when there is no drop block. The
    /// arguments fill each template's placeholders in array order.
    /// </summary>
    string ParseOfflineResult(Battle.OfflineResult result)
    {
        string msg = string.Empty;

        mapData mapCfg = this.dataManager.GetData<mapData>(result.mapId);
        int eventIndex = 0;
        string winTimes, useTime;
        // winTimes holds the total number of fights, not the wins. For example, 7 wins and 3
        // losses give "10", which becomes the third argument, while the real win count follows as
        // the fourth.
        winTimes = (result.winTimes + result.loseTimes).ToString();
        useTime = DateUtil.FormatDayHourAndMin(result.useTime);

        // Template 12 takes nine arguments, inserting fromLevel and upToLevel before coin, while
        // template 11 takes seven. Each array's order must match its template's placeholders.
        if (result.fromLevel != 0 && result.upToLevel != 0)
        {
            msg = this.battleActionParser.GetFightLogConfigText(12, new string[]{useTime, mapCfg.name, winTimes, result.winTimes.ToString(), result.loseTimes.ToString(),
                                                                            result.award.exp.ToString(),result.fromLevel.ToString(),result.upToLevel.ToString(),result.award.coin.ToString()});
        }
        else
        {
            msg = this.battleActionParser.GetFightLogConfigText(11, new string[]{useTime, mapCfg.name, winTimes, result.winTimes.ToString(), result.loseTimes.ToString(),
                                                                            result.award.exp.ToString(),result.award.coin.ToString()});
        }

        string itemRst;
        // With no drop block, only template 25 is appended, with no arguments and no trailing
        // newline.
        if (result.award.drop != null)
        {
            for (int ind = 0; ind < result.award.drop.equip.Count; ind++)
            {
                Battle.DropAward.Equip equip = result.award.drop.equip[ind];
                // Equipment quality 1 to 5 selects templates 13 to 17 in step, so quality 3 gives
                // 15.
                switch(equip.quality)
                {
                    case 1:
                        eventIndex = 13;
                        break;
                    case 2:
                        eventIndex = 14;
                        break;
                    case 3:
                        eventIndex = 15;
                        break;
                    case 4:
                        eventIndex = 16;
                        break;
                    case 5:
                        eventIndex = 17;
                        break;
                    default:
                        break;
                }
                // Each equipment entry adds a line with its count. A positive sellCoin adds a
                // second line from template 18.
                msg += battleActionParser.GetFightLogConfigText(eventIndex, new string[]{equip.count.ToString()}) + "\n";

                if (equip.sellCoin > 0)
                {
                    msg += battleActionParser.GetFightLogConfigText(18, new string[]{equip.sellCoin.ToString()}) + "\n";
                }
            }

            foreach (Battle.DropAward.Treasure treasure in result.award.drop.treasure)
            {
                // itemRst is reset for each treasure. Type-30000 items render as name*count and
                // type-10000 items as count followed by name, with no separator between items.
                itemRst = string.Empty;

                foreach (Battle.DropAward.Item item in treasure.item)
                {
                    if (item.itemType == 30000)
                    {
                        itemData data = this.dataManager.GetData<itemData>(item.itemId);
                        itemRst += data.name + "*" + item.itemCount.ToString();
                    }
                    else if (item.itemType == 10000)
                    {
                        UserPropertyData data = this.dataManager.GetData<UserPropertyData>(item.itemId);
                        itemRst += item.itemCount.ToString() + data.name;
                    }
                }

                // The template depends on the treasure's state and itemId. With state 2, itemIds
                // 40001, 40002 and 40003 map to templates 19, 20 and 21. With any other state they
                // map to 22, 23 and 24.
                if (treasure.state == 2)
                {
                    if (treasure.itemId == 40001)
                    {
                        eventIndex = 19;
                    }
                    else if (treasure.itemId == 40002)
                    {
                        eventIndex = 20;
                    }
                    else if (treasure.itemId == 40003)
                    {
                        eventIndex = 21;
                    }
                }
                else
                {
                    if (treasure.itemId == 40001)
                    {
                        eventIndex = 22;
                    }
                    else if (treasure.itemId == 40002)
                    {
                        eventIndex = 23;
                    }
                    else if (treasure.itemId == 40003)
                    {
                        eventIndex = 24;
                    }
                }

                // Each treasure produces one line, and its joined item text is the only argument.
                msg += battleActionParser.GetFightLogConfigText(eventIndex, new string[]{itemRst}) + "\n";
            }
        }
        else
        {
            msg += battleActionParser.GetFightLogConfigText(25, new string[]{});
        }

        return msg;
    }
}
