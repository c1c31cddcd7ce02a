/*
 * Fills the clickable battle statistics panel from an HPMapStatisticsSync record. Label A shows
 * the fight count, win rate and hourly experience. Label B shows the average duration, equipment
 * drop rate and hourly coins. Each rate gets an " x ratio" suffix only when its ratio is nonzero.
 * Label C estimates the time to the next level from the level experience table and is blank at
 * level 90 or above. Clicking anywhere on the panel sends "HideBattleStat".
 */
using UnityEngine;
using Player;

public class BattleStat  : AbstractBattleGameObject {

	public BattleStat(Transform trans) : base(trans) {
        panelButton = trans.GetComponent<UIButton>();
		labelA = trans.FindChild("Labels/Label A").GetComponent<UILabel>();
		labelB = trans.FindChild("Labels/Label B").GetComponent<UILabel>();
		labelC = trans.FindChild("Labels/Label C").GetComponent<UILabel>();
		
		// The click is registered on the root view object, so the whole panel acts as the button.
		UIEventListener.Get(viewGameObject).onClick = OnPanelButtonClick;
	}
	
	public void SetBattleStatData(Battle.HPMapStatisticsSync data, RoleInfo roleInfo)
	{
        string text = "战斗次数：" + data.fightTimes + "/小时\n";
        text += "战斗胜率：" + data.winRate + "%\n";
        if (data.expRatio != 0)
        {
            text += "经验获得：[00ff00]" + data.expRate + "/小时 x " + data.expRatio + "[-]";
        }
        else
        {
            text += "经验获得：[00ff00]" + data.expRate + "/小时[-]";
        }
		
        labelA.text = text;

        text = "平均战斗时长：" + data.averageTime + "/小时\n";
        if (data.equipRatio != 0)
        {
            text += "　　装备掉率：" + data.equipRate + "% x " + data.equipRatio + "\n";
        }
        else
        {
            text += "　　装备掉率：" + data.equipRate + "%\n";
        }
		
        if (data.coinRatio != 0)
        {
            text += "　　金币获得：[00ff00]" + data.coinRate + "/小时 x " + data.coinRatio + "[-]";
        }
        else
        {
            text += "　　金币获得：[00ff00]" + data.coinRate + "/小时[-]";
        }
		
        labelB.text = text;
		if(roleInfo.level >= 90)
		{
			labelC.text = string.Empty;
		}
		else
		{
			roleLevelExpData expData = DataManager.Instance.GetData<roleLevelExpData>( roleInfo.level);
			// leftExp is the table's experience for the current level minus the current
			// experience, for example 5000 - 2000 = 3000.
			int leftExp = expData.exp - roleInfo.exp;
        	// A ratio of 0 counts as 1. Example: 3000 exp left at 2000/hour x 1 gives 1.5 hours,
        	// which reads 1 hour 30 minutes. An expRate of 0 leaves out the time estimate.
        	if (data.expRate == 0)
        	{
        		labelC.text = "[ff00ff]人物升级至LV" + (roleInfo.level + 1) + "还需要" + leftExp + "经验[-]";
        		return;
        	}
        	float leftTime = (float)leftExp / (data.expRate * ((data.expRatio == 0) ? 1 : data.expRatio));
        	int leftHour = (int)leftTime;
        	// Minutes are the fractional hours times 60, truncated, so 1.75 hours gives 1 hour 45
        	// minutes.
        	float temp = leftTime - leftHour;
        	int leftMinutes = (int)(temp * 60);
			labelC.text = "[ff00ff]人物升级至LV" + (roleInfo.level + 1) + "还需要" + leftExp + "经验，约需要" + leftHour + "小时" + leftMinutes + "分[-]";
		}
	}

    private void OnPanelButtonClick(GameObject go)
	{
		SendNotification("HideBattleStat");
	}
	
    private UIButton panelButton;
    private UILabel labelA;
    private UILabel labelB;
    private UILabel labelC;
}
