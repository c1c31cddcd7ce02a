/*
 * Collects the constants that client and server exchange through protobuf-net: activity kinds,
 * chat and notice kinds, character attributes and buffs, status effects, currencies, resource
 * changes, daily reset kinds, equipment grades and states, item kinds and disconnect reasons. No
 * enum refers to another, and each is a standalone set of integers. The ProtoEnumAttribute Value
 * is what goes on the wire and must equal the C# value on the same line. Reordering members
 * changes nothing, because every value is explicit. Several enums reuse the same small integers,
 * so a number means something only together with the field type it was read as.
 */
using ProtoBuf;

namespace Const
{
#region Enums

	/// <summary>
	/// Identifies an activity kind. Values run from 1 to 29 and then from 31 to 37, and no member
	/// takes 30. Since MONTH_CARD is 1, default(ActivityId), which is 0, is not a named activity.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ActivityId")]
	public enum ActivityId
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MONTH_CARD", Value = 1)] MONTH_CARD = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ACCUMULATIVE_RECHARGE", Value = 2)] ACCUMULATIVE_RECHARGE = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CONTINUE_RECHARGE", Value = 3)] CONTINUE_RECHARGE = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RECHARGE_RATIO", Value = 4)] RECHARGE_RATIO = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WECHAT", Value = 5)] WECHAT = 5,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ACCUMULATIVE_CONSUME", Value = 6)] ACCUMULATIVE_CONSUME = 6,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WORDS_EXCHANGE", Value = 7)] WORDS_EXCHANGE = 7,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MAP_DROP_REWARD", Value = 8)] MAP_DROP_REWARD = 8,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DOUBLE_RECHARGE", Value = 9)] DOUBLE_RECHARGE = 9,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"HOLIDAY_TREASURE", Value = 10)] HOLIDAY_TREASURE = 10,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BETA_TEST_WORDS", Value = 11)] BETA_TEST_WORDS = 11,
		/// <summary>
		/// COINS_MAP_DROP_RATIO through QUICK_COST_RATIO, like the later members ending in RATIO,
		/// only name an activity. The enum holds no rate itself.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"COINS_MAP_DROP_RATIO", Value = 12)] COINS_MAP_DROP_RATIO = 12,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EXP_MAP_DROP_RATIO", Value = 13)] EXP_MAP_DROP_RATIO = 13,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ARENA_REWARD_RATIO", Value = 14)] ARENA_REWARD_RATIO = 14,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EQUIP_MAP_DROP_RATIO", Value = 15)] EQUIP_MAP_DROP_RATIO = 15,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"QUICK_REWARD_RATIO", Value = 16)] QUICK_REWARD_RATIO = 16,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SMELT_VALUE_RATIO", Value = 17)] SMELT_VALUE_RATIO = 17,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EQUIP_SELL_RATIO", Value = 18)] EQUIP_SELL_RATIO = 18,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"QUICK_COST_RATIO", Value = 19)] QUICK_COST_RATIO = 19,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"REGISTER_CYCLE", Value = 20)] REGISTER_CYCLE = 20,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SINGLE_RECHARGE", Value = 21)] SINGLE_RECHARGE = 21,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RECHARGE_REBATE", Value = 22)] RECHARGE_REBATE = 22,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"VIP_WELFARE", Value = 23)] VIP_WELFARE = 23,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WEEK_CARD", Value = 24)] WEEK_CARD = 24,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EXPEDITION_ARMORY", Value = 25)] EXPEDITION_ARMORY = 25,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TIME_LIMIT_PURCHASE", Value = 26)] TIME_LIMIT_PURCHASE = 26,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ACCUMULATIVE_LOGIN", Value = 27)] ACCUMULATIVE_LOGIN = 27,
		/// <summary>
		/// RECHARGE_REBATE2 is a separate code, 28, and is not derived from RECHARGE_REBATE, which
		/// is 22.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RECHARGE_REBATE2", Value = 28)] RECHARGE_REBATE2 = 28,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NEW_SERVER_RANK_REWARD", Value = 29)] NEW_SERVER_RANK_REWARD = 29,
		/// <summary>
		/// DRAGON_TREASURE (32) is declared before GEM_PALACE (31). Because both numbers are
		/// explicit, the declaration order affects neither value nor the wire.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DRAGON_TREASURE", Value = 32)] DRAGON_TREASURE = 32,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GEM_PALACE", Value = 31)] GEM_PALACE = 31,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EQUIP_DROP_RATIO", Value = 33)] EQUIP_DROP_RATIO = 33,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RECHARGE_INTERVAL_RATIO", Value = 34)] RECHARGE_INTERVAL_RATIO = 34,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SHOP_COST_RATIO", Value = 35)] SHOP_COST_RATIO = 35,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RECHARGE_AGAIN_RATIO", Value = 36)] RECHARGE_AGAIN_RATIO = 36,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CRAZY_TURN", Value = 37)] CRAZY_TURN = 37,
	}
	
	/// <summary>
	/// Classifies a friend chat message. LEAVE_MSG is 0 and so is also default(FriendChatMsgType).
	/// No member uses 1, so a 1 read into this type names nothing listed here.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"FriendChatMsgType")]
	public enum FriendChatMsgType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"LEAVE_MSG", Value = 0)] LEAVE_MSG = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SYSTEM_MSG", Value = 2)] SYSTEM_MSG = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_MSG", Value = 3)] PLAYER_MSG = 3
	}
	
	/// <summary>
	/// Notice kinds are numbered 1 to 5 without gaps, so the next free number is 6. A new kind must
	/// carry the same Value on both sides of the connection.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"NoticeType")]
	public enum NoticeType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NEW_MAIL", Value = 1)] NEW_MAIL = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"NEW_MSG", Value = 2)] NEW_MSG = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GIFT_NEW_MSG", Value = 3)] GIFT_NEW_MSG = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ALLIANCE_BOSS_OPEN", Value = 4)] ALLIANCE_BOSS_OPEN = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TEAM_BATTLE_SIGNUP", Value = 5)] TEAM_BATTLE_SIGNUP = 5
	}
	
	/// <summary>
	/// Has a single member whose number is 12. Casting it to int yields 12, and the attribute's
	/// Value must stay equal to it for the wire.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"OpenLevelType")]
	public enum OpenLevelType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ALLIANCE_OPEN_LEVEL", Value = 12)] ALLIANCE_OPEN_LEVEL = 12
	}
	
	/// <summary>
	/// Numbers attributes and buffs in bands: 1 to 4 for the base stats, 101 to 112 for derived
	/// combat stats, 1001 to 1010 for buffs, and the group headed as debuffs mostly from 2001 to
	/// 2010. Member names are used as they stand, including STRENGHT, whose Name string is spelled
	/// the same way.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"attr")]
	public enum attr
	{
// player attr		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"STRENGHT", Value = 1)] STRENGHT = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"AGILITY", Value = 2)] AGILITY = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"INTELLECT", Value = 3)] INTELLECT = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"STAMINA", Value = 4)] STAMINA = 4,
		/// <summary>
		/// HP opens a new band at 101 instead of continuing from 5, so 5 to 100 are unused in this
		/// enum.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"HP", Value = 101)] HP = 101,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MP", Value = 102)] MP = 102,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MINDMG", Value = 103)] MINDMG = 103,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MAXDMG", Value = 104)] MAXDMG = 104,
		/// <summary>
		/// ARMOR here is 105 and is a different code from buff.ARMOUR, which is 10 in a separate
		/// enum.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ARMOR", Value = 105)] ARMOR = 105,	// 这里的armor是对敌人的破甲
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PHYDEF", Value = 106)] PHYDEF = 106,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MAGDEF", Value = 107)] MAGDEF = 107,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CRITICAL", Value = 108)] CRITICAL = 108,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"HIT", Value = 109)] HIT = 109,				// 这里的hit是对敌人的命中
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DODGE", Value = 110)] DODGE = 110,			// 这里的dodge是对自己的闪避
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RESILIENCE", Value = 111)] RESILIENCE = 111,	// 这里的resilience是对自己的暴击抵抗
		/// <summary>
		/// RECOVERMP is 112 and has no numeric link to Battle.effectType.EFFECT_RECOVERMP, which is
		/// 4.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RECOVERMP", Value = 112)] RECOVERMP = 112,		// 每回合恢复魔法值
		
// player buff		
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_COIN_DROP", Value = 1001)] BUFF_COIN_DROP = 1001,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_EXP_DROP", Value = 1002)] BUFF_EXP_DROP = 1002,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_EQUIP_DROP", Value = 1003)] BUFF_EQUIP_DROP = 1003,
		/// <summary>
		/// BUFF_MAX_HP (1004) is its own code and does not derive from HP (101).
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_MAX_HP", Value = 1004)] BUFF_MAX_HP = 1004,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_AVOID_CONTROL", Value = 1005)] BUFF_AVOID_CONTROL = 1005,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_REVERSE_DAMAGE", Value = 1006)] BUFF_REVERSE_DAMAGE = 1006,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_AVOID_ARMOR", Value = 1007)] BUFF_AVOID_ARMOR = 1007,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_SUCK_BLOOD", Value = 1008)] BUFF_SUCK_BLOOD = 1008,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_RETURN_BLOOD", Value = 1009)] BUFF_RETURN_BLOOD = 1009,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_CRITICAL_DAMAGE", Value = 1010)] BUFF_CRITICAL_DAMAGE = 1010,
// player debuff
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_PHYDEF_ADD", Value = 2001)] BUFF_PHYDEF_ADD = 2001,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_MAGDEF_ADD", Value = 2002)] BUFF_MAGDEF_ADD = 2002,
		/// <summary>
		/// BUFF_PHYDEF_PENETRATE and BUFF_MAGDEF_PENETRATE take 2103 and 2104, not 2003 and 2004,
		/// and no member uses those two numbers. A test that a value lies between 2001 and 2010
		/// therefore leaves these two out.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_PHYDEF_PENETRATE", Value = 2103)] BUFF_PHYDEF_PENETRATE = 2103,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_MAGDEF_PENETRATE", Value = 2104)] BUFF_MAGDEF_PENETRATE = 2104,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_CRITICAL_ADD", Value = 2005)] BUFF_CRITICAL_ADD = 2005,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_RESILIENCE_ADD", Value = 2006)] BUFF_RESILIENCE_ADD = 2006,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_DODGE_ADD", Value = 2007)] BUFF_DODGE_ADD = 2007,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_ARMOR_ADD", Value = 2008)] BUFF_ARMOR_ADD = 2008,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_SKILL_DAMAGE_ADD", Value = 2009)] BUFF_SKILL_DAMAGE_ADD = 2009,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BUFF_HIT_ADD", Value = 2010)] BUFF_HIT_ADD = 2010,
	}
	
	/// <summary>
	/// Three conditions whose numbers match the suffix of each name, so ALL_EQUIP_INTENSIFY_2 is 2.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"attrCond")]
	public enum attrCond
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ALL_EQUIP_INTENSIFY_1", Value = 1)] ALL_EQUIP_INTENSIFY_1 = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ALL_EQUIP_INTENSIFY_2", Value = 2)] ALL_EQUIP_INTENSIFY_2 = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ALL_EQUIP_INTENSIFY_3", Value = 3)] ALL_EQUIP_INTENSIFY_3 = 3
	}
	
	/// <summary>
	/// Status effects are numbered 1 to 26, with RAGE_DAMAGE set apart at 100. These numbers
	/// overlap with attr: DIZZINESS and STRENGHT are both 1, and only the field type tells them
	/// apart.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"buff")]
	public enum buff
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DIZZINESS", Value = 1)] DIZZINESS = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"FROST", Value = 2)] FROST = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SILENCE", Value = 3)] SILENCE = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BLIND", Value = 4)] BLIND = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GUARD", Value = 5)] GUARD = 5,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"INSPIRE", Value = 6)] INSPIRE = 6,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WEAKNESS", Value = 7)] WEAKNESS = 7,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RAGE", Value = 8)] RAGE = 8,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"POISON", Value = 9)] POISON = 9,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ARMOUR", Value = 10)] ARMOUR = 10,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BURN", Value = 11)] BURN = 11,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BEEN_FROZEN", Value = 12)] BEEN_FROZEN = 12,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BLEED", Value = 13)] BLEED = 13,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MAGIC_ATTACK", Value = 14)] MAGIC_ATTACK = 14,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ADDITION_DMG", Value = 15)] ADDITION_DMG = 15,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CLOAKING", Value = 16)] CLOAKING = 16,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MAGIC_SHIELD", Value = 17)] MAGIC_SHIELD = 17,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SUPPLY_ENERGY", Value = 18)] SUPPLY_ENERGY = 18,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SNEER", Value = 19)] SNEER = 19,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GAMBLE", Value = 20)] GAMBLE = 20,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"REVERSE_DMG", Value = 21)] REVERSE_DMG = 21,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EXTRA_DMG", Value = 22)] EXTRA_DMG = 22,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PARITTA", Value = 23)] PARITTA = 23,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DEATH_MARK", Value = 24)] DEATH_MARK = 24,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DODGE_BUFF", Value = 25)] DODGE_BUFF = 25,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PARCLOSE", Value = 26)] PARCLOSE = 26,
		/// <summary>
		/// RAGE_DAMAGE jumps to 100, which leaves 27 to 99 free. A new status effect placed after
		/// PARCLOSE can take 27 without a collision.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"RAGE_DAMAGE", Value = 100)] RAGE_DAMAGE = 100,
	}
	
	/// <summary>
	/// The currency used to pay. MONEY_GOLD is 1 and MONEY_COIN is 2, the same numbers changeType
	/// gives CHANGE_GOLD and CHANGE_COIN. The two are distinct types, though, so converting between
	/// them needs an explicit cast.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"buyMoneyType")]
	public enum buyMoneyType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MONEY_GOLD", Value = 1)] MONEY_GOLD = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"MONEY_COIN", Value = 2)] MONEY_COIN = 2
	}
	
	/// <summary>
	/// Names which player resource changed, numbered 1 to 13 without gaps. 0 is not a member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"changeType")]
	public enum changeType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_GOLD", Value = 1)] CHANGE_GOLD = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_COIN", Value = 2)] CHANGE_COIN = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_EXP", Value = 3)] CHANGE_EXP = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_LEVEL", Value = 4)] CHANGE_LEVEL = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_RECHARGE", Value = 5)] CHANGE_RECHARGE = 5,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_VIPLEVEL", Value = 6)] CHANGE_VIPLEVEL = 6,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_ROLE", Value = 7)] CHANGE_ROLE = 7,
		/// <summary>
		/// CHANGE_ROLE, CHANGE_TOOLS and CHANGE_EQUIP are 7, 8 and 9, while itemType gives ROLE,
		/// TOOL and EQUIP the values 2, 3 and 4. A value of one type therefore cannot be cast to
		/// the other to get the matching kind.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_TOOLS", Value = 8)] CHANGE_TOOLS = 8,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_EQUIP", Value = 9)] CHANGE_EQUIP = 9,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_SMELT_VALUE", Value = 10)] CHANGE_SMELT_VALUE = 10,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_CONTRIBUTION", Value = 11)] CHANGE_CONTRIBUTION = 11,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_HONOR_VALUE", Value = 12)] CHANGE_HONOR_VALUE = 12,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHANGE_REPUTATION_VALUE", Value = 13)] CHANGE_REPUTATION_VALUE = 13
	}
	
	/// <summary>
	/// Chat channels start at 0, so CHAT_WORLD is also default(chatType). CHAT_BROADCAST and
	/// WORLD_BROADCAST are separate values, 2 and 3.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"chatType")]
	public enum chatType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHAT_WORLD", Value = 0)] CHAT_WORLD = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHAT_ALLIANCE", Value = 1)] CHAT_ALLIANCE = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHAT_BROADCAST", Value = 2)] CHAT_BROADCAST = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WORLD_BROADCAST", Value = 3)] WORLD_BROADCAST = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"CHAT_PERSONAL", Value = 4)] CHAT_PERSONAL = 4
	}
	
	/// <summary>
	/// Daily reset kinds are numbered 1 to 8 without gaps. default(dailyRefreshType), which is 0,
	/// names no member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"dailyRefreshType")]
	public enum dailyRefreshType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SHOP_ITEM_REFRESH", Value = 1)] SHOP_ITEM_REFRESH = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ALLIANCE_SIGN", Value = 2)] ALLIANCE_SIGN = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EQUIP_CREATE_REFRESH", Value = 3)] EQUIP_CREATE_REFRESH = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ARENA_CHALLENGE", Value = 4)] ARENA_CHALLENGE = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"FAST_FIGHT", Value = 5)] FAST_FIGHT = 5,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BOSS_FIGHT", Value = 6)] BOSS_FIGHT = 6,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ELITE_MAP", Value = 7)] ELITE_MAP = 7,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"STAR_STONE", Value = 8)] STAR_STONE = 8
	}
	
	/// <summary>
	/// Grades rise with the number, from 1 for primary to 3 for godly, so comparing values orders
	/// them as listed.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"equipAttrGrade")]
	public enum equipAttrGrade
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PRIMARY_ATTR", Value = 1)] PRIMARY_ATTR = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SECONDARY_ATTR", Value = 2)] SECONDARY_ATTR = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GODLY_ATTR", Value = 3)] GODLY_ATTR = 3
	}
	
	/// <summary>
	/// Each member is a distinct power of two, so settings combine with bitwise OR and are tested
	/// with AND. For example, AUTO_SELL_WHITE | AUTO_SELL_BLUE is 1 + 4 = 5, and 5 &amp;
	/// AUTO_SELL_GREEN is 0. The enum lacks the Flags attribute, so ToString on 5 prints "5" rather
	/// than member names.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"equipAutoSell")]
	public enum equipAutoSell
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"AUTO_SELL_WHITE", Value = 1)] AUTO_SELL_WHITE = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"AUTO_SELL_GREEN", Value = 2)] AUTO_SELL_GREEN = 2,
		/// <summary>
		/// The colour members follow 1 &lt;&lt; (quality - 1) against equipQuality. BLUE is 3
		/// there, and 1 &lt;&lt; 2 = 4 here; PURPLE is 4 there, and 1 &lt;&lt; 3 = 8 here. The next
		/// bit, 16, belongs to AUTO_SELL_DIFF_PROF, so no member here corresponds to ORANGE.
		/// </summary>
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"AUTO_SELL_BLUE", Value = 4)] AUTO_SELL_BLUE = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"AUTO_SELL_PURPLE", Value = 8)] AUTO_SELL_PURPLE = 8,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"AUTO_SELL_DIFF_PROF", Value = 16)] AUTO_SELL_DIFF_PROF = 16
	}
	
	/// <summary>
	/// Qualities rise from WHITE at 1 to ORANGE at 5 in listed order. 0 is not a member.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"equipQuality")]
	public enum equipQuality
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"WHITE", Value = 1)] WHITE = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"GREEN", Value = 2)] GREEN = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"BLUE", Value = 3)] BLUE = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PURPLE", Value = 4)] PURPLE = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ORANGE", Value = 5)] ORANGE = 5
	}
	
	/// <summary>
	/// EQUIP_FREE is 0 and is therefore default(equipStatus). The values 1 and 2 separate the main
	/// role from a mercenary.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"equipStatus")]
	public enum equipStatus
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EQUIP_FREE", Value = 0)] EQUIP_FREE = 0,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EQUIP_MAIN_ROLE", Value = 1)] EQUIP_MAIN_ROLE = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EQUIP_MERCENARY", Value = 2)] EQUIP_MERCENARY = 2
	}
	
	/// <summary>
	/// Item kinds are numbered 1 to 5. PLAYER_ATTR and ROLE sit in the same set as TOOL, EQUIP and
	/// SKILL, so one field of this type can name any of the five.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"itemType")]
	public enum itemType
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"PLAYER_ATTR", Value = 1)] PLAYER_ATTR = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"ROLE", Value = 2)] ROLE = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"TOOL", Value = 3)] TOOL = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"EQUIP", Value = 4)] EQUIP = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SKILL", Value = 5)] SKILL = 5
		
	}
	
	/// <summary>
	/// Disconnect reasons are numbered 1 to 5, and names such as LOGIN_FORBIDEN are used as
	/// spelled. default(kickReason), which is 0, names no reason.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name=@"kickReason")]
	public enum kickReason
	{
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"DUPLICATE_LOGIN", Value = 1)] DUPLICATE_LOGIN = 1,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SERVER_SHUTDOWN", Value = 2)] SERVER_SHUTDOWN = 2,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"LOGIN_FORBIDEN", Value = 3)] LOGIN_FORBIDEN = 3,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"KICKED_OUT", Value = 4)] KICKED_OUT = 4,
		[global::ProtoBuf.ProtoEnumAttribute(Name = @"SERVER_RESTART", Value = 5)] SERVER_RESTART = 5,
	}

#endregion
}
