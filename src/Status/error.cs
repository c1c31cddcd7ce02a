/*
 * Declares a single protobuf-net enum of numeric status codes and nothing else: no methods, fields
 * or shared state. Each member pairs a wire name with a fixed integer. Protocol buffers serialize
 * enums by that integer, so the numbers are the contract with any peer that decodes these
 * messages. The codes fall into blocks keyed by their leading digits, such as 1–20, 3001–3004 and
 * 5001–5027. The blocks are not written in numeric order, so finding a number means scanning the
 * whole list.
 */
namespace Status
{
  /// <summary>
  /// ProtoContract's Name gives the schema-level name of this enum. It matches the C# type name
  /// here. Changing only one of the two keeps the wire integers the same but makes the schema name
  /// and the C# name differ.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"error")]
  public enum error
  {
    
    /// <summary>
    /// No member is declared with value 0, yet default(error) in C# is 0. A field of this type that
    /// is left unset or zero-initialised therefore holds a value that matches no named member. Code
    /// that switches over this enum needs a default branch for it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CONFIG_ERROR", Value=1)]
    CONFIG_ERROR = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ONLINE_MAX_LIMIT", Value=2)]
    ONLINE_MAX_LIMIT = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"REGISTER_MAX_LIMIT", Value=3)]
    REGISTER_MAX_LIMIT = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_CREATE_FAILED", Value=4)]
    PLAYER_CREATE_FAILED = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_KICKOUT", Value=5)]
    PLAYER_KICKOUT = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"MAIN_ROLE_EXIST", Value=6)]
    MAIN_ROLE_EXIST = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_NAME_EXIST", Value=7)]
    ROLE_NAME_EXIST = 7,
    /// <summary>
    /// In every entry, the Value passed to ProtoEnum equals the C# constant on the line below. Any
    /// new member should keep the two identical. A mismatch would make the name seen in code differ
    /// from the integer that goes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CREATE_ROLE_FAILED", Value=8)]
    CREATE_ROLE_FAILED = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"SERVER_GRAY_STATE", Value=9)]
    SERVER_GRAY_STATE = 9,
    [global::ProtoBuf.ProtoEnum(Name=@"PARAMS_INVALID", Value=10)]
    PARAMS_INVALID = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"CONFIG_NOT_FOUND", Value=11)]
    CONFIG_NOT_FOUND = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"DATA_NOT_FOUND", Value=12)]
    DATA_NOT_FOUND = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"COINS_NOT_ENOUGH", Value=13)]
    COINS_NOT_ENOUGH = 13,
    [global::ProtoBuf.ProtoEnum(Name=@"GOLD_NOT_ENOUGH", Value=14)]
    GOLD_NOT_ENOUGH = 14,
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_FORBIDDEN", Value=15)]
    PLAYER_FORBIDDEN = 15,
    [global::ProtoBuf.ProtoEnum(Name=@"VIP_NOT_ENOUGH", Value=16)]
    VIP_NOT_ENOUGH = 16,
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_NOT_FOUND", Value=17)]
    PLAYER_NOT_FOUND = 17,
    /// <summary>
    /// The names in the ProtoEnum attributes are copied character for character from the C#
    /// identifiers, including spellings such as HORNOR. Renaming a member in one place only makes
    /// the schema name and the code name differ, while the integer on the wire stays 18.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"HORNOR_NOT_ENOUGH", Value=18)]
    HORNOR_NOT_ENOUGH = 18,
    [global::ProtoBuf.ProtoEnum(Name=@"LEVEL_NOT_LIMIT", Value=19)]
    LEVEL_NOT_LIMIT = 19,
    [global::ProtoBuf.ProtoEnum(Name=@"REPUTATION_NOT_ENOUGH", Value=20)]
    REPUTATION_NOT_ENOUGH = 20,
    /// <summary>
    /// The block jumps from 20 straight to 5001. Values between these two ranges are unused, and an
    /// incoming integer such as 21 or 4000 does not correspond to any member of this enum.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_NOT_FOUND", Value=5001)]
    EQUIP_NOT_FOUND = 5001,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_MAX_STRENGTH", Value=5002)]
    EQUIP_MAX_STRENGTH = 5002,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_PUNCH_MIN_LEVEL_LIMIT", Value=5003)]
    EQUIP_PUNCH_MIN_LEVEL_LIMIT = 5003,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_PUNCH_PRE_POS_LIMIT", Value=5004)]
    EQUIP_PUNCH_PRE_POS_LIMIT = 5004,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_PUNCH_POS_PUNCHED", Value=5005)]
    EQUIP_PUNCH_POS_PUNCHED = 5005,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_PUNCH_POS_NOT_PUNCHED", Value=5006)]
    EQUIP_PUNCH_POS_NOT_PUNCHED = 5006,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_STONE_DRESSED", Value=5007)]
    EQUIP_STONE_DRESSED = 5007,
    [global::ProtoBuf.ProtoEnum(Name=@"BAPTIZE_MIN_LEVEL_LIMIT", Value=5008)]
    BAPTIZE_MIN_LEVEL_LIMIT = 5008,
    /// <summary>
    /// Members 5009 to 5012 form a consecutive run inside the 5001–5027 block. Inserting a new code
    /// between existing ones would mean renumbering, which changes the meaning of integers already
    /// stored or in flight. New codes in this block belong after 5027.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_SWALLOW_TARGET_MUST_BE_GODLY", Value=5009)]
    EQUIP_SWALLOW_TARGET_MUST_BE_GODLY = 5009,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_EXTEND_FROM_NO_GOLDY_ATTR", Value=5010)]
    EQUIP_EXTEND_FROM_NO_GOLDY_ATTR = 5010,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_EXTEND_TO_GOT_GOLDY_ATTR", Value=5011)]
    EQUIP_EXTEND_TO_GOT_GOLDY_ATTR = 5011,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_GODLY_SMELT_NOT_ALLOW", Value=5012)]
    EQUIP_GODLY_SMELT_NOT_ALLOW = 5012,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_CREATE_SMELT_VALUE_NOT_ENOUGH", Value=5013)]
    EQUIP_CREATE_SMELT_VALUE_NOT_ENOUGH = 5013,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_STRENGTH_MAX_LEVEL", Value=5014)]
    EQUIP_STRENGTH_MAX_LEVEL = 5014,
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_EQUIP_PART_DRESSED", Value=5015)]
    ROLE_EQUIP_PART_DRESSED = 5015,
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_EQUIP_PART_NOT_DRESSED", Value=5016)]
    ROLE_EQUIP_PART_NOT_DRESSED = 5016,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_BAG_EXTEND_TIMES_FULL", Value=5017)]
    EQUIP_BAG_EXTEND_TIMES_FULL = 5017,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_HAS_DRESSED", Value=5018)]
    EQUIP_HAS_DRESSED = 5018,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_SECONDLY_ATTR_ZERO", Value=5019)]
    EQUIP_SECONDLY_ATTR_ZERO = 5019,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_PROFESSION_LIMIT", Value=5020)]
    EQUIP_PROFESSION_LIMIT = 5020,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_ROLE_LEVEL_LIMIT", Value=5021)]
    EQUIP_ROLE_LEVEL_LIMIT = 5021,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_EXTEND_SAME_PART_LIMIT", Value=5022)]
    EQUIP_EXTEND_SAME_PART_LIMIT = 5022,
    [global::ProtoBuf.ProtoEnum(Name=@"GODLY_LEVEL_FULL", Value=5023)]
    GODLY_LEVEL_FULL = 5023,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_GODLY_SELL_LIMIT", Value=5024)]
    EQUIP_GODLY_SELL_LIMIT = 5024,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_GEM_QUALITY_SAME_EXIST", Value=5025)]
    EQUIP_GEM_QUALITY_SAME_EXIST = 5025,
    /// <summary>
    /// Several members carry success-style names, for example EQUIP_BAG_EXTEND_SUC here and,
    /// further down, SHOP_ITEM_OK and MONTH_CARD_BUY_SUC. They sit in the same numeric blocks as
    /// the failure codes. A value of this enum therefore cannot be read as a failure from its type
    /// alone; the specific member decides.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_BAG_EXTEND_SUC", Value=5026)]
    EQUIP_BAG_EXTEND_SUC = 5026,
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_COMPOUND_NOT_LIMIT", Value=5027)]
    EQUIP_COMPOUND_NOT_LIMIT = 5027,
    /// <summary>
    /// The 6001–6010 block is written before the 3001–3004 block that follows it. Declaration order
    /// has no effect on serialization, because each member's wire integer is fixed by its explicit
    /// value, not by its position.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_NOT_FOUND", Value=6001)]
    ROLE_NOT_FOUND = 6001,
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_SKILL_NOT_FOUND", Value=6002)]
    ROLE_SKILL_NOT_FOUND = 6002,
    [global::ProtoBuf.ProtoEnum(Name=@"HAS_NOT_BAPTIZE", Value=6003)]
    HAS_NOT_BAPTIZE = 6003,
    [global::ProtoBuf.ProtoEnum(Name=@"STAR_STONE_NOT_ENOUGH", Value=6004)]
    STAR_STONE_NOT_ENOUGH = 6004,
    [global::ProtoBuf.ProtoEnum(Name=@"STAR_STONE_TIMES_NOT_ENOUGH", Value=6005)]
    STAR_STONE_TIMES_NOT_ENOUGH = 6005,
    [global::ProtoBuf.ProtoEnum(Name=@"RING_CONFIG_NOT_FOUND", Value=6006)]
    RING_CONFIG_NOT_FOUND = 6006,
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_HAS_NOT_THIS_RING", Value=6007)]
    ROLE_HAS_NOT_THIS_RING = 6007,
    [global::ProtoBuf.ProtoEnum(Name=@"RING_ACTIVE_NEED_STAR_LIMIT", Value=6008)]
    RING_ACTIVE_NEED_STAR_LIMIT = 6008,
    [global::ProtoBuf.ProtoEnum(Name=@"RING_HAS_ACTIVE", Value=6009)]
    RING_HAS_ACTIVE = 6009,
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_RING_ACTIVE_SUCC", Value=6010)]
    ROLE_RING_ACTIVE_SUCC = 6010,
    /// <summary>
    /// 3001–3004 is the lowest four-digit block in the enum, even though it appears in the middle
    /// of the declaration. A reader looking up the number 3002 has to search past the 5000s and
    /// 6000s to find ITEM_NOT_ENOUGH.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM_NOT_FOUND", Value=3001)]
    ITEM_NOT_FOUND = 3001,
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM_NOT_ENOUGH", Value=3002)]
    ITEM_NOT_ENOUGH = 3002,
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM_LEVEL_UP_TARGET_EMPTY", Value=3003)]
    ITEM_LEVEL_UP_TARGET_EMPTY = 3003,
    [global::ProtoBuf.ProtoEnum(Name=@"ITEM_SELL_NOT_ALLOW", Value=3004)]
    ITEM_SELL_NOT_ALLOW = 3004,
    /// <summary>
    /// The 8001–8006 block is contiguous. The next code used after 8006 is 9001, which leaves
    /// 8007–9000 unassigned.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FIGHT_VALUE_NOT_ENOUGH", Value=8001)]
    FIGHT_VALUE_NOT_ENOUGH = 8001,
    [global::ProtoBuf.ProtoEnum(Name=@"DEFENDER_NOT_IN_CHALLENGE_LIST", Value=8002)]
    DEFENDER_NOT_IN_CHALLENGE_LIST = 8002,
    [global::ProtoBuf.ProtoEnum(Name=@"SEE_PLAYER_INFO_FAIL", Value=8003)]
    SEE_PLAYER_INFO_FAIL = 8003,
    [global::ProtoBuf.ProtoEnum(Name=@"NO_CHALLENGE_TIMES", Value=8004)]
    NO_CHALLENGE_TIMES = 8004,
    [global::ProtoBuf.ProtoEnum(Name=@"PLEASE_DONT_FUCK_ME", Value=8005)]
    PLEASE_DONT_FUCK_ME = 8005,
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_IS_FIGHTING_TARGET", Value=8006)]
    ARENA_IS_FIGHTING_TARGET = 8006,
    /// <summary>
    /// The 9001–9021 block skips 9010: ALLIANCE_SHOP_BUY_ERROR is 9009 and the next member,
    /// ALLIANCE_NAME_EXIST_ERROR, is 9011. An integer 9010 received from a peer names no member
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_NAME_NULL", Value=9001)]
    ALLIANCE_NAME_NULL = 9001,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_NO_MAIN", Value=9002)]
    ALLIANCE_NO_MAIN = 9002,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_NO_JOIN", Value=9003)]
    ALLIANCE_NO_JOIN = 9003,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_NONEXISTENT", Value=9004)]
    ALLIANCE_NONEXISTENT = 9004,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_BOSS_ADDPROP", Value=9005)]
    ALLIANCE_BOSS_ADDPROP = 9005,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_REPORT_ERROR", Value=9006)]
    ALLIANCE_REPORT_ERROR = 9006,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_BOSS_OPEN_ERROR", Value=9007)]
    ALLIANCE_BOSS_OPEN_ERROR = 9007,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_BOSS_NO_OPEN_ERROR", Value=9008)]
    ALLIANCE_BOSS_NO_OPEN_ERROR = 9008,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_SHOP_BUY_ERROR", Value=9009)]
    ALLIANCE_SHOP_BUY_ERROR = 9009,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_NAME_EXIST_ERROR", Value=9011)]
    ALLIANCE_NAME_EXIST_ERROR = 9011,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_NOT_CONTRIBUTION", Value=9012)]
    ALLIANCE_NOT_CONTRIBUTION = 9012,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_EXIT_ERROR", Value=9013)]
    ALLIANCE_EXIT_ERROR = 9013,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_JOIN_ERROR", Value=9014)]
    ALLIANCE_JOIN_ERROR = 9014,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CREATE_ERROR", Value=9015)]
    ALLIANCE_CREATE_ERROR = 9015,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_CREATE_NAME_ERROR", Value=9016)]
    ALLIANCE_CREATE_NAME_ERROR = 9016,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_FUN_LEVEL_ERROR", Value=9017)]
    ALLIANCE_FUN_LEVEL_ERROR = 9017,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_FULL_ERROR", Value=9018)]
    ALLIANCE_FULL_ERROR = 9018,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_NOTICE_ERROR", Value=9019)]
    ALLIANCE_NOTICE_ERROR = 9019,
    [global::ProtoBuf.ProtoEnum(Name=@"ALLIANCE_BOSS_HARM_ADD_SUC", Value=9020)]
    ALLIANCE_BOSS_HARM_ADD_SUC = 9020,
    [global::ProtoBuf.ProtoEnum(Name=@"BOSS_VITALITY_LACK", Value=9021)]
    BOSS_VITALITY_LACK = 9021,
    /// <summary>
    /// The shop codes start at a round 10000 rather than 10001. This breaks the pattern of every
    /// four- and five-digit block above it, each of which begins at x001.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_ITEM_OK", Value=10000)]
    SHOP_ITEM_OK = 10000,
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_ITEM_NOT_FOUND", Value=10001)]
    SHOP_ITEM_NOT_FOUND = 10001,
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_BUY_GOLD_LESS", Value=10002)]
    SHOP_BUY_GOLD_LESS = 10002,
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_REFASH_GOLD_LESS", Value=10003)]
    SHOP_REFASH_GOLD_LESS = 10003,
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_REFASH_COID_LESS", Value=10004)]
    SHOP_REFASH_COID_LESS = 10004,
    /// <summary>
    /// Within the shop range, 10005–10009 are unassigned. The coin-purchase codes restart at 10010
    /// and run to 10012, so the 10000s hold two sub-blocks: 10000–10004 and 10010–10012.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_BUY_COIN_OK", Value=10010)]
    SHOP_BUY_COIN_OK = 10010,
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_BUY_COIN_GOLD_LESS", Value=10011)]
    SHOP_BUY_COIN_GOLD_LESS = 10011,
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_BUY_COIN_NUMS_LESS", Value=10012)]
    SHOP_BUY_COIN_NUMS_LESS = 10012,
    /// <summary>
    /// The 11001–11011 block is contiguous. Its MAP_ and ELITE_ members share the 11000s with the
    /// BATTLE_ members rather than having a block of their own.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_BOSS_FIGHT_TIME_NOT_ENOUGH", Value=11001)]
    BATTLE_BOSS_FIGHT_TIME_NOT_ENOUGH = 11001,
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_FAST_FIGHT_TIME_NOT_ENOUGH", Value=11002)]
    BATTLE_FAST_FIGHT_TIME_NOT_ENOUGH = 11002,
    [global::ProtoBuf.ProtoEnum(Name=@"FAST_FIGHT_BUY_TIMES_NOT_ENOUGH", Value=11003)]
    FAST_FIGHT_BUY_TIMES_NOT_ENOUGH = 11003,
    [global::ProtoBuf.ProtoEnum(Name=@"BOSS_FIGHT_BUY_TIMES_NOT_ENOUGH", Value=11004)]
    BOSS_FIGHT_BUY_TIMES_NOT_ENOUGH = 11004,
    [global::ProtoBuf.ProtoEnum(Name=@"MAP_NOT_EXIST", Value=11005)]
    MAP_NOT_EXIST = 11005,
    [global::ProtoBuf.ProtoEnum(Name=@"MAP_HAS_NOT_PASS", Value=11006)]
    MAP_HAS_NOT_PASS = 11006,
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_ELITE_MAP_FIGHT_TIME_NOT_ENOUGH", Value=11007)]
    BATTLE_ELITE_MAP_FIGHT_TIME_NOT_ENOUGH = 11007,
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_ELITE_MAP_LIMIT_PROF_ERROR", Value=11008)]
    BATTLE_ELITE_MAP_LIMIT_PROF_ERROR = 11008,
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_ELITE_MAP_LIMIT_LEVEL_ERROR", Value=11009)]
    BATTLE_ELITE_MAP_LIMIT_LEVEL_ERROR = 11009,
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_ELITE_MAP_DEPEND_MAP_ERROR", Value=11010)]
    BATTLE_ELITE_MAP_DEPEND_MAP_ERROR = 11010,
    [global::ProtoBuf.ProtoEnum(Name=@"ELITE_MAP_BUY_TIMES_NOT_ENOUGH", Value=11011)]
    ELITE_MAP_BUY_TIMES_NOT_ENOUGH = 11011,
    /// <summary>
    /// Only two codes exist in the 12000s, 12001 and 12002. The next block starts at 13001.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MISSION_BONUS_ERROR", Value=12001)]
    MISSION_BONUS_ERROR = 12001,
    [global::ProtoBuf.ProtoEnum(Name=@"DAILY_NEWSER_GIFT_REWARD_LIMIT", Value=12002)]
    DAILY_NEWSER_GIFT_REWARD_LIMIT = 12002,
    /// <summary>
    /// The 13000s and 14000s each hold a short run: 13001–13002 here and 14001–14003 below.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MAIL_NOT_FOUND", Value=13001)]
    MAIL_NOT_FOUND = 13001,
    [global::ProtoBuf.ProtoEnum(Name=@"MAIL_CANNOT_READ", Value=13002)]
    MAIL_CANNOT_READ = 13002,
    [global::ProtoBuf.ProtoEnum(Name=@"NO_PLAYER_MSG", Value=14001)]
    NO_PLAYER_MSG = 14001,
    [global::ProtoBuf.ProtoEnum(Name=@"CAN_NOT_MSG", Value=14002)]
    CAN_NOT_MSG = 14002,
    [global::ProtoBuf.ProtoEnum(Name=@"DONT_MSG_TO_SELF", Value=14003)]
    DONT_MSG_TO_SELF = 14003,
    /// <summary>
    /// The 15001–15004 block is followed by a single code at 16001. The 17000s then resume with a
    /// four-member run.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"YOU_ARE_NOT_CAPTAIN", Value=15001)]
    YOU_ARE_NOT_CAPTAIN = 15001,
    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_IN_TEAM", Value=15002)]
    ALREADY_IN_TEAM = 15002,
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_BATTLE_NOT_IN_PREPARE", Value=15003)]
    TEAM_BATTLE_NOT_IN_PREPARE = 15003,
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_BATTLE_STARTED", Value=15004)]
    TEAM_BATTLE_STARTED = 15004,
    [global::ProtoBuf.ProtoEnum(Name=@"FETCH_RECHARGE_LIST_FAILED", Value=16001)]
    FETCH_RECHARGE_LIST_FAILED = 16001,
    /// <summary>
    /// The 17001–17004 block is contiguous. It is followed by one code at 18001, and then nothing
    /// until 21001, so 19000–20999 are unassigned.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_COUNT_FULL", Value=17001)]
    FRIEND_COUNT_FULL = 17001,
    [global::ProtoBuf.ProtoEnum(Name=@"TARGET_SHIELD", Value=17002)]
    TARGET_SHIELD = 17002,
    [global::ProtoBuf.ProtoEnum(Name=@"DAILY_SEND_PLAYER_COUNT_LIMIT", Value=17003)]
    DAILY_SEND_PLAYER_COUNT_LIMIT = 17003,
    [global::ProtoBuf.ProtoEnum(Name=@"SHIELD_LIST_FULL", Value=17004)]
    SHIELD_LIST_FULL = 17004,
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_EXISTS_PROF_TYPE", Value=18001)]
    NOT_EXISTS_PROF_TYPE = 18001,
    /// <summary>
    /// The 21001–21006 block is the last of the five-digit x001-style blocks. After it the values
    /// jump to the six-digit 80101 range.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CAMPWAR_NOT_OPEN", Value=21001)]
    CAMPWAR_NOT_OPEN = 21001,
    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_JOIN_CAMPWAR", Value=21002)]
    ALREADY_JOIN_CAMPWAR = 21002,
    [global::ProtoBuf.ProtoEnum(Name=@"ENTER_BATTLE_FIELD_FAIL", Value=21003)]
    ENTER_BATTLE_FIELD_FAIL = 21003,
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_JOIN_CAMPWAR", Value=21004)]
    NOT_JOIN_CAMPWAR = 21004,
    [global::ProtoBuf.ProtoEnum(Name=@"MAX_CAMPWAR_INSPIRE", Value=21005)]
    MAX_CAMPWAR_INSPIRE = 21005,
    [global::ProtoBuf.ProtoEnum(Name=@"AUTO_CAMPWAR_GOLD_LACK", Value=21006)]
    AUTO_CAMPWAR_GOLD_LACK = 21006,
    /// <summary>
    /// From here on the codes use six-digit values grouped by their first four digits: 80101–80111,
    /// 81301–81304, 81501–81504 and 81601. Each sub-range starts at its own 01. Every one of these
    /// values still fits in a 32-bit enum.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NO_MONTH_CARD_EXIST", Value=80101)]
    NO_MONTH_CARD_EXIST = 80101,
    [global::ProtoBuf.ProtoEnum(Name=@"MONTH_CARD_BUY_SUC", Value=80102)]
    MONTH_CARD_BUY_SUC = 80102,
    [global::ProtoBuf.ProtoEnum(Name=@"MONTH_CARD_BUY_CONTINUE_SUC", Value=80103)]
    MONTH_CARD_BUY_CONTINUE_SUC = 80103,
    [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_CLOSE", Value=80104)]
    ACTIVITY_CLOSE = 80104,
    [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_END", Value=80105)]
    ACTIVITY_END = 80105,
    [global::ProtoBuf.ProtoEnum(Name=@"RECHARGE_NUM_LACK", Value=80106)]
    RECHARGE_NUM_LACK = 80106,
    [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_AWARDS_HAS_GOT", Value=80107)]
    ACTIVITY_AWARDS_HAS_GOT = 80107,
    [global::ProtoBuf.ProtoEnum(Name=@"ACC_CONSUME_NOT_REACH", Value=80108)]
    ACC_CONSUME_NOT_REACH = 80108,
    [global::ProtoBuf.ProtoEnum(Name=@"DAYLI_TIMES_LIMIT", Value=80109)]
    DAYLI_TIMES_LIMIT = 80109,
    [global::ProtoBuf.ProtoEnum(Name=@"RECHARGE_STATUS_NOT_FINISH", Value=80110)]
    RECHARGE_STATUS_NOT_FINISH = 80110,
    [global::ProtoBuf.ProtoEnum(Name=@"TODAY_REBATE_GOT", Value=80111)]
    TODAY_REBATE_GOT = 80111,
    /// <summary>
    /// 81301 follows 80111 directly in the declaration, with 80112–81300 unassigned. A new code for
    /// the 80101 run should take 80112 rather than reuse a gap elsewhere.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"WEEK_CARD_SUC", Value=81301)]
    WEEK_CARD_SUC = 81301,
    [global::ProtoBuf.ProtoEnum(Name=@"NO_WEEK_CARD", Value=81302)]
    NO_WEEK_CARD = 81302,
    [global::ProtoBuf.ProtoEnum(Name=@"WEEK_CARD_CANNOT_LEVELUP", Value=81303)]
    WEEK_CARD_CANNOT_LEVELUP = 81303,
    [global::ProtoBuf.ProtoEnum(Name=@"WEEK_CARD_LEVELUP_SUCC", Value=81304)]
    WEEK_CARD_LEVELUP_SUCC = 81304,
    /// <summary>
    /// The four codes 81501–81504 form a consecutive run whose names differ only by a TODAY/ALL
    /// part and an optional SERVER_ prefix. Their numbers are not derived from those name parts, so
    /// each one must be looked up rather than computed.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TIME_LIMIT_TODAY_BUY_TIMES_LIMIT", Value=81501)]
    TIME_LIMIT_TODAY_BUY_TIMES_LIMIT = 81501,
    [global::ProtoBuf.ProtoEnum(Name=@"SERVER_TIME_LIMIT_TODAY_BUY_TIMES_LIMIT", Value=81502)]
    SERVER_TIME_LIMIT_TODAY_BUY_TIMES_LIMIT = 81502,
    [global::ProtoBuf.ProtoEnum(Name=@"TIME_LIMIT_ALL_BUY_TIMES_LIMIT", Value=81503)]
    TIME_LIMIT_ALL_BUY_TIMES_LIMIT = 81503,
    [global::ProtoBuf.ProtoEnum(Name=@"SERVER_TIME_LIMIT_ALL_BUY_TIMES_LIMIT", Value=81504)]
    SERVER_TIME_LIMIT_ALL_BUY_TIMES_LIMIT = 81504,
    /// <summary>
    /// ACC_LOGIN_DAYS_LACK is the last member and has no trailing comma. Adding a member after it
    /// requires adding a comma here first. Its value, 81601, is the largest in the enum.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ACC_LOGIN_DAYS_LACK", Value=81601)]
    ACC_LOGIN_DAYS_LACK = 81601
  }
  
}
