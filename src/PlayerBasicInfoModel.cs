using System.Collections.Generic;
using Login;
using Player;

/// <summary>
/// The player's own data: the login reply, the player info (push 102), the fight counters and
/// settings (push 107) and the titles (push 121). Attribute pushes change single values by
/// Const.playerAttr id. Until the pushes arrive every value reads 0.
/// </summary>
public class PlayerBasicInfoModel : BaseModel
{
	public HPLoginRet LoginRet;

	/// <summary>
	/// Set once the server has sent everything the login needs (push 108).
	/// </summary>
	public bool IsInit = false;

	/// <summary>
	/// The maps shown in the map list: every map up to the first one not yet passed.
	/// </summary>
	public List<mapData> MapList;

	public List<int> TitleList = new List<int>();
	public int SelectedTitle;

	private PlayerInfo playerInfo = new PlayerInfo();
	private HPPlayerStateSync stateInfo = new HPPlayerStateSync();

	public PlayerInfo PlayerInfoData
	{
		get { return playerInfo; }
		set
		{
			playerInfo = value;
			MapList = GetMapList(value.passMapId);
		}
	}

	public HPPlayerStateSync PlayerStateData
	{
		get { return stateInfo; }
		set { stateInfo = value; }
	}

	public int BossFightTimes
	{
		get { return stateInfo.bossFightTimes; }
		set { stateInfo.bossFightTimes = value; }
	}

	private List<mapData> GetMapList(int passMapId)
	{
		List<mapData> list = new List<mapData>();
		foreach (BaseData data in dataManager.GetAllData<mapData>().Values)
		{
			mapData map = data as mapData;
			// MapView marks passMapId + 1 as the new map, so that one is listed too.
			if (map.id <= passMapId + 1)
			{
				list.Add(map);
			}
		}
		list.Sort((a, b) => a.id - b.id);
		return list;
	}

	public int getPlayerId() { return playerInfo.playerId; }
	public int getGold() { return playerInfo.gold; }
	public int getCoin() { return playerInfo.coin; }
	public int getRecharge() { return playerInfo.recharge; }
	public int getVipLevel() { return playerInfo.vipLevel; }
	public int getSmeltValue() { return playerInfo.smeltValue; }
	public int getHonorValue() { return playerInfo.honorValue; }
	public int getReputationValue() { return playerInfo.reputationValue; }
	public int getCurMapId() { return playerInfo.curMapId; }
	public int getPassMapId() { return playerInfo.passMapId; }
	public int getCurrentEquipBagSize() { return playerInfo.equipBagSize; }
	public int GetExtendsNum() { return playerInfo.extendsNum; }
	public string getSignature() { return playerInfo.signature; }
	public bool IsFetchGift() { return playerInfo.fetchGift == 1; }
	public int GetMercenaryRefrashNum() { return playerInfo.mercenaryRefreshNum; }
	public int GetWordExchangeHaveColTime() { return playerInfo.wordExchangeColTime; }

	public int GetEliteFightTimes() { return stateInfo.eliteFightTimes; }
	public int GetEliteFightBuyTimes() { return stateInfo.eliteFightBuyTimes; }
	public int GetQuickBattleRemainingTimes() { return stateInfo.fastFightTimes; }
	public int GetQuickBattleBoughtTimes() { return stateInfo.fastFightBuyTimes; }
	public int getIsChatClose() { return stateInfo.chatClose; }
	public int getIsShowArea() { return stateInfo.showArea; }
	public int getIsMusicOpen() { return stateInfo.musicOn; }
	public int getIsSoundOpen() { return stateInfo.soundOn; }
	public int getIsSellEquip() { return stateInfo.autoSellEquip; }

	/// <summary>
	/// Also tells the elite boss details, which show the count.
	/// </summary>
	public void UpdateEliteTimes(int times, int buyTimes)
	{
		stateInfo.eliteFightTimes = times;
		stateInfo.eliteFightBuyTimes = buyTimes;
		SendNotification(BattleNotifications.UPDATE_ELITE_FIGHT_TIMES);
	}

	/// <summary>
	/// Also tells the map list, which shows the count.
	/// </summary>
	public void UpdateBossFightTimes(int times)
	{
		BossFightTimes = times;
		SendNotification(BattleNotifications.UPDATE_CHALLENGE_BOSS_TIMES, times);
	}

	public void UpdateBossFightBuyTimes(int buyTimes)
	{
		stateInfo.bossFightBuyTimes = buyTimes;
	}

	/// <summary>
	/// Sets the value of a Const.playerAttr id, or adds to it when isAdd is true. Ids this model
	/// does not hold are ignored.
	/// </summary>
	public void UpdateAttr(int attrId, int value, bool isAdd)
	{
		switch ((Const.playerAttr)attrId)
		{
		case Const.playerAttr.GOLD:
			playerInfo.gold = isAdd ? playerInfo.gold + value : value;
			break;
		case Const.playerAttr.COIN:
			playerInfo.coin = isAdd ? playerInfo.coin + value : value;
			break;
		case Const.playerAttr.VIPLEVEL:
			playerInfo.vipLevel = isAdd ? playerInfo.vipLevel + value : value;
			break;
		case Const.playerAttr.SMELT_VALUE:
			playerInfo.smeltValue = isAdd ? playerInfo.smeltValue + value : value;
			break;
		case Const.playerAttr.HONOR_VALUE:
			playerInfo.honorValue = isAdd ? playerInfo.honorValue + value : value;
			break;
		case Const.playerAttr.REPUTATION_VALUE:
			playerInfo.reputationValue = isAdd ? playerInfo.reputationValue + value : value;
			break;
		case Const.playerAttr.BOSS_TIMES:
			UpdateBossFightTimes(isAdd ? BossFightTimes + value : value);
			break;
		case Const.playerAttr.ELITE_MAP_TIMES:
			stateInfo.eliteFightTimes = isAdd ? stateInfo.eliteFightTimes + value : value;
			break;
		}
	}
}
