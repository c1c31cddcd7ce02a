/*
 * Declares the enumerations that protobuf-net serializes as named contracts for monster kinds,
 * notifications, player attributes, professions, role status, role type and item kinds. On each
 * member, the ProtoEnum Name and Value repeat the C# name and number, so serialized messages carry
 * the same integers the code compares against. No enum here has behaviour or shared state. They
 * are plain lookup values used by other code and by the serializer.
 */
namespace Const{

	/// <summary>
	/// The three kinds run 1 to 3 with no zero member, so default(monsterType) is 0, a value that
	/// none of the named kinds covers.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"monsterType")]
	public enum monsterType
	{

		[global::ProtoBuf.ProtoEnum(Name=@"DOGFACE", Value=1)]
		DOGFACE = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"BOSS", Value=2)]
		BOSS = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"ROBOT", Value=3)]
		ROBOT = 3
	}
	
	/// <summary>
	/// Holds a single member at value 1, so any other number read into this type matches no named
	/// notification.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"notifyType")]
	public enum notifyType
	{

		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_RECHARGE", Value=1)]
		NOTIFY_RECHARGE = 1
	}
	
	/// <summary>
	/// The values are grouped by thousands: 1001 to 1013 form one contiguous run, while
	/// ALLIANCE_VITALITY stands alone at 2001, so a range check over 1001 to 1013 leaves it out.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"playerAttr")]
	public enum playerAttr
	{
		[global::ProtoBuf.ProtoEnum(Name=@"GOLD", Value=1001)]
		GOLD = 1001,
		[global::ProtoBuf.ProtoEnum(Name=@"COIN", Value=1002)]
		COIN = 1002,
		[global::ProtoBuf.ProtoEnum(Name=@"LEVEL", Value=1003)]
		LEVEL = 1003,
		[global::ProtoBuf.ProtoEnum(Name=@"EXP", Value=1004)]
		EXP = 1004,
		[global::ProtoBuf.ProtoEnum(Name=@"VIPLEVEL", Value=1005)]
		VIPLEVEL = 1005,
		[global::ProtoBuf.ProtoEnum(Name=@"SMELT_VALUE", Value=1006)]
		SMELT_VALUE = 1006,
		[global::ProtoBuf.ProtoEnum(Name=@"CONTRIBUTION", Value=1007)]
		CONTRIBUTION = 1007,
		[global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_EXP", Value=1008)]
		ALLIANCE_EXP = 1008,
		[global::ProtoBuf.ProtoEnum(Name=@"BOSS_TIMES", Value=1009)]
		BOSS_TIMES = 1009,
		[global::ProtoBuf.ProtoEnum(Name=@"HONOR_VALUE", Value=1010)]
		HONOR_VALUE = 1010,
		[global::ProtoBuf.ProtoEnum(Name=@"REPUTATION_VALUE", Value=1011)]
		REPUTATION_VALUE = 1011,
		[global::ProtoBuf.ProtoEnum(Name=@"ELITE_MAP_TIMES", Value=1012)]
		ELITE_MAP_TIMES = 1012,
		[global::ProtoBuf.ProtoEnum(Name=@"COPY_VIPLEVEL", Value=1013)]
		COPY_VIPLEVEL = 1013,
		[global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_VITALITY", Value=2001)]
		ALLIANCE_VITALITY = 2001
	}
	
	/// <summary>
	/// The values come in three blocks of three with matching last digits, for example WARRIOR 1,
	/// MERCENARY_WARRIOR 1001 and MONSTER_WARRIOR 2001. In each block, value % 1000 gives 1, 2 or 3
	/// and value / 1000 gives 0, 1 or 2.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"prof")]
	public enum prof
	{

		[global::ProtoBuf.ProtoEnum(Name=@"WARRIOR", Value=1)]
		WARRIOR = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"HUNTER", Value=2)]
		HUNTER = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"MAGIC", Value=3)]
		MAGIC = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"MERCENARY_WARRIOR", Value=1001)]
		MERCENARY_WARRIOR = 1001,
		[global::ProtoBuf.ProtoEnum(Name=@"MERCENARY_HUNTER", Value=1002)]
		MERCENARY_HUNTER = 1002,
		[global::ProtoBuf.ProtoEnum(Name=@"MERCENARY_MAGIC", Value=1003)]
		MERCENARY_MAGIC = 1003,
		[global::ProtoBuf.ProtoEnum(Name=@"MONSTER_WARRIOR", Value=2001)]
		MONSTER_WARRIOR = 2001,
		[global::ProtoBuf.ProtoEnum(Name=@"MONSTER_HUNTER", Value=2002)]
		MONSTER_HUNTER = 2002,
		[global::ProtoBuf.ProtoEnum(Name=@"MONSTER_MAGIC", Value=2003)]
		MONSTER_MAGIC = 2003
	}
	
	/// <summary>
	/// Only two states, 1 and 2, are defined, and default(roleStatus) is 0, which is neither of
	/// them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"roleStatus")]
	public enum roleStatus
	{
		[global::ProtoBuf.ProtoEnum(Name=@"FIGHTING", Value=1)]
		FIGHTING = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"RESTTING", Value=2)]
		RESTTING = 2
	}
	
	/// <summary>
	/// The role types run 1 to 3 with no zero member, so an unset value matches none of the named
	/// types.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"roleType")]
	public enum roleType
	{

        [global::ProtoBuf.ProtoEnum(Name = @"MAIN_ROLE", Value = 1)]
        MAIN_ROLE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"MERCENARY", Value = 2)]
        MERCENARY = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"MONSTER", Value = 3)]
        MONSTER = 3
	}

	/// <summary>
	/// This is the only enum here that starts at 0, so NORMAL is default(toolType) and a zero value
	/// reads as NORMAL. Its members run contiguously from 0 to 17.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"toolType")]
	public enum toolType
	{

		[global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=0)]
		NORMAL = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"FRAGMENT", Value=1)]
		FRAGMENT = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"GEM", Value=2)]
		GEM = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"HAMMER", Value=3)]
		HAMMER = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"TREASURE", Value=4)]
		TREASURE = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"KEY", Value=5)]
		KEY = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"ELITE", Value=6)]
		ELITE = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"GIFT", Value=7)]
		GIFT = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"GEM_PACKAGE", Value=8)]
		GEM_PACKAGE = 8,
		[global::ProtoBuf.ProtoEnum(Name=@"WORDS_EXCHANGE_NORMAL", Value=9)]
		WORDS_EXCHANGE_NORMAL = 9,
		[global::ProtoBuf.ProtoEnum(Name=@"WORDS_EXCHANGE_SPECIAL", Value=10)]
		WORDS_EXCHANGE_SPECIAL = 10,
		[global::ProtoBuf.ProtoEnum(Name=@"BOSS_CHALLENGE_TIMES", Value=11)]
		BOSS_CHALLENGE_TIMES = 11,
		[global::ProtoBuf.ProtoEnum(Name=@"LUCK_TREASURE", Value=12)]
		LUCK_TREASURE = 12,
		[global::ProtoBuf.ProtoEnum(Name=@"SOUL_STONE", Value=13)]
		SOUL_STONE = 13,
		[global::ProtoBuf.ProtoEnum(Name=@"ELITE_MAP_BOOK", Value=14)]
		ELITE_MAP_BOOK = 14,
		[global::ProtoBuf.ProtoEnum(Name=@"ALLOANCE_VITALITY_PILL", Value=15)]
		ALLOANCE_VITALITY_PILL = 15,
		[global::ProtoBuf.ProtoEnum(Name=@"EXP_SPEED_CARD", Value=16)]
		EXP_SPEED_CARD = 16,
		[global::ProtoBuf.ProtoEnum(Name=@"RUNE", Value=17)]
		RUNE = 17
	}
	
}
