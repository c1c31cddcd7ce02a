/*
 * Replays queued battles on a millisecond clock: battles added with AddBattleInfo are taken one at
 * a time, each battle's actions are written to the battle log at the pace of their cost times, and
 * countdown lines fill the gaps between battles. UpdateBattleState advances whichever phase
 * battleState names, and EnterBattleState switches phases and runs each phase's entry work. The
 * cycle is BeforeBattleStart, InTheBattle, BattleEnd, a 2000 ms pause, WaitingForBattle, then
 * RequestBattle, which drops straight back into BeforeBattleStart. View output goes through
 * helpers that skip the call when no BattleViewMediator is registered, so the timing logic keeps
 * running without a view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Battle;
using QuickUnity.Utilitys;

/// <summary>
/// 战斗服务
/// </summary>
public class BattleModel : BaseModel
{
    // 战斗状态
    private BattleState battleState = BattleState.BeforeBattleStart;
    // 战斗CD时间
    public int battleCDTime = 0;
    // 战斗总CD时间
    public int battleTotalCDTime = 0;
    // 是否需要等待战斗CD时间
    public bool hasBattleCDTime = false;
    // 战斗等待时间（非战斗开始CD时间）
    public int waitingBattleTime = 10000;
    // 下等待战斗时间
    public int nextBattleRemainingTime = 0;
    // Boss是否跳过战斗
    public bool SweepBossHook = true;
#region 战斗CD时间变量
    // 战斗结束停顿时间
    private int battleEndTime = 0;
    // 是否第一次等待战斗
    private bool waitingFirstFlag = false;
    // 等待战斗时间(10S)
    private int waitingTime = 0;
    // 等待战斗时间（秒计算）
    private int waitingTimeSecond = 0;
    // 开始战斗之前等待时间(10S)
    private int beforeBattleStartWaitTime = 0;
    // 开始战斗之前等待时间（秒计算）
    private int beforeBattleStartWaitTimeSecond = 0;
    // 开始战斗之前的总等待时间
    private int beforeBattleStartTotalWaitTime = 0;
    // 开始战斗之前CD时间
    private int beforeBattleStartCDTime = 0;
    // 开始战斗之前的总CD时间
    private int beforeBattleStartTotalCDTime = 0;
    // 一场战斗总耗时
    private int oneBattleDuration = 0;
#endregion
#region 战斗行为时间变量
    // 战斗时间
    private int battleTime = 0;
    // 一次战斗行为总耗时
    private int battleActionDuration = 0;
#endregion
    // 战斗数据队列
    private List<BattleInfo> battleInfoList;
    // 战斗行为队列
    private List<BattleInfo.Action> battleActionList;
    // 当前战斗数据
    private BattleInfo currentBattleInfo;
    // 战斗统计数据
    private HPMapStatisticsSync battleStatData;
    // 战斗行为解析器
    private BattleActionParser battleActionParser { get { return BattleActionParser.GetInstance(); } }
    // 战斗视图中介
    private BattleViewMediator battleViewMediator { get { return RetrieveMediator("BattleViewMediator") as BattleViewMediator; } }

    /// <summary>
    /// Creates the two queues. AddBattleInfo, AddBattleInfoAction and the update loop use them
    /// without a null check, so this must run before any battle data arrives.
    /// </summary>
    public override void InitModel(KEventDispatcher<string> kDispatcher)
    {
        base.InitModel(kDispatcher);
        battleInfoList = new List<BattleInfo>();
        battleActionList = new List<BattleInfo.Action>();
    }

    /// <summary>
    /// Stores the phase before running its entry work, and that entry work may move on again, as
    /// RequestBattle does.
    /// </summary>
    public void EnterBattleState(BattleState state)
    {
        battleState = state;
        switch (battleState)
        {
            // RequestBattle is only a passing state: the nested call overwrites battleState with
            // BeforeBattleStart, which is why UpdateBattleState has no case for it. The CD
            // counters are zeroed after that nested call returns.
            case BattleState.RequestBattle:
                EnterBattleState(BattleState.BeforeBattleStart);
                battleCDTime = 0;
                battleTotalCDTime = 0;
                break;
            case BattleState.BeforeBattleStart:
                // With a pending CD the remaining seconds appear at once instead of after the
                // first 1000 ms tick; integer division truncates, so nextBattleRemainingTime 15400
                // shows 15.
                if (hasBattleCDTime)
                {
                    string num = Mathf.FloorToInt(nextBattleRemainingTime / 1000).ToString();
                    string strText = freeTypeFontParser.GetFreeTypeText(6, new string[] { num });
                    ReplaceLast(strText);
                }
                break;
            case BattleState.InTheBattle:
                hasBattleCDTime = false;
                if (currentBattleInfo != null && currentBattleInfo.battleData != null)
                {
                    // Actions are queued in their stored order, and DoInTheBattle plays them from
                    // the front, so the log order matches the battle data.
                    foreach (BattleInfo.Action action in currentBattleInfo.battleData.actions)
                    {
                        AddBattleInfoAction(action);
                    }
                }
                break;
            case BattleState.BattleEnd:
                // Restarted here so the 2000 ms pause counted in UpdateBattleState begins when the
                // result is shown.
                battleEndTime = 0;
                DoBattleEnd();
                break;
            case BattleState.WaitingForBattle:
                // Both counters start from zero for a new wait, and the countdown display starts
                // one below waitingBattleTime, so a value of 10 first shows 9.
                waitingTime = 0;
                waitingTimeSecond = 0;
                ShowCD(waitingBattleTime - 1);
                break;
        }
    }

    /// <summary>
    /// 开启战斗之前的状态
    /// </summary>
    private void DoBeforeBattleStart(int dt)
    {
        // Three cases in order: a queued battle starts at once; otherwise, while hasBattleCDTime
        // is set, the remaining CD is counted down; otherwise a repeating 10-second searching
        // countdown runs until a battle is queued.
        bool hasBattle = GetBattleInfo();// 是否有战斗数据
        if (hasBattle)
        {
            // Starting a battle zeroes every pre-battle counter, so the next idle phase counts
            // from zero rather than carrying leftover time.
            oneBattleDuration = 0;
            beforeBattleStartWaitTime = 0;
            beforeBattleStartWaitTimeSecond = 0;
            beforeBattleStartTotalWaitTime = 0;
            beforeBattleStartCDTime = 0;
            beforeBattleStartTotalCDTime = 0;
            hasBattleCDTime = false;
            if (currentBattleInfo != null)
            {
                // This battle's waitTime is kept in waitingBattleTime and is read in seconds by
                // DoWaitingForBattle after the battle ends.
                waitingBattleTime = currentBattleInfo.waitTime;
                DoPrepareCharacter(currentBattleInfo.battleData.character);// 重置角色
                SendNotification("StartBattle", currentBattleInfo);
                // Characters are prepared and StartBattle is sent before entering InTheBattle,
                // whose entry work queues this battle's actions for playback.
                EnterBattleState(BattleState.InTheBattle);
            }
        }
        else if (hasBattleCDTime)// 等待战斗CD逻辑
        {
            // 客户端循环
            beforeBattleStartCDTime += dt;
            beforeBattleStartTotalCDTime += dt;
            // The remaining CD is clamped at zero. With nextBattleRemainingTime 15000 and 3200 ms
            // elapsed, waitTime is 11800, above 10000, so the first template is used; at 6000 ms
            // elapsed it is 9000 and the lower branch runs.
            int waitTime = Mathf.Max(nextBattleRemainingTime - beforeBattleStartTotalCDTime, 0);
            if (waitTime > 10000)
            {
                // Ten milliseconds are taken off before display in this branch only, so 11005
                // shows 10 rather than 11.
                waitTime = waitTime - 10;
                waitTime = Mathf.Max(0, waitTime);
                // Text is redrawn only once more than 1000 ms have built up since the last redraw.
                // Resetting to 0 drops the overshoot, so redraws drift slightly later than whole
                // seconds.
                if (beforeBattleStartCDTime > 1000)
                {
                    string num = Mathf.FloorToInt(waitTime / 1000).ToString();
                    string strText = freeTypeFontParser.GetFreeTypeText(6, new string[] { num });
                    ReplaceLast(strText);
                    beforeBattleStartCDTime = 0;
                }
            }
            else
            {
                waitTime = Mathf.Max(0, waitTime);
                if (beforeBattleStartCDTime > 1000)
                {
                    string num = Mathf.FloorToInt(waitTime / 1000).ToString();
                    // Below 10 seconds the second template is used, and the searching animation
                    // starts on each redraw.
                    string strText = freeTypeFontParser.GetFreeTypeText(5, new string[] { num });
                    ReplaceLast(strText);
                    ShowSearchingAni();
                    beforeBattleStartCDTime = 0;
                }
            }
        }
        else
        {
            // 超时逻辑，剩余10秒的倒计时
            beforeBattleStartWaitTime += dt;
            // The total keeps growing across 10-second cycles and picks the template, while
            // beforeBattleStartWaitTime restarts every cycle and the second counter paces the
            // redraws.
            beforeBattleStartTotalWaitTime += dt;
            beforeBattleStartWaitTimeSecond += dt;
            // After a full 10-second cycle the line is reset to show 10 and the cycle counter
            // restarts; the second counter is left running.
            if (beforeBattleStartWaitTime > 10000)// 设置显示上限
            {
                // 10字是否超出
                int id = 8;
                if (beforeBattleStartTotalWaitTime < 10000)
                {
                    id = 20;
                }
                string strText = freeTypeFontParser.GetFreeTypeText(id, new string[] { "10" });
                ReplaceLast(strText);
                ShowSearchingAni();
                beforeBattleStartWaitTime = 0;
            }
            else if (beforeBattleStartWaitTimeSecond > 1000)// 秒级跳动
            {
                // Seconds left in the current cycle, truncated: with beforeBattleStartWaitTime at
                // 3500 this is (10000 - 3500) / 1000 = 6. The first 10 seconds overall use
                // template 20, and later cycles use template 8.
                string num = Mathf.FloorToInt((10000 - beforeBattleStartWaitTime) / 1000).ToString();
                // 10字是否超出
                if (beforeBattleStartTotalWaitTime < 10000)
                {
                    string strText = freeTypeFontParser.GetFreeTypeText(20, new string[] { num });
                    ReplaceLast(strText);
                }
                else
                {
                    string strText = freeTypeFontParser.GetFreeTypeText(8, new string[] { num });
                    ReplaceLast(strText);
                }
                ShowSearchingAni();
                beforeBattleStartWaitTimeSecond = 0;
            }
        }
    }

    /// <summary>
    /// 重置角色
    /// </summary>
    private void DoPrepareCharacter(List<BattleInfo.Character> characters)
    {
        // The parser gets the new roster before any action of this battle is parsed, and the view
        // is reset before the roster is drawn.
        battleActionParser.SetCharacters(characters);
        if (battleViewMediator != null)
        {
            battleViewMediator.ResetCharacters();
            battleViewMediator.ShowCharacters(characters);
        }
        // 显示开始
        ShowBattleStartText();
    }

    /// <summary>
    /// 开始战斗
    /// </summary>
    private void DoInTheBattle(int dt)
    {
        // Actions are paced by their cost times: the next one is taken only when battleTime passes
        // the previous action's costTime. With costTime 800 and dt 16 this takes 51 ticks (816
        // ms), and the overshoot is discarded when battleTime resets.
        battleTime += dt;
        if (battleTime > battleActionDuration)
        {
            if (battleActionList.Count > 0)
            {
                // Taken from the front, so actions play first-in, first-out.
                BattleInfo.Action action = battleActionList[0];
                battleActionList.RemoveAt(0);
                string text = battleActionParser.Parse(action);
                AddBattleLogText(text);
                if (battleViewMediator != null)
                {
                    battleViewMediator.ShowActionEffect(action);
                    if (currentBattleInfo.battleType == 3)
                    {
                        battleViewMediator.ShowSkipButton(true);
                    }
                }
                // The duration of the action just shown becomes the delay before the next action,
                // or before BattleEnd once the queue is empty.
                battleActionDuration = action.costTime;
            }
            else
            {
                // An empty queue ends the battle only after the last action's duration has
                // elapsed, because this branch sits behind the same timing check.
                EnterBattleState(BattleState.BattleEnd);
            }
            battleTime = 0;
        }
    }

    /// <summary>
    /// 竞技场跳过战斗
    /// </summary>
    public void SkilPvPBattle()
    {
        // Only type 3 battles may be skipped. For any other type the skip button is hidden, a
        // notice is shown and nothing else changes.
        if (currentBattleInfo.battleType != 3)
        {
            battleViewMediator.ShowSkipButton(false);
            NoticeManager.Instance.pushNotice("竞技场战斗才允许跳过战斗！");
            return;
        }
        // Emptying the queue and feeding 1000 ms into DoInTheBattle sends the battle to BattleEnd
        // at once when the current action has less than that left. Otherwise BattleEnd follows on
        // the normal update once that action's costTime has passed.
        battleActionList.Clear();
        DoInTheBattle(1000);
    }

    /// <summary>
    /// 战斗结束
    /// </summary>
    private void DoBattleEnd()
    {
        // Writes the result to the log and the view, adds award lines only on a win, opens the
        // settlement popup for type 6 battles and ends with the separator lines.
        string text = string.Empty;
        // 跳过战斗备用View
        if (currentBattleInfo.battleType == 3)
        {
            battleViewMediator.ShowSkipButton(false);
        }

        // fightResult 0 is the only losing value; any other value takes the win branch.
        if (currentBattleInfo.fightResult == 0) // 玩家失败
        {
            if (battleViewMediator != null)
            {
                battleViewMediator.ShowLose();
            }
            text = battleActionParser.GetFightLogConfigText(8);// 胜负
            AddBattleLogText(text);
            ShowSearchingAni();
        }
        else // 玩家胜利
        {
            if (battleViewMediator != null)
            {
                battleViewMediator.ShowWin();
            }
            text = battleActionParser.GetFightLogConfigText(7);// 胜负
            AddBattleLogText(text);
            // Coin, exp and drop lines are written only when an award object is present.
            if (currentBattleInfo.award != null)
            {
                text = battleActionParser.GetFightLogConfigText(9, new string[] { currentBattleInfo.award.coin.ToString() });
                AddBattleLogText(text);
                text = battleActionParser.GetFightLogConfigText(10, new string[] { currentBattleInfo.award.exp.ToString() });
                AddBattleLogText(text);
                AddDropItemLogs(currentBattleInfo.award);
            }
        }

        // 精英怪副本结算界面
        if (currentBattleInfo.battleType == 6)
        {
            // Type 6 battles get a win or lose popup, and the award is passed to it in both cases,
            // even when it is null.
            GameObject popWinOrLostViewAsset;
            if (currentBattleInfo.fightResult == 0)// 玩家失败
            {
                popWinOrLostViewAsset = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EliteBossLoseView], false);
            }
            else
            {
                popWinOrLostViewAsset = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EliteBossWinView], false);
            }
            Params popParam = new Params();
            popParam.Set("battleAward", currentBattleInfo.award);
            UIManager.Instance.PopUI(popWinOrLostViewAsset, popParam);
        }
        // 战斗结算额外道具奖励（暂时废弃）
        if (currentBattleInfo.battleType == 2 && currentBattleInfo.fightResult == 0)
        {
        }
        // 战斗结算没有额外金币经验
        if (ObjectUtility.ContainProperty(currentBattleInfo, "award") &&
            ObjectUtility.ContainProperty(currentBattleInfo.award, "coin") &&
            ObjectUtility.ContainProperty(currentBattleInfo.award, "exp"))
        {
        }
        // Two blank lines separate this battle's log from the following one.
        AddBattleBlankLine();
        AddBattleBlankLine();
    }

    /// <summary>
    /// 添加掉落信息到日志
    /// </summary>
    private void AddDropItemLogs(BattleAward award)
    {
        // 掉落
        if (award.drop != null)
        {
            #region 装备
            // 添加装备战斗日志
            foreach (DropAward.Equip equip in award.drop.equip)
            {
                // Equipment quality 1 to 5 selects log templates 13 to 17, each filled with the
                // count. Any other quality leaves dropLog empty, and an empty line is still
                // logged.
                string dropLog = string.Empty;
                switch (equip.quality)
                {
                    case 1:
                        dropLog = battleActionParser.GetFightLogConfigText(13, new string[] { equip.count.ToString() });
                        break;
                    case 2:
                        dropLog = battleActionParser.GetFightLogConfigText(14, new string[] { equip.count.ToString() });
                        break;
                    case 3:
                        dropLog = battleActionParser.GetFightLogConfigText(15, new string[] { equip.count.ToString() });
                        break;
                    case 4:
                        dropLog = battleActionParser.GetFightLogConfigText(16, new string[] { equip.count.ToString() });
                        break;
                    case 5:
                        dropLog = battleActionParser.GetFightLogConfigText(17, new string[] { equip.count.ToString() });
                        break;
                }
                AddBattleLogText(dropLog);

                // 如果有卖出金币
                if (equip.sellCoin > 0)
                {
                    // A sell-coin line follows only when the piece was sold for more than zero.
                    string sellCoin = battleActionParser.GetFightLogConfigText(18, new string[] { equip.sellCoin.ToString() });
                    AddBattleLogText(sellCoin);
                }
            }
            // 固定装备掉落
            foreach (DropAward.DetailEquip dropDetailEquip in award.drop.detailEquip)
            {
                // Entries whose id has no equipment config are skipped with no log line.
                equipData equipCfgData = dataManager.GetData<equipData>(dropDetailEquip.itemId);
                if (equipCfgData == null)
                {
                    continue;
                }
                string dropLog = string.Empty;
                // The filler is built from level, name and count with a trailing space: level 30,
                // name Blade and count 2 give "LV30 Blade * 2 ". Quality 1 to 5 then picks
                // templates 38 to 42.
                string itemValue = "LV" + equipCfgData.level + " " + equipCfgData.name + " * " +
                        dropDetailEquip.count + " ";
                switch (equipCfgData.quality)
                {
                    case 1:
                        dropLog = battleActionParser.GetFightLogConfigText(38, new string[] { itemValue });
                        break;
                    case 2:
                        dropLog = battleActionParser.GetFightLogConfigText(39, new string[] { itemValue });
                        break;
                    case 3:
                        dropLog = battleActionParser.GetFightLogConfigText(40, new string[] { itemValue });
                        break;
                    case 4:
                        dropLog = battleActionParser.GetFightLogConfigText(41, new string[] { itemValue });
                        break;
                    case 5:
                        dropLog = battleActionParser.GetFightLogConfigText(42, new string[] { itemValue });
                        break;
                }
                AddBattleLogText(dropLog);

                // 如果有卖出金币
                if (dropDetailEquip.sellCoin > 0)
                {
                    string sellCoin = battleActionParser.GetFightLogConfigText(18, new string[] { dropDetailEquip.sellCoin.ToString() });
                    AddBattleLogText(sellCoin);
                }
            }
            #endregion
            #region 道具
            foreach (DropAward.Item dropItem in award.drop.item)
            {
                // Items use the same templates 38 to 42 as fixed equipment but have no level
                // prefix, for example "Potion * 3 ". Items without config are skipped.
                itemData itemCfgData = dataManager.GetData<itemData>(dropItem.itemId);
                if (itemCfgData == null)
                {
                    continue;
                }
                string itemValue = itemCfgData.name + " * " + dropItem.itemCount + " ";
                string dropLog = string.Empty;
                switch (itemCfgData.quality)
                {
                    case 1:
                        dropLog = battleActionParser.GetFightLogConfigText(38, new string[] { itemValue });
                        break;
                    case 2:
                        dropLog = battleActionParser.GetFightLogConfigText(39, new string[] { itemValue });
                        break;
                    case 3:
                        dropLog = battleActionParser.GetFightLogConfigText(40, new string[] { itemValue });
                        break;
                    case 4:
                        dropLog = battleActionParser.GetFightLogConfigText(41, new string[] { itemValue });
                        break;
                    case 5:
                        dropLog = battleActionParser.GetFightLogConfigText(42, new string[] { itemValue });
                        break;
                }
                AddBattleLogText(dropLog);
            }
            #endregion
            #region 宝物
            foreach (DropAward.Treasure dropTreasure in award.drop.treasure)
            {
                string treasureDropText = string.Empty;
                // 潜力
                if (dropTreasure.state == 2)
                {
                    // With state 2, itemIds 40001, 40002 and 40003 pick templates 19, 20 and 21,
                    // filled with the count. Any other itemId logs an empty line.
                    switch (dropTreasure.itemId)
                    {
                        case 40001:
                            treasureDropText = battleActionParser.GetFightLogConfigText(19, new string[] { dropTreasure.count.ToString() });
                            break;
                        case 40002:
                            treasureDropText = battleActionParser.GetFightLogConfigText(20, new string[] { dropTreasure.count.ToString() });
                            break;
                        case 40003:
                            treasureDropText = battleActionParser.GetFightLogConfigText(21, new string[] { dropTreasure.count.ToString() });
                            break;
                    }
                    AddBattleLogText(treasureDropText);
                }
                // 藏宝图
                else
                {
                    // Any other state picks templates 22 to 24 by the same itemIds, then fills
                    // them with the contained items listed in one string.
                    switch (dropTreasure.itemId)
                    {
                        case 40001:
                            treasureDropText = battleActionParser.GetFightLogConfigText(22);
                            break;
                        case 40002:
                            treasureDropText = battleActionParser.GetFightLogConfigText(23);
                            break;
                        case 40003:
                            treasureDropText = battleActionParser.GetFightLogConfigText(24);
                            break;
                    }
                    string itemValue = string.Empty;
                    // Contained items without config are left out of the list. Two items with
                    // counts 1 and 4 give "A * 1 B * 4 ".
                    foreach (DropAward.Item itemState in dropTreasure.item)
                    {
                        itemData itemCfgData = dataManager.GetData<itemData>(itemState.itemId);
                        if (itemCfgData != null)
                        {
                            itemValue += itemCfgData.name + " * " + itemState.itemCount + " ";
                        }
                    }
                    treasureDropText = HTMLTextParser.FillParams(treasureDropText, new string[] { itemValue });
                    AddBattleLogText(treasureDropText);
                }
            }
            #endregion
        }
    }

    /// <summary>
    /// 等待战斗中
    /// </summary>
    private void DoWaitingForBattle(int dt)
    {
        // Counts toward the next battle request: waitingTime covers the whole wait, and
        // waitingTimeSecond paces the once-a-second redraws.
        waitingTime += dt;
        waitingTimeSecond += dt;
        // waitingBattleTime is in seconds here, so 10 gives a 10000 ms wait.
        int waitTime = waitingBattleTime * 1000;
        if (waitingTime > waitTime)
        {
            waitingTime = 0;
            // Clearing the flag makes the next waiting phase start a fresh log line instead of
            // overwriting this one.
            waitingFirstFlag = false;
            string strText = freeTypeFontParser.GetFreeTypeText(5, new string[] { "0" });
            ReplaceLast(strText);
            // RequestBattle resolves at once to BeforeBattleStart, which takes the next queued
            // battle or starts the searching countdown.
            EnterBattleState(BattleState.RequestBattle);
            ShowSearchingAni();
        }
        else if (waitingTimeSecond > 1000)
        {
            // Whole seconds left, truncated: with a 10000 ms wait and waitingTime 1016 this is
            // 8984 / 1000 = 8.
            int cd = Mathf.FloorToInt((waitTime - waitingTime) / 1000);
            string num = cd.ToString();
            // The first redraw of a wait appends a new line; later redraws replace that same line,
            // so the countdown updates in place.
            if (!waitingFirstFlag)
            {
                string strText = freeTypeFontParser.GetFreeTypeText(5, new string[] { num });
                AddBattleLogText(strText);
                ShowCD(cd);
                waitingFirstFlag = true;
                ShowSearchingAni();
            }
            else
            {
                string strText = freeTypeFontParser.GetFreeTypeText(5, new string[] { num });
                ShowCD(cd);
                ReplaceLast(strText);
                ShowSearchingAni();
            }
            waitingTimeSecond = 0;
        }
    }

    /// <summary>
    /// Call once per tick with the elapsed milliseconds. oneBattleDuration counts every tick in
    /// every phase.
    /// </summary>
    public void UpdateBattleState(int dt)
    {
        oneBattleDuration += dt;
        switch (battleState)
        {
            case BattleState.BeforeBattleStart:
                DoBeforeBattleStart(dt);
                break;
            case BattleState.InTheBattle:
                DoInTheBattle(dt);
                break;
            case BattleState.BattleEnd:
                battleEndTime += dt;
                // The result stays on screen for just over 2000 ms before the waiting countdown
                // begins.
                if (battleEndTime > 2000)
                {
                    EnterBattleState(BattleState.WaitingForBattle);
                    battleEndTime = 0;
                }
                break;
            case BattleState.WaitingForBattle:
                DoWaitingForBattle(dt);
                break;
        }
    }

    public int NumBattleInfoList()
    {
        // Returns 0 before InitModel has created the queue.
        return battleInfoList != null ? battleInfoList.Count : 0;
    }

    public void ClearBattleInfoList()
    {
        if (battleInfoList != null)
        {
            battleInfoList.Clear();
        }
    }

    public void AddBattleInfo(BattleInfo info)
    {
        // Null infos are dropped, so every queued entry is non-null when GetBattleInfo hands it
        // out.
        if (info != null)
        {
            battleInfoList.Add(info);
        }
    }

    public void AddBattleInfoAction(BattleInfo.Action action)
    {
        // Null actions are dropped before they reach the playback queue.
        if (action != null)
        {
            battleActionList.Add(action);
        }
    }

    /// <summary>
    /// 获得一份战斗数据
    /// </summary>
    private bool GetBattleInfo()
    {
        // Dequeues the oldest battle into currentBattleInfo. When the queue is empty it returns
        // false, and currentBattleInfo keeps the previous battle.
        if (battleInfoList.Count > 0)
        {
            currentBattleInfo = battleInfoList[0];
            battleInfoList.RemoveAt(0);
            return true;
        }
        return false;
    }

    /// <summary>
    /// This and the helpers below forward to the mediator, which is looked up by name on every
    /// call, and they do nothing when it is not registered.
    /// </summary>
    private void AddBattleLogText(string text)
    {
        if (battleViewMediator != null)
        {
            battleViewMediator.AddBattleText(text);
        }
    }

    private void ReplaceLast(string text)
    {
        if (battleViewMediator != null)
        {
            battleViewMediator.ReplaceLast(text);
        }
    }

    private void AddBattleBlankLine()
    {
        if (battleViewMediator != null)
        {
            battleViewMediator.AddBattleBlankLine();
        }
    }

    private void ShowCD(int cd)
    {
        if (battleViewMediator != null)
        {
            battleViewMediator.SetCountDown(cd);
        }
    }

    private void ShowSearchingAni()
    {
        if (battleViewMediator != null)
        {
            battleViewMediator.ShowSearchingAni();
        }
    }

    private void HideSearchingAni()
    {
        if (battleViewMediator != null)
        {
            battleViewMediator.HideSearchingAni();
        }
    }

    private void ShowBattleStartText()
    {
        if (battleViewMediator != null)
        {
            battleViewMediator.ShowBattleStartText();
        }
    }

    public void SetBattleStatisticsData(HPMapStatisticsSync data)
    {
        battleStatData = data;
    }
}
