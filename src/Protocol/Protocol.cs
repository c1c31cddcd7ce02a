/*
 * Protocol codes the role and recharge commands switch on. CommandRole values are opcodes;
 * CommandRecharge's reply is matched as 10000 + the reply's subcode.
 */
namespace Protocol
{
	/// <summary>
	/// Each ProtoEnum Name matches its member name. The numeric values are what goes on the wire,
	/// so they must equal the codes the server uses.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CommandRole")]
	public enum CommandRole
	{
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_ROLE_CREATE_REQ")]
		HP_CODE_ROLE_CREATE_REQ = 6002,
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_ROLE_CREATE_RET")]
		HP_CODE_ROLE_CREATE_RET = 6003,
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_ROLE_TALK_M")]
		HP_CODE_ROLE_TALK_M = 6004,
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_ROLE_FIGHTING_M")]
		HP_CODE_ROLE_FIGHTING_M = 6006,
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_ROLE_BAPTIZE_RET")]
		HP_CODE_ROLE_BAPTIZE_RET = 6008,
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_ROLE_EQUIP_SKILL_REPLACE_RET")]
		HP_CODE_ROLE_EQUIP_SKILL_REPLACE_RET = 6010,
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_ROLE_ACTIVE_RET")]
		HP_CODE_ROLE_ACTIVE_RET = 6012
	}

	[global::ProtoBuf.ProtoContract(Name=@"CommandRecharge")]
	public enum CommandRecharge
	{
		/// <summary>
		/// This code is smaller than the request code. By the matching rule above, a reply with
		/// subcode 4 is matched as 10000 + 4 = 10004.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_RECHARGE_SHOPLIST_RET")]
		HP_CODE_RECHARGE_SHOPLIST_RET = 10004,
		[global::ProtoBuf.ProtoEnum(Name=@"HP_CODE_RECHARGE_SHOPLIST_REQ")]
		HP_CODE_RECHARGE_SHOPLIST_REQ = 16003
	}
}
