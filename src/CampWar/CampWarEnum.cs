/*
 * Defines the codes protobuf-net uses for a faction war's phase and for the kinds of war report.
 * The Name strings give the schema names, while the numeric Value is what travels in a message and
 * must equal the C# value on the same line.
 */
using ProtoBuf;

namespace CampWar
{
#region Enums

	/// <summary>
	/// Both enums here begin at 1, so default(CampStateType) and default(reportType) are 0, which
	/// names no member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"CampStateType")]
	public enum CampStateType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CAMP_WAR_CLOSED", Value = 1)] CAMP_WAR_CLOSED = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CAMP_WAR_PREPARE", Value = 2)] CAMP_WAR_PREPARE = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CAMP_WAR_FIGHT", Value = 3)] CAMP_WAR_FIGHT = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CAMP_WAR_SHOW_RESULT", Value = 4)] CAMP_WAR_SHOW_RESULT = 4,
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"reportType")]
	public enum reportType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CONTINUE_WIN_TYPE", Value = 1)] CONTINUE_WIN_TYPE = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"END_WIN_TYPE", Value = 2)] END_WIN_TYPE = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PERSONAL_WIN_TYPE", Value = 3)] PERSONAL_WIN_TYPE = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PERSONAL_LOSE_TYPE", Value = 4)] PERSONAL_LOSE_TYPE = 4,
	}
	
#endregion
}
