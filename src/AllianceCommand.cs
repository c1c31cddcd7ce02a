/*
 * Handles alliance server replies: Execute takes the Packet in the notification body, switches on
 * its opcode, deserializes the matching protobuf message and then stores it in AllianceModel,
 * dispatches it to listeners inside a KEventArgs, or sends a scene change notification. Views such
 * as the member, ranking, damage and search pages subscribe to the string keys declared here and
 * read either the event data or the model. After the switch the loading indicator named by
 * LOADING_NAME is ended, whichever opcode arrived.
 */
using System.Collections.Generic;

using PureMVC.Interfaces;
using PureMVC.Patterns;
using ProtoBuf;

public class AllianceCommand:MacroCommand
{
    /// <summary>
    /// Key passed to EndLoading at the end of Execute, so a loading indicator started under this
    /// same name is closed whatever opcode arrived.
    /// </summary>
    public static string LOADING_NAME = "AllianceCommand";
    /// <summary>
    /// Holds the same string as JOIN_LIST_REFERSH, so a listener registered under either name
    /// receives the 9017 dispatch.
    /// </summary>
    public static string CAN_JOIN_LIST_REFERSH = "JoinRefreshList";
    public static string JOIN_LIST_REFERSH = "JoinRefreshList";
    public static string RANK_LIST_REFERSH = "RankRefreshList";
    public static string REFRESH_ALLIANCE_VIEW = "RefreshAllianceView";
    public static string BOSS_HARM = "BossHarm";
    public static string MEMBER_LIST_REFERSH = "AllianceCommand.MEMBER_LIST_REFERSH";
    public static string ALLIANCE_SHOP_LIST = "ALLIANCE_SHOP_LIST";
    public static string REFRESH_HARM_SORT = "RefreshHarmSort";

	public override void  Execute(INotification notification)
    {
        // MacroCommand's own Execute runs its sub-commands before this packet is handled.
        base.Execute(notification);
		Packet packet = notification.Body as Packet;
		AllianceModel allianceModel = ModelManager.Instance.GetModel<AllianceModel>();
		switch (packet.getOpcode())
		{
			//--------Enter alliance ------//
			case 9021:
			{
				Alliance.HPAllianceEnterS allianceEnterS = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceEnterS>(packet.generateStream());
				// Records both the alliance flag and the player's own member entry; only a player
				// without an alliance is sent to the no-alliance scene, while the view refresh is
				// dispatched in both cases.
				allianceModel.HasAlliance = allianceEnterS.hasAlliance;
				allianceModel.MyMemberInfo = allianceEnterS.myInfo;
				if (!allianceModel.HasAlliance){
					Params changeSceneParams = new Params();
					changeSceneParams.Set("ID", MainContain.SceneType.NoAllianceId);
					SendNotification("MainContainMediator.CHANGE_SCENE", changeSceneParams);
				}
				ModelManager.Instance.kDispatcher.Dispach(REFRESH_ALLIANCE_VIEW);
				break;		
			}
			//--------Request allianceInfo ------//
			case 9002:
			{
				Alliance.HPAllianceInfoS allianceInfoS = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceInfoS>(packet.generateStream());
				// The info is stored before the check, so GetMyAllianceInfo reads this reply:
				// non-null switches to the alliance scene and refreshes the view, null switches to
				// the no-alliance scene with no refresh.
				allianceModel.setAllianceInfo(allianceInfoS);
				if (allianceModel.GetMyAllianceInfo() !=null){
					Params changeSceneParams = new Params();
					changeSceneParams.Set("ID", MainContain.SceneType.AllianceId);
					SendNotification("MainContainMediator.CHANGE_SCENE", changeSceneParams);
					ModelManager.Instance.kDispatcher.Dispach(REFRESH_ALLIANCE_VIEW);
				}else{
					Params changeSceneParams = new Params();
					changeSceneParams.Set("ID", MainContain.SceneType.NoAllianceId);
					SendNotification ("MainContainMediator.CHANGE_SCENE", changeSceneParams);
				}
				break;		
			}
			//--------Request join List ------//
			case 9017:
			{ 
				Alliance.HPAllianceJoinListS allianceJoinList = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceJoinListS>(packet.generateStream());
				KEventArgs eventArgs = new KEventArgs();
				// The whole reply object goes under "refreshList", not one of its fields;
				// AllianceSearchUIContent closes its popup on this event.
				eventArgs.data["refreshList"] = allianceJoinList;
				ModelManager.Instance.kDispatcher.Dispach(CAN_JOIN_LIST_REFERSH,eventArgs);
				break;
			}
			//--------Request allianceMembers ------//
			case 9006:
			{				
				Alliance.HPAllianceMemberS allianceMembersS = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceMemberS>(packet.generateStream());
				// Members go into the model rather than the event, so listeners such as
				// AllianceMemberContent read them back through GetMembers; this dispatch goes
				// through ModelManager.Instance.Dispach rather than kDispatcher.
				allianceModel.setAllianceMembers(allianceMembersS.memberList);
				ModelManager.Instance.Dispach(MEMBER_LIST_REFERSH);
				break;
			}
			//--------Request Alliance Ranking ------//
			case 9019:
			{
				Alliance.HPAllianceRankingS allianceRanking = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceRankingS>(packet.generateStream());
				KEventArgs eventArgs = new KEventArgs();
				// Only the rankings list is passed, under the key "rankList".
				eventArgs.data["rankList"] = allianceRanking.rankings; 
				ModelManager.Instance.kDispatcher.Dispach(RANK_LIST_REFERSH,eventArgs);
				break;			
			}
			//--------RefreshAllianceFightBossH ------//
			case 9022:
			{
				Alliance.HPAllianceBossHarmS bossHarm = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceBossHarmS>(packet.generateStream());
				KEventArgs eventArgs = new KEventArgs();
				eventArgs.data["harm"] = bossHarm.value; 
				ModelManager.Instance.kDispatcher.Dispach(BOSS_HARM,eventArgs);
				break;			
			}
			//--------Request AllianceShopList ------//
			case 9014:
			{
				Alliance.HPAllianceShopS shopList = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceShopS>(packet.generateStream());
				KEventArgs eventArg= new KEventArgs();
				eventArg.data["items"] = shopList.items;
				ModelManager.Instance.kDispatcher.Dispach(ALLIANCE_SHOP_LIST,eventArg);
				break;	
			}
			//--------Request HarmSort ------//
			case 9008:
			{
				Alliance.HPAllianceHarmSortS harmSort = ProtoBuf.Serializer.Deserialize<Alliance.HPAllianceHarmSortS>(packet.generateStream());
				KEventArgs eventArg= new KEventArgs();
				// AllianceContributionRankView casts "harmSort" back to List<AllianceHarm>, so the
				// value stored here must stay that list type.
				eventArg.data["harmSort"] = harmSort.harms;
				ModelManager.Instance.kDispatcher.Dispach(REFRESH_HARM_SORT,eventArg);
				break;	
				
			}
			//--------Exit alliance ------//
			case 9004:
			{
				// Leaving needs no payload: the player is moved to the no-alliance scene, and the
				// model's HasAlliance and info are left as they were in this case.
				Params changeSceneParams = new Params();
				changeSceneParams.Set("ID", MainContain.SceneType.NoAllianceId);
				SendNotification ("MainContainMediator.CHANGE_SCENE", changeSceneParams);
				break;
			}
				
		}
        // Runs after the switch for every opcode, including ones with no case, so each packet
        // routed here ends the loading named by LOADING_NAME.
        LoadingMCManager.Instance.EndLoading(LOADING_NAME);
    }
}
