/*
 * Declares three enums that protobuf-net reads from and writes to messages: the kind of result a
 * combat effect had, a fighter's state and a treasure's state. Each member's wire number is the
 * Value on its ProtoEnumAttribute. That Value equals the C# value beside it, so the two must
 * change together.
 */
using ProtoBuf;

namespace Battle
{
#region Enums

	[global::ProtoBuf.ProtoContractAttribute(Name=@"effectType")]
	public enum effectType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EFFECT_DAMAGE", Value = 0)] EFFECT_DAMAGE = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EFFECT_CRITS", Value = 1)] EFFECT_CRITS = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EFFECT_MISS", Value = 2)] EFFECT_MISS = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EFFECT_HEAL", Value = 3)] EFFECT_HEAL = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EFFECT_RECOVERMP", Value = 4)] EFFECT_RECOVERMP = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EFFECT_RECOVERHP", Value = 5)] EFFECT_RECOVERHP = 5,
	}
	
	[global::ProtoBuf.ProtoContractAttribute(Name=@"personState")]
	public enum personState
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PERSON_FIGHT", Value = 0)] PERSON_FIGHT = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PERSON_ESCAPE", Value = 1)] PERSON_ESCAPE = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PERSON_DEAD", Value = 2)] PERSON_DEAD = 2,
	}
	
	/// <summary>
	/// Numbering here starts at 1, so default(treasureState), which is 0, matches neither member.
	/// effectType and personState instead default to their zero members, EFFECT_DAMAGE and
	/// PERSON_FIGHT.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"treasureState")]
	public enum treasureState
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TREASURE_OPEN", Value = 1)] TREASURE_OPEN = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TREASURE_DISCARD", Value = 2)] TREASURE_DISCARD = 2,
	}
	
#endregion
}
