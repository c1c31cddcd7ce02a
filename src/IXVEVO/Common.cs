/*
 * Declares two ProtoBuf enums, one naming message kinds and one naming mail kinds, with each wire
 * Value matching the C# value so casts and serialized numbers agree.
 */
using UnityEngine;
using PureMVC.Interfaces;

namespace IXVEVO
{
    /// <summary>
    /// Numbering starts at 1, so default(sys), which is 0, matches no named member.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"sys")]
	public enum sys
	{
				
		[ProtoBuf.ProtoEnum(Name = @"DATA_WRAPPER", Value = 1)]
		DATA_WRAPPER = 1,
				
		[ProtoBuf.ProtoEnum(Name = @"KEY_EXCHANGE", Value = 2)]
		KEY_EXCHANGE = 2,
				
		[ProtoBuf.ProtoEnum(Name = @"HEART_BEAT", Value = 3)]
		HEART_BEAT = 3,
				
		[ProtoBuf.ProtoEnum(Name = @"ERROR_CODE", Value = 4)]
		ERROR_CODE = 4
	}

}
namespace Mail
{
	[ProtoBuf.ProtoContract(Name = @"MailType")]
	public enum MailType
	{

		[ProtoBuf.ProtoEnum(Name = @"Normal", Value = 1)]
		Normal = 1,
				
		[ProtoBuf.ProtoEnum(Name = @"Reward", Value = 2)]
		Reward = 2,
				
		[ProtoBuf.ProtoEnum(Name = @"Battle", Value = 3)]
		Battle = 3,
				
		[ProtoBuf.ProtoEnum(Name = @"ARENA", Value = 4)]
		ARENA = 4,
				
		[ProtoBuf.ProtoEnum(Name = @"ARENA_ALL", Value = 5)]
		ARENA_ALL = 5
	}
}
