using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

using Equip;
using System.IO;
using ProtoBuf;


/// <summary>
/// Handles the equipment sync packet: adds every received item to EquipModel, then notifies
/// listeners.
/// </summary>
public class EquipInfoCommand : MacroCommand
{
	public override void Execute (INotification notification)
	{
		base.Execute (notification);

		Packet packet = notification.Body as Packet;
		Stream stream = packet.generateStream ();

		try {
			// Any deserialize or model error is logged by the catch below; a bad packet
			// may leave the model partly updated without a notification.
			HPEquipInfoSync sync = Serializer.Deserialize<HPEquipInfoSync> (stream);
			EquipModel equipModel = ModelManager.Instance.GetModel<EquipModel> ();
			foreach (EquipInfo info in sync.equipInfos) {
				equipModel.addEquip (info);
			}
			// The new-equipment check is delayed by one second through the cool-time manager
			// rather than run at once.
			CoolTimeManager.Instance.addsCoolTime(1.0f,new CoolTimeManager.coolCallBack(CheckNewEquip));
			ModelManager.Instance.kDispatcher.Dispach("EquipModel.EQUIP_INFO_SYNC_M");
		} catch (Exception e) {
			Debug.LogException (e);
		}
	}

	private void CheckNewEquip( bool isOver ,float leftTime)
	{
		// The callback fires while counting down; work is done only when the timer has finished.
		if (isOver) {
			EquipModel equipModel = ModelManager.Instance.GetModel<EquipModel>();
			if( equipModel.CheckNewEquip() )
			{
			}
		}
	}
}
