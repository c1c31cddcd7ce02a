/*
 * Shows the result of a boss sweep from an HPBossWipeRet notification body. A mapId above 100000
 * opens the elite-boss win popup with the award, dispatches ShowSweepEliteBoss through
 * ModelManager and sends UpdateEliteFightTimes. Any other mapId loads the result panel under the
 * first UIRoot and builds one text block with the shared battleActionParser. The block starts with
 * an exp and coin line, then adds one line per equipment group, detailed equipment, item and
 * treasure. When there are no drops it adds a victory line instead. The text is passed to
 * BattleResultPanel.AddText in a single call.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Battle;
using UnityEngine;

/// <summary>
/// 扫荡BOSS结果.
/// </summary>
public class ShowSweepBossResult : BaseBattleCommand
{
    /// <summary>
    /// 命令名称.
    /// </summary>
    public const string NAME = "ShowSweepBossResult";

    /// <summary>
    /// 扫荡精英怪显示结果
    /// </summary>
    public const string ShowSweepEliteBoss = "ShowSweepEliteBossResult";

    /// <summary>
    /// 战斗结果面板资源路径.
    /// </summary>
    private const string PANEL_PATH = "UI/Battle/Sweep Boss Result Panel";

    /// <summary>
    /// 执行.
    /// </summary>
    /// <param name="notification"></param>
    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        base.Execute(notification);
        // The body is expected to be an HPBossWipeRet; the as-cast gives null for any other type.
        HPBossWipeRet gbRet = notification.Body as HPBossWipeRet;
        // Elite maps return here, so the result panel below is never created for them.
        if (gbRet.mapId > 100000)
        {
            GameObject eliteBossWinPopGo = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EliteBossWinView], false);
            Params args = new Params();
            args.Set("battleAward", gbRet.award);
            UIManager.Instance.PopUI(eliteBossWinPopGo, args);
            ModelManager.Instance.Dispach(ShowSweepEliteBoss);
            SendNotification("UpdateEliteFightTimes");
            return;
        }
        GameObject panel = assetManager.GetGameObject(PANEL_PATH, true);
        // The panel is attached to the first UIRoot and its scale is reset to one.
        UIRoot uiRoot = UIRoot.list[0];
        panel.transform.parent = uiRoot.transform;
        panel.transform.localScale = Vector3.one;
        BattleResultPanel resultPanel = panel.GetComponent<BattleResultPanel>();
        if (notification.Body != null)
        {
            string content = string.Empty;
            // The level-up template 46 is used only when the response sets both fromLevel and
            // upToLevel. Otherwise template 45 shows exp and coin alone.
            if (gbRet.fromLevelSpecified && gbRet.upToLevelSpecified)
            {
                content = battleActionParser.GetFightLogConfigText(46,gbRet.award.exp.ToString(),gbRet.fromLevel.ToString(),gbRet.upToLevel.ToString(),gbRet.award.coin.ToString());
            }else
            {
                content = battleActionParser.GetFightLogConfigText(45,gbRet.award.exp.ToString(), gbRet.award.coin.ToString());
            }
            content += "\n";

            // This id is shared by the equipment and treasure loops below and is set again for
            // each entry that matches a case.
            int quelityType = 0;
            if (gbRet.award.drop != null)
            {
                //Equip
                foreach (DropAward.Equip equ in gbRet.award.drop.equip)
                {
                    int rareType = equ.quality;
                    // Quality 1 to 5 maps to template ids 13 to 17; for example, quality 3 gives
                    // 15. That template is then filled with the group's count.
                    switch (rareType)
                    {
                        case 1:
                            quelityType = 13;
                            break;
                        case 2:
                            quelityType = 14;
                            break;
                        case 3:
                            quelityType = 15;
                            break;
                        case 4:
                            quelityType = 16;
                            break;
                        case 5:
                            quelityType = 17;
                            break;
                        default:
                            break;
                    }
                    //13	获得$@白色装备	自动分解$@白色装备[白色]@num#
                    content += battleActionParser.GetFightLogConfigText(quelityType,equ.count.ToString()) + "\n";
                    // A separate coin line is added only when some coin was received for this
                    // equipment.
                    if (equ.sellCoin>0)
                    {
                        //分解金钱获得
                        content += battleActionParser.GetFightLogConfigText(18,equ.sellCoin.ToString()) + "\n";
                    }
                }
                equipData equData;
                string quelity, quelityContent;
                foreach (DropAward.DetailEquip detailEq in gbRet.award.drop.detailEquip)
                {
                    equData = dataManager.GetData<equipData>(detailEq.itemId);
                    quelity = string.Empty;
                    // For example, level 10, name "Sword" and count 2 give "LV10 Sword * 2 ". This
                    // text is then wrapped by the template for the equipment's quality.
                    quelityContent = "LV" + equData.level + " " + equData.name + " * " + detailEq.count + " ";
                    int quality = equData.quality;
                    // Quality 1 to 5 selects template 38 to 42. Items use the same mapping below.
                    switch (quality)
                    {
                        case 1:
                            quelity = battleActionParser.GetFightLogConfigText(38, quelityContent);
                            break;
                        case 2:
                            quelity = battleActionParser.GetFightLogConfigText(39, quelityContent);
                            break;
                        case 3:
                            quelity = battleActionParser.GetFightLogConfigText(40, quelityContent);
                            break;
                        case 4:
                            quelity = battleActionParser.GetFightLogConfigText(41, quelityContent);
                            break;
                        case 5:
                            quelity = battleActionParser.GetFightLogConfigText(42, quelityContent);
                            break;
                        default:
                            break;
                    }
                    // The newline is appended even when the quality matched no case and the line
                    // is empty.
                    content = content + quelity + "\n";
                    if (detailEq.sellCoin>0)
                    {
	                    string sellCoin = battleActionParser.GetFightLogConfigText(18,detailEq.sellCoin.ToString());
                        content = content + sellCoin + "\n";
                    }
                }
                string itemContent, itemQuelity;
                foreach (DropAward.Item dropItem in gbRet.award.drop.item)
                {
                    itemData itemData = dataManager.GetData<itemData>(dropItem.itemId);
                    itemContent = itemData.name + " * " + dropItem.itemCount + " ";
                    itemQuelity = string.Empty;
                    int cQuality = itemData.quality;
                    switch (cQuality)
                    {
                        case 1:
                            itemQuelity = battleActionParser.GetFightLogConfigText(38, itemContent);
                            break;
                        case 2:
                            itemQuelity = battleActionParser.GetFightLogConfigText(39, itemContent);
                            break;
                        case 3:
                            itemQuelity = battleActionParser.GetFightLogConfigText(40, itemContent);
                            break;
                        case 4:
                            itemQuelity = battleActionParser.GetFightLogConfigText(41, itemContent);
                            break;
                        case 5:
                            itemQuelity = battleActionParser.GetFightLogConfigText(42, itemContent);
                            break;
                        default:
                            break;
                    }
                    content = content + itemQuelity + "\n";
                }
                //Treasure
                string itemCount;
                foreach (DropAward.Treasure dropTreasure in gbRet.award.drop.treasure)
                {
                    // Each treasure's item names and counts are joined with no separator and
                    // passed as the single value of the treasure template.
                    itemCount = string.Empty;
                    //获得类型判断的是state 1=普通开启  2=免费开启
                    foreach (var tItem in dropTreasure.item)
                    {
                        //物品（宝箱或物品消耗）
                        if (tItem.itemType == 30000)
                        {
                            itemData cData = dataManager.GetData<itemData>(tItem.itemId);
                            itemCount = itemCount + cData.name + "*" + tItem.itemCount;
                        }
                        else if (tItem.itemType == 10000)
                        {
                            //货币消耗
                            UserPropertyData uData = dataManager.GetData<UserPropertyData>(tItem.itemId);
                            itemCount = itemCount + tItem.itemCount.ToString() + uData.name;
                        }
                    }
                    // A state of 2 picks templates 19 to 21 for treasure ids 40001 to 40003. Any
                    // other state picks 22 to 24.
                    if (dropTreasure.state == 2)
                    {
                        //使用于免费情况的
                        if (dropTreasure.itemId == 40001)
                        {
                            quelityType = 19;
                        }
                        else if (dropTreasure.itemId == 40002)
                        {
                            quelityType = 20;
                        }
                        else if (dropTreasure.itemId == 40003)
                        {
                            quelityType = 21;
                        }
                    }
                    else
                    {
                        if (dropTreasure.itemId == 40001)
                        {
                            quelityType = 22;
                        }
                        else if (dropTreasure.itemId == 40002)
                        {
                            quelityType = 23;
                        }
                        else if (dropTreasure.itemId == 40003)
                        {
                            quelityType = 24;
                        }
                    }
                    content = content + battleActionParser.GetFightLogConfigText(quelityType,itemCount) + "\n";
                }
            }else
            {
                //25	战斗胜利	战斗胜利<BR>
                content += battleActionParser.GetFightLogConfigText(25) + "\n";
            }

            resultPanel.AddText(content);
        }
    }
}
