/*
 * Handles the mission list packet: it dispatches the decoded infos under itemlist to the daily
 * gift panel event. On the first call only, it pops the daily gift UI if any mission has tag set.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using ProtoBuf;
using Mission;
using UnityEngine;

public class MissionCommand:MacroCommand
{
	public MissionCommand()
	{

	}
	/// <summary>
	/// Static, so the automatic popup opens at most once until something sets this back to false.
	/// </summary>
	public static bool IsPop = false;
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
		HPMissionListS task = Serializer.Deserialize<HPMissionListS>(packet.generateStream());
		List<HPMissionInfo> list = task.infos;
		KEventArgs itemArgs = new KEventArgs();
		itemArgs.data["itemlist"] = list;
		ModelManager.Instance.kDispatcher.Dispach(DailyGiftPanel.MissionUpdata, itemArgs);
		if(!IsPop)
		{
			IsPop = true;
			foreach(var item in list)
			{
				if(item.tag)
				{
					GameObject win = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.DailyGiftUI], false);
                    UIManager.Instance.PopUI(win, null);
					break;
				}
			}
		}		
	}
}
