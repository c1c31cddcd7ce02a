/*
 * Handles the server reply listing one role's carried skills for three bags. It deserializes
 * HPSkillInfo with protobuf, stores each bag's id list in SkillModel under _PRE[n] + roleId, then
 * raises ROLE_SKILLS_CHANGED through PureMVC and REFRESH_ROLE on the dispatcher. The loading named
 * LOADING_NAME, which ChangeSkillUIContent.onSaveBtnClick starts, is ended after every packet,
 * including failed ones.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.IO;
using ProtoBuf;


public class SkillSyncCommand : MacroCommand
{
	public override void Execute (INotification notification)
	{
		base.Execute(notification);
		Packet packet=notification.Body as Packet;
		
		Stream st=packet.generateStream();
		
		try
		{
			Skill.HPSkillInfo skillInfo =ProtoBuf.Serializer.Deserialize<Skill.HPSkillInfo>(st);

            //成功
            List<int> skill1 = skillInfo.skillId1;
            List<int> skill2 = skillInfo.skillId2;
            List<int> skill3 = skillInfo.skillId3;
            int roleid = skillInfo.roleId;


            SkillModel skillModel = ModelManager.Instance.GetModel<SkillModel>();
            // For example, role 1001 is stored under "s11001", "s21001" and "s31001".
            skillModel.updataRoleSkill(SkillCommand._PRE[1] + roleid, skill1);
            skillModel.updataRoleSkill(SkillCommand._PRE[2] + roleid, skill2);
            skillModel.updataRoleSkill(SkillCommand._PRE[3] + roleid, skill3);

            // Two channels are notified: PureMVC observers and kDispatcher listeners.
            SendNotification("ROLE_SKILLS_CHANGED");
            ModelManager.Instance.kDispatcher.Dispach(RoleModel.REFRESH_ROLE);
		}
		catch(System.Exception e)
		{
			Debug.LogException(e);
		}
		// Runs after the catch, so a parse failure still clears the loading indicator.
		LoadingMCManager.Instance.EndLoading(LOADING_NAME);
	}
	
	public static string LOADING_NAME="SkillSyncCommand";
}
