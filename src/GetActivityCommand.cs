/*
 * Decodes activity-related server packets and turns each one into a dispatcher event for the
 * matching panel. Execute switches on the packet opcode, deserializes the protobuf body into that
 * opcode's response type, copies the needed fields into a KEventArgs and dispatches it by name
 * through ModelManager's kDispatcher. Two static values outlive a single call. registDay is set by
 * the register-duration reply. haveLoginDay is set by the login-gift query and later read by
 * checkLoginRewards, so the claim reply depends on an earlier query. Opcodes with no case raise no
 * event.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using ProtoBuf;
using Activity;


public class GetActivityCommand:MacroCommand 
{
	/// <summary>
	/// Event name checkLoginRewards uses to publish the login-gift badge status.
	/// </summary>
	public const string SHOWLOGINREWARDSNEWMC = "SHOW_LOGIN_REWARDS_NEW_MC";
	public const string NEW_PLAYER_ACT_TIPS = "NEW_PLAYER_ACT_TIPS";
	/// <summary>
	/// Days since registration, set by opcode 80902; it stays 100 until that reply arrives, and
	/// being public static it can be read without an instance.
	/// </summary>
	public static int registDay = 100;
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		// With "as", a body that is not a Packet leaves packet null, and getOpcode then throws.
		Packet packet = notification.Body as Packet;
		switch (packet.getOpcode())
		{
		case 80002://获取所有活动信息
			HPOpenActivitySyncS openActility = Serializer.Deserialize<HPOpenActivitySyncS>(packet.generateStream());
			List<OpenActivity> activityList = openActility.activity;

			// One args object goes to two events: the activity main item list and the daily gift
			// panel both receive the full activity list under "list".
			KEventArgs aosimparam = new KEventArgs ();
			aosimparam.data ["list"] = activityList;
			ModelManager.Instance.kDispatcher.Dispach ("UpdataActivityMainItem",aosimparam);
			//新手礼包
			ModelManager.Instance.kDispatcher.Dispach (DailyGiftPanel.UPDATAITEM,aosimparam);
			break;
		case 80302://查询领取续充情况
			HPContinueRechargeInfoRet infoRet = Serializer.Deserialize<HPContinueRechargeInfoRet>(packet.generateStream());
			int hpday = infoRet.continueRechargedays;
			int info_time = infoRet.surplusTime;
			List<int> hp30201List = infoRet.gotAwardCfgId;

			// day, time and list carry the recharge day count, the remaining time and the config
			// ids already claimed.
			KEventArgs ktUpdatesArgs = new KEventArgs ();
			ktUpdatesArgs.data ["day"] = hpday;
			ktUpdatesArgs.data ["time"] = info_time ;
			ktUpdatesArgs.data ["list"] = hp30201List;

			ModelManager.Instance.kDispatcher.Dispach ("ContinusPay", ktUpdatesArgs);
			break;
		// Continuous-recharge claim reply: it carries one claimed config id, an int rather than a
		// list, under gotid with the updated remaining time.
		case 80304:
			HPGetContinueRechargeAwardRet getAwardRet = Serializer.Deserialize<HPGetContinueRechargeAwardRet>(packet.generateStream());
			int gettime = getAwardRet.surplusTime;
			int gotIds = getAwardRet.gotAwardCfgId;

			KEventArgs continueUpdatesArgs = new KEventArgs ();
			continueUpdatesArgs.data ["time"] = gettime;
			continueUpdatesArgs.data ["gotid"] = gotIds;
			ModelManager.Instance.kDispatcher.Dispach ("ContinuePayUpdate",continueUpdatesArgs);
			break;
		case 81602://登录礼包查询
			HPAccLoginInfoRet accLoginInfoRet = Serializer.Deserialize<HPAccLoginInfoRet>(packet.generateStream());
			int loginDay = accLoginInfoRet.loginDays;
			int logintime = accLoginInfoRet.leftTime;
			List<int> logAwardids = accLoginInfoRet.gotAwardCfgId;

			// Must be stored before checkLoginRewards below, which compares the claimed ids
			// against this day count.
			haveLoginDay = loginDay;

			KEventArgs logArgs = new KEventArgs ();
			logArgs.data ["day"] = loginDay;
			logArgs.data ["time"] = logintime ;
			logArgs.data ["list"] = logAwardids;
			checkLoginRewards( logAwardids );
			ModelManager.Instance.kDispatcher.Dispach ("LoginReward", logArgs);
			break;
		case 81604://登录礼包领取
			HPAccLoginAwardsRet getLogAwardRet = Serializer.Deserialize<HPAccLoginAwardsRet>(packet.generateStream());
			int logtime = getLogAwardRet.leftTime;
			List<int> getId = getLogAwardRet.gotAwardCfgId;

			KEventArgs loginUpdatesArgs = new KEventArgs ();
			loginUpdatesArgs.data ["time"] = logtime;
			loginUpdatesArgs.data ["gotids"] = getId;
			// The claim reply has no day count, so the check uses haveLoginDay from the last 81602
			// query, which is 0 before any query.
			checkLoginRewards( getId );
			ModelManager.Instance.kDispatcher.Dispach ("LoginRewardUpdate",loginUpdatesArgs);
			break;
		//贵族活动
		case 81202:
			HPVipWelfareInfoRet aWelfareInfoRet = Serializer.Deserialize<HPVipWelfareInfoRet>(packet.generateStream());
			int vipAstatus = aWelfareInfoRet.awardStatus;

			KEventArgs AwelffareArgs  = new KEventArgs();
			AwelffareArgs.data["awardStatus"] = vipAstatus;
			ModelManager.Instance.kDispatcher.Dispach("VipWelffare",AwelffareArgs);
			break;
		// The claim reply raises the same VipWelffare event as the 81202 query, carrying only
		// awardStatus, so both arrive in the same shape.
		case 81204:
			HPVipWelfareRewardRet welfareRet = Serializer.Deserialize<HPVipWelfareRewardRet>(packet.generateStream());
			int vipstatus = welfareRet.awardStatus;

			KEventArgs wnArgs  = new KEventArgs();
			wnArgs.data["awardStatus"] = vipstatus;
			ModelManager.Instance.kDispatcher.Dispach("VipWelffare",wnArgs);
			break;
		//单笔充值活动
		case 81002:
			// This event carries two lists: ids that can be claimed and ids already claimed.
			HPSingleRechargeInfoRet singleInfoRet = Serializer.Deserialize<HPSingleRechargeInfoRet>(packet.generateStream());
			List<int> canGetList = singleInfoRet.canGetAwardCfgId;
			int aliveTime = singleInfoRet.surplusTime;
			List<int> gotList = singleInfoRet.gotAwardCfgId;
			KEventArgs ssArgs = new KEventArgs ();
			ssArgs.data ["canGetlist"] = canGetList;
			ssArgs.data ["time"] = aliveTime;
			ssArgs.data ["gotlist"] = gotList;
			ModelManager.Instance.kDispatcher.Dispach ("SingleRecharge",ssArgs);
			break;
		case 81004:
			// gotid holds a single claimed config id, not a list.
			HPSingleRechargeAwardsRet singleAwardsRet = Serializer.Deserialize<HPSingleRechargeAwardsRet>(packet.generateStream());
			int gotTime = singleAwardsRet.surplusTime;			
			int itemId = singleAwardsRet.gotAwardCfgId;
			KEventArgs gotArgs = new KEventArgs ();
			gotArgs.data ["time"] = gotTime;
			gotArgs.data ["gotid"] = itemId;
			ModelManager.Instance.kDispatcher.Dispach ("SingleRechargeUpdate",gotArgs);
			break;
		//贡献奖励
		case 81402:
			// The stage info goes out as ExpeditionWelfare; the 81404 reply below sends the rank
			// list and the player's own rank and total under ContributionRankGet.
			HPExpeditionArmoryInfoRet stageInfo = Serializer.Deserialize<HPExpeditionArmoryInfoRet> (packet.generateStream());
			int currentStage = stageInfo.curStage;
			int aliveTime1 = stageInfo.leftTime;
			List<ExpeditionArmoryStage> stageList = stageInfo.expeditionArmoryStage;
			KEventArgs stageArgs = new KEventArgs();
			stageArgs.data["curStage"] = currentStage;
			stageArgs.data["time"] = aliveTime1;
			stageArgs.data["list"] =stageList;
			ModelManager.Instance.kDispatcher.Dispach ("ExpeditionWelfare",stageArgs);
			break;
		case 81404:
			HPExpeditionArmoryRankingRet rankRet = Serializer.Deserialize<HPExpeditionArmoryRankingRet> (packet.generateStream());
			int selfRank = rankRet.selfRank;
			int selfTotalExp = rankRet.selfTotalExp;
			List<ExpeditionArmoryRankItem> rankList = rankRet.rankItem;
			KEventArgs rankArgs = new KEventArgs();
			rankArgs.data["selfRank"] = selfRank;
			rankArgs.data["selfTotalExp"] = selfTotalExp;
			rankArgs.data["list"] =rankList;
			ModelManager.Instance.kDispatcher.Dispach ("ContributionRankGet",rankArgs);
			break;
		//限时充值
		case 80702:
			HPDoubleRechargeRet info = Serializer.Deserialize<HPDoubleRechargeRet> (packet.generateStream());
			int activetype = info.activityType;
			int lesttime = info.leftTimes;
			List<ActivityRechargeItem> doueItems = info.items;
			KEventArgs args = new KEventArgs();
			args.data["activityType"] = activetype;
			args.data["time"] = lesttime;
			args.data["list"] =doueItems;
			ModelManager.Instance.kDispatcher.Dispach ("LimitedrechargeWelfPanel",args);
			break;
		//注册时长
		case 80902:
			// The day count is stored in static registDay and NEW_PLAYER_ACT_TIPS is raised with
			// no args, so the value travels only through registDay.
			HPRegisterCycleRet regist = Serializer.Deserialize<HPRegisterCycleRet> (packet.generateStream());
			registDay = regist.registerSpaceDays;
			ModelManager.Instance.kDispatcher.Dispach (NEW_PLAYER_ACT_TIPS);
			break;
		//限时购买
		case 81502:
			TimeLimitPurchase limit = Serializer.Deserialize<TimeLimitPurchase> (packet.generateStream());
			KEventArgs limitArgs = new KEventArgs();
			limitArgs.data["leftTime"] = limit.leftTime;
			limitArgs.data["timeLimitItems"] = limit.timeLimitItems;
			ModelManager.Instance.kDispatcher.Dispach ("LimitShopPanel",limitArgs);
			break;
		//新服冲榜
		case 81702:
			NewServerRankReward NewrankRet = Serializer.Deserialize<NewServerRankReward> (packet.generateStream());
			KEventArgs NewrankArgs = new KEventArgs();
			NewrankArgs.data["leftTime"] = NewrankRet.leftTime;
			NewrankArgs.data["selfinfo"] = NewrankRet.self;
			NewrankArgs.data["ranklist"] = NewrankRet.rankInfo;
			ModelManager.Instance.kDispatcher.Dispach ("NewServerRanksRewardPanel",NewrankArgs);
			break;
		//龙宫宝藏
		case 81802:	
			// This case and several later ones put the whole decoded message under info instead of
			// copying fields.
			DragonTreasureInfo treasureRet = Serializer.Deserialize<DragonTreasureInfo> (packet.generateStream());
			KEventArgs treasureArgs = new KEventArgs();
			treasureArgs.data["info"] = treasureRet;
			ModelManager.Instance.kDispatcher.Dispach ("DragonTreasurePanel",treasureArgs);
			break;
		// Accumulated-recharge query; the claim reply 80204 below sends its whole message instead.
		case 80202:
			HPAccRechargeInfoRet accRechargeInfoRet = Serializer.Deserialize<HPAccRechargeInfoRet> (packet.generateStream());
			KEventArgs accRechargeArgs = new KEventArgs();
			accRechargeArgs.data["leftTime"] = accRechargeInfoRet.surplusTime;
			accRechargeArgs.data["accGold"] = accRechargeInfoRet.accRechargeGold;
			accRechargeArgs.data["cfgIds"] = accRechargeInfoRet.gotAwardCfgId;
			ModelManager.Instance.kDispatcher.Dispach ("AccRecharge2Panel",accRechargeArgs);
			break;
		case 80204:
			HPGetAccRechargeAwardRet rechargeAwardRet = Serializer.Deserialize<HPGetAccRechargeAwardRet> (packet.generateStream());
			KEventArgs rechargeAwardArgs = new KEventArgs();
			rechargeAwardArgs.data["info"] = rechargeAwardRet;
			ModelManager.Instance.kDispatcher.Dispach ("AccRecharge2PanelRet",rechargeAwardArgs);
			break;

		case 81902:
			HPGemPalaceRet gemRent = Serializer.Deserialize<HPGemPalaceRet>(packet.generateStream());
			KEventArgs gemArgs = new KEventArgs();
			gemArgs.data["leftTime"] = gemRent.leftTime;
			ModelManager.Instance.kDispatcher.Dispach ("GemPalacePanel", gemArgs);
			break;
		case  81904:
			// REFRESH_ITEM is raised on every combine reply, but GEM_PALACE_COMBINE is raised only
			// when upItemId is positive; it carries the id under "ID" through Set rather than
			// through data.
			HPGemPalaceCombineRet comRent = Serializer.Deserialize<HPGemPalaceCombineRet>(packet.generateStream());
			int upItemId = comRent.upItemId;
			ModelManager.Instance.kDispatcher.Dispach (ItemModel.REFRESH_ITEM);
            KEventArgs combineArgs = new KEventArgs();
            combineArgs.Set("ID", upItemId);
			if (upItemId > 0) {
				ModelManager.Instance.kDispatcher.Dispach ("GEM_PALACE_COMBINE", combineArgs);
			}
            break;

		case 81804:
			DragonTreasureBuyRet treasureBuyRet = Serializer.Deserialize<DragonTreasureBuyRet>(packet.generateStream());
			KEventArgs treasureBuyArgs = new KEventArgs();
			treasureBuyArgs.data["info"] = treasureBuyRet;
			ModelManager.Instance.kDispatcher.Dispach ("DRAGON_BUY",treasureBuyArgs);
			break;

		case 80404:
			HPGetAccConsumeAwardRet accConsumeAwardRet = Serializer.Deserialize<HPGetAccConsumeAwardRet>(packet.generateStream());
			KEventArgs accConsumeAwardArgs = new KEventArgs();
			accConsumeAwardArgs.data["info"] = accConsumeAwardRet;
			ModelManager.Instance.kDispatcher.Dispach ("ACCCONSUME_REWARD",accConsumeAwardArgs);
			break;
		    
		// The 80402 query and the 80404 claim reply raise separate events, each carrying the whole
		// decoded message.
		case 80402:
			HPAccConsumeInfoRet accConsumeInfoRet = Serializer.Deserialize<HPAccConsumeInfoRet>(packet.generateStream());
			KEventArgs accConsumeInfoArgs = new KEventArgs();
			accConsumeInfoArgs.data["info"] = accConsumeInfoRet;
			ModelManager.Instance.kDispatcher.Dispach ("ACCCONSUME_INFO",accConsumeInfoArgs);
			break;
			
	//	进入转盘界面刷新数据
			case 82002:
			CrazyTurntableInfo crazyTurntableInfo = Serializer.Deserialize<CrazyTurntableInfo>(packet.generateStream());
			KEventArgs turnTableInfoArgs = new KEventArgs();
			turnTableInfoArgs.data["info"] = crazyTurntableInfo;
			ModelManager.Instance.kDispatcher.Dispach ("CRAZY_TURN_REFRESH",turnTableInfoArgs);
			break;						
	//	翻盘		
		case 82004:
			// One spin reply raises two events: LOTTERY_DRAW with the full reply, then
			// CRAZY_TURN_REFRESH with its nested turntable info, the same event that 82002 raises.
			CrazyTurnGetRet crazyTurnGetRet = Serializer.Deserialize<CrazyTurnGetRet>(packet.generateStream());
			//刷新老虎机界面的积分
			KEventArgs  crazyTurnGetArgs = new KEventArgs();
			crazyTurnGetArgs.data["info"] = crazyTurnGetRet;
			ModelManager.Instance.kDispatcher.Dispach ("LOTTERY_DRAW",crazyTurnGetArgs);
			//刷新转盘界面gem
			CrazyTurntableInfo turnTableInfo = crazyTurnGetRet.info;
			KEventArgs turnTableInfoUpdateArgs = new KEventArgs();
			turnTableInfoUpdateArgs.data["info"] = turnTableInfo;
			ModelManager.Instance.kDispatcher.Dispach ("CRAZY_TURN_REFRESH",turnTableInfoUpdateArgs);
			break;
		//兑换后刷新包裹
		case 82006:
			// CREDITS_EXCHANGE and REFRESH_CREDITS receive the same args object.
			CrazyTurnExchangeRet crazyTurnExRet = Serializer.Deserialize<CrazyTurnExchangeRet>(packet.generateStream());
			KEventArgs crazyTurnExArgs = new KEventArgs();
			crazyTurnExArgs.data["info"] = crazyTurnExRet;
			ModelManager.Instance.kDispatcher.Dispach ("CREDITS_EXCHANGE",crazyTurnExArgs);
			ModelManager.Instance.kDispatcher.Dispach ("REFRESH_CREDITS",crazyTurnExArgs);
			break;
		}
	}
	/// <summary>
	/// Login day count from the last 81602 reply; because it is static it persists across command
	/// instances, and it is 0 until the first reply.
	/// </summary>
	private static int haveLoginDay;
	/// <summary>
	/// Publishes a status of 0, 1 or 2 under loginNewMcStatus. The status is 2 when a day from 1 up
	/// to the smaller of haveLoginDay and 7 is missing from ids. It is 1 when all those days are
	/// claimed but fewer than 7 days have passed. It is 0 once 7 or more days have passed and days
	/// 1 to 7 are all claimed. Example: haveLoginDay 3 with ids {1,2} gives 2, and with {1,2,3}
	/// gives 1.
	/// </summary>
	private void checkLoginRewards(List<int> ids ){
		int mcStatus = 0;
		// Only days 1 to 7 are checked, and the loop stops at the first unclaimed day, so mcStatus
		// is at most 1 here.
		for (int i=1; i <=haveLoginDay && i<8; i++) {
			if( !ids.Contains(i) ){
				mcStatus ++;
				break;
			}
		}
		// An unclaimed day, or fewer than 7 days so far, adds one; an unclaimed day therefore ends
		// at 2.
		if(haveLoginDay < 7 || 0 < mcStatus ){
			mcStatus ++;
		}
		KEventArgs aa = new KEventArgs ();
		aa.data ["loginNewMcStatus"] = mcStatus;
		ModelManager.Instance.kDispatcher.Dispach (SHOWLOGINREWARDSNEWMC, aa);
	}


}
