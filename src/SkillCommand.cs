/*
 * Handles a server skill packet routed as a PureMVC notification whose body is a Packet. For the
 * full skill sync opcode it deserializes HPSkillInfoSync with protobuf, upserts each SkillInfo
 * into SkillModel, stores the specialty level and dispatches SKILL_INFO_SYNC_S. The carry-result
 * opcode takes no action. The loading indicator named LOADING_NAME is ended after every packet,
 * including failed ones. The class also holds the shared event names and bag key prefixes.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Skill;
using ProtoBuf;
using System;
using System.IO;

public class SkillCommand : MacroCommand {

	public override void Execute (INotification notification)
    {
		base.Execute (notification);
		Packet packet=notification.Body as Packet;
		Stream st=packet.generateStream();
		switch(packet.getOpcode())
        {
			case (int)PacketManager.ServerProto.SKILL_INFO_ALL_YC://技能信息同步
				// A parse failure is logged and not rethrown, so the EndLoading below still runs.
				try
                {
					Skill.HPSkillInfoSync getData = ProtoBuf.Serializer.Deserialize<Skill.HPSkillInfoSync>(st);

                    SkillModel skillModel = ModelManager.Instance.GetModel<SkillModel>();
					foreach(SkillInfo skill in getData.skillInfos)
                    {
						skillModel.addSkill(skill);
					}
					skillModel.SpecialtySkillLevel = getData.specialtyLevel;

					ModelManager.Instance.kDispatcher.Dispach(SkillCommand.SKILL_INFO_SYNC_S);
				}
                catch(Exception e)
                {
					Debug.LogException(e);

				}
			break;
			case (int)PacketManager.ServerProto.SKILL_CARRY_ALL_RET_YC:
			break;
		}
		
		LoadingMCManager.Instance.EndLoading(SkillCommand.LOADING_NAME);
	}

	public static string LOADING_NAME="SkillCommand";

	public static string SKILL_CHANGE_POP="SKILL_CHANGE_POP";
	public static string SKILL_CHANGE_SELECT="SKILL_CHANGE_SELECT";
	public static string SKILL_CHANGE_ORDER = "SKILL_CHANGE_ORDER";

	public static string SKILL_INFO_SYNC_S="SKILL_INFO_SYNC_S";

    /// <summary>
    /// Indexed by bag number 1 to 3; prefix plus roleId forms the SkillModel key, for example bag 2
    /// of role 1001 gives "s21001". Index 0 is empty.
    /// </summary>
    public static string[] _PRE = { string.Empty, "s1", "s2", "s3" };
}
