/*
 * Handles equipment operation responses. Execute reads the packet opcode, deserializes the
 * protobuf body where a case needs it, updates EquipModel for the dress result, and dispatches
 * refresh or completion events through ModelManager. After the switch it ends the loading
 * indicator keyed by EQUIP_LOADINGNAME, whichever opcode arrived.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

using ProtoBuf;
using Player;

/// <summary>
/// 装备分发Command
/// </summary>
public class EquipOprCommand : MacroCommand
{
	public static string SMELT_COMPLETE = "SmeltComplete";
	public static string SMELT_SELECTED_EQUIPS = "SmeltShowSelectedEquips";
	public static string SELL_COMPLETE = "SellComplete";
	public static string REMOVE_EQUIPS = "RemoveEquips";
	public static string EQUIP_ENHANCE_COMPLETE = "EquipEnhanceComplete";
	public static string EXTEND_EQUIP_BAG_SIZE = "EquipBagSize";

	/// <summary>
	/// These names carry the class name as a prefix, unlike the plain names above; listeners must
	/// match the exact string.
	/// </summary>
	public static string EQUIP_COMPOUND = "EquipOprCommand.EQUIP_COMPOUND";
	public static string EQUIP_CREATED = "EquipOprCommand.EQUIP_CREATED";
	public static string EQUIP_REFRASHED = "EquipOprCommand.EQUIP_REFRASHED";

	public static string EQUIP_LOADINGNAME = "EquipOprCommand";

	public override void Execute (INotification notification)
	{
		base.Execute (notification);
		Packet packet = notification.Body as Packet;
		// Opcodes without a case skip every dispatch and only reach the final EndLoading.
		switch (packet.getOpcode()) {
			// 装备 穿戴
		case 5002:
			EquipOpr.HPEquipDressRet dress = Serializer.Deserialize<EquipOpr.HPEquipDressRet> (packet.generateStream ());
		
			
			int roleId = dress.roleId;
			RoleModel roleModel = ModelManager.Instance.GetModel<RoleModel> ();
			EquipModel equipmentModel = ModelManager.Instance.GetModel<EquipModel> ();
			RoleInfo role = roleModel.getRole (roleId);

			
			// Only a positive offEquipId is passed to unDressEquip; zero or a negative id skips
			// it.
			if( dress.offEquipId>0 )
			{
				long offEquipId = dress.offEquipId;
				equipmentModel.unDressEquip( offEquipId);
			}

			// The model is changed before these events go out, so listeners already see the
			// undressed state.
			ModelManager.Instance.Dispach("RefreshEquipBagShow");
			ModelManager.Instance.Dispach("EquipModel.EQUIP_DRESS_M");
			// This case also ends a loading entry keyed by the dress request code, in addition to
			// the EQUIP_LOADINGNAME entry ended after the switch.
			LoadingMCManager.Instance.EndLoading(IXVEVO.code.EQUIP_DRESS_C.ToString());
			break;

		case 5004:
			ModelManager.Instance.Dispach("RefreshEquipBagShow");
			break;

		case 5006:
			ModelManager.Instance.Dispach("RefreshEquipBagShow");
			break;

		case 5008:
			ModelManager.Instance.Dispach("RefreshEquipBagShow");
			break;

		case 5014:
			ModelManager.Instance.kDispatcher.Dispach("RefreshEquipBagShow");
			break;

		case 5010:
			ModelManager.Instance.kDispatcher.Dispach("RefreshEquipBagShow");
			break;

			// 装备打孔
		case 5012:
			EquipOpr.HPEquipPunchRet punch = ProtoBuf.Serializer.Deserialize<EquipOpr.HPEquipPunchRet> (packet.generateStream ());
			ModelManager.Instance.kDispatcher.Dispach ("RefreshEquipBagShow");
			break;

			// 装备 熔炼
		case 5016:
			EquipOpr.HPEquipSmeltInfoRet SmeltInfoRet = ProtoBuf.Serializer.Deserialize<EquipOpr.HPEquipSmeltInfoRet> (packet.generateStream ());
			// The deserialized smelt info reaches EQUIP_REFRASHED listeners under the key
			// PROTO_VO; case 5018 builds the same payload.
			KEventArgs smeltArgs = new KEventArgs ();
			smeltArgs.Set ("PROTO_VO", SmeltInfoRet);
			ModelManager.Instance.Dispach (EQUIP_REFRASHED, smeltArgs);
			break;

			// 装备 打造
		case 5022:
			ModelManager.Instance.Dispach (EQUIP_CREATED);
			ModelManager.Instance.Dispach("RefreshEquipBagShow");
			break;

		case 5020:
		case 5034:
			ModelManager.Instance.kDispatcher.Dispach("RefreshEquipBagShow");
			break;

			case 5024:
			ModelManager.Instance.kDispatcher.Dispach("RefreshEquipBagShow");
			break;

		case 5026:
			EquipOpr.HPEquipSellRet sell = Serializer.Deserialize<EquipOpr.HPEquipSellRet> (packet.generateStream ());
			ModelManager.Instance.kDispatcher.Dispach (SELL_COMPLETE);
			ModelManager.Instance.kDispatcher.Dispach("RefreshEquipBagShow");
			break;

			// 装备扩容
		case 5028:
			ModelManager.Instance.kDispatcher.Dispach (EXTEND_EQUIP_BAG_SIZE);
			break;

		case 5030:
			ModelManager.Instance.kDispatcher.Dispach("RefreshEquipBagShow");
			break;

		case 5032:
			ModelManager.Instance.Dispach("RefreshEquipBagShow");
			break;

		case 5018:
			EquipOpr.HPEquipSmeltInfoRet SmeltInfoRet1 = ProtoBuf.Serializer.Deserialize<EquipOpr.HPEquipSmeltInfoRet> (packet.generateStream ());
			KEventArgs smeltArgs1 = new KEventArgs ();
			smeltArgs1.Set ("PROTO_VO", SmeltInfoRet1);
			ModelManager.Instance.Dispach (EQUIP_REFRASHED, smeltArgs1);
			break;
		}
		// Runs after every case's break and for unmatched opcodes; an exception thrown by a
		// deserialize call inside a case leaves the method before this line.
		LoadingMCManager.Instance.EndLoading (EQUIP_LOADINGNAME);
	}
}
