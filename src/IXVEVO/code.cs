/*
 * Declares one protobuf-net enum that names a set of integer codes, with each member's ProtoEnum
 * Name repeating its identifier exactly and its Value repeating its number. Members come in
 * numeric runs that share a name prefix: a 100s run, a 200s run, two odd values in the 300–400
 * range, 1000 and 1001, thousand-wide runs from 3000 to 22000, and hundred-wide runs from 80000 up
 * to 82006. Most names end in _C or _S, and many runs alternate the two, but which parity takes
 * which suffix changes between runs. The file holds no logic, and no two members share a number.
 */
namespace IXVEVO
{
  /// <summary>
  /// The contract name "code" is the name protobuf-net uses for this enum, matching the C#
  /// identifier. No member has the value 0, so default(code), an unset field or a zeroed array
  /// element holds 0, which has no name here.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = "code")]
  public enum code
  {
    /// <summary>
    /// Values 100 through 125 form an unbroken run, and every name in it ends in _S or has no
    /// suffix. When written as a protobuf enum field, a number is varint-encoded, so 100 through
    /// 125 each take a single byte because they are below 128.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "PLAYER_KICKOUT_S", Value = 100)]
    PLAYER_KICKOUT_S = 100,
    [global::ProtoBuf.ProtoEnum(Name = "PUSH_CHAT_S", Value = 101)]
    PUSH_CHAT_S = 101,
    [global::ProtoBuf.ProtoEnum(Name = "PLAYER_INFO_SYNC_S", Value = 102)]
    PLAYER_INFO_SYNC_S = 102,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_INFO_SYNC_S", Value = 103)]
    ROLE_INFO_SYNC_S = 103,
    [global::ProtoBuf.ProtoEnum(Name = "ITEM_INFO_SYNC_S", Value = 104)]
    ITEM_INFO_SYNC_S = 104,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_INFO_SYNC_S", Value = 105)]
    EQUIP_INFO_SYNC_S = 105,
    [global::ProtoBuf.ProtoEnum(Name = "SKILL_INFO_SYNC_S", Value = 106)]
    SKILL_INFO_SYNC_S = 106,
    [global::ProtoBuf.ProtoEnum(Name = "STATE_INFO_SYNC_S", Value = 107)]
    STATE_INFO_SYNC_S = 107,
    [global::ProtoBuf.ProtoEnum(Name = "ASSEMBLE_FINISH_S", Value = 108)]
    ASSEMBLE_FINISH_S = 108,
    [global::ProtoBuf.ProtoEnum(Name = "PLAYER_AWARD_S", Value = 109)]
    PLAYER_AWARD_S = 109,
    [global::ProtoBuf.ProtoEnum(Name = "PLAYER_CONSUME_S", Value = 110)]
    PLAYER_CONSUME_S = 110,
    [global::ProtoBuf.ProtoEnum(Name = "BATTLE_INFO_SYNC_S", Value = 111)]
    BATTLE_INFO_SYNC_S = 111,
    [global::ProtoBuf.ProtoEnum(Name = "BATTLE_OFFLINE_ACCOUNT_S", Value = 112)]
    BATTLE_OFFLINE_ACCOUNT_S = 112,
    [global::ProtoBuf.ProtoEnum(Name = "MAP_STATISTICS_SYNC_S", Value = 113)]
    MAP_STATISTICS_SYNC_S = 113,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_SWITCH_S", Value = 114)]
    ALLIANCE_SWITCH_S = 114,
    /// <summary>
    /// 115, 116 and 117 sit inside the _S run but carry neither suffix, so code that sorts members
    /// by suffix must handle names ending in neither.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "SYSTEM_PROMPT", Value = 115)]
    SYSTEM_PROMPT = 115,
    [global::ProtoBuf.ProtoEnum(Name = "NOTICE_PUSH", Value = 116)]
    NOTICE_PUSH = 116,
    [global::ProtoBuf.ProtoEnum(Name = "ATTRIBUTE_CHANGE_NOTICE", Value = 117)]
    ATTRIBUTE_CHANGE_NOTICE = 117,
    /// <summary>
    /// Numbering resumes at 118 right after the three unsuffixed members and continues with _S
    /// names up to 124.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "NEXT_BATTLE_TYPE_S", Value = 118)]
    NEXT_BATTLE_TYPE_S = 118,
    [global::ProtoBuf.ProtoEnum(Name = "DATA_NOTIFY_S", Value = 119)]
    DATA_NOTIFY_S = 119,
    [global::ProtoBuf.ProtoEnum(Name = "SKILL_BAG_S", Value = 120)]
    SKILL_BAG_S = 120,
    [global::ProtoBuf.ProtoEnum(Name = "TITLE_SYNC_S", Value = 121)]
    TITLE_SYNC_S = 121,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SYNC_FINISH_S", Value = 122)]
    EQUIP_SYNC_FINISH_S = 122,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_RING_INFO_S", Value = 123)]
    ROLE_RING_INFO_S = 123,
    [global::ProtoBuf.ProtoEnum(Name = "ELITE_MAP_INFO_SYNC_S", Value = 124)]
    ELITE_MAP_INFO_SYNC_S = 124,
    /// <summary>
    /// 125 closes the 100s run with another unsuffixed name, and no member takes a number between
    /// 126 and 199.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "CLIENT_SETTING_PUSH", Value = 125)]
    CLIENT_SETTING_PUSH = 125,
    
    /// <summary>
    /// Every member of the 200s run ends in _C, and none has an _S partner at the next number. 200
    /// already needs two varint bytes, because it is 128 or more.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "SEND_CHAT_C", Value = 200)]
    SEND_CHAT_C = 200,
    [global::ProtoBuf.ProtoEnum(Name = "SYS_SETTING_C", Value = 201)]
    SYS_SETTING_C = 201,
    /// <summary>
    /// 202 and 203 are not members. Casting either int to code yields an unnamed value, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "BATTLE_REQUEST_C", Value = 204)]
    BATTLE_REQUEST_C = 204,
    [global::ProtoBuf.ProtoEnum(Name = "FETCH_GIFT_C", Value = 205)]
    FETCH_GIFT_C = 205,
    [global::ProtoBuf.ProtoEnum(Name = "CHANGE_TITLE_C", Value = 206)]
    CHANGE_TITLE_C = 206,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_RING_ACTIVE_C", Value = 207)]
    ROLE_RING_ACTIVE_C = 207,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_INC_STAR_EXP_C", Value = 208)]
    ROLE_INC_STAR_EXP_C = 208,

    /// <summary>
    /// Both names in this pair end in _S, and 404 is declared before 302. Declaration order has no
    /// effect on a C# enum's values, so reordering these lines changes nothing, while editing a
    /// number changes what the member stands for.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RECHARGE_REQUEST_S", Value = 404)]
    RECHARGE_REQUEST_S = 404,
    [global::ProtoBuf.ProtoEnum(Name = "RECHARGE_REPLY_S", Value = 302)]
    RECHARGE_REPLY_S = 302,
    
    /// <summary>
    /// In this pair the _C name has the even number (1000) and the _S name the odd one (1001). This
    /// is the reverse of the 3000–5000 runs, so adding or subtracting 1 does not reliably map one
    /// suffix to the other across the enum.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "LOGIN_C", Value = 1000)]
    LOGIN_C = 1000,
    [global::ProtoBuf.ProtoEnum(Name = "LOGIN_S", Value = 1001)]
    LOGIN_S = 1001,
    
    /// <summary>
    /// Here _C is odd and _S even: 3001 pairs with 3002, while 3003 has no _S member at 3004.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ITEM_USE_C", Value = 3001)]
    ITEM_USE_C = 3001,
    [global::ProtoBuf.ProtoEnum(Name = "ITEM_USE_S", Value = 3002)]
    ITEM_USE_S = 3002,
    [global::ProtoBuf.ProtoEnum(Name = "ITEM_SELL_C", Value = 3003)]
    ITEM_SELL_C = 3003,

    /// <summary>
    /// All six members of the 4000 run follow odd _C, even _S. For example, SKILL_UPGRADE_C at 4005
    /// is followed by SKILL_UPGRADE_S at 4006.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_CARRY_SKILL_C", Value = 4001)]
    ROLE_CARRY_SKILL_C = 4001,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_CARRY_SKILL_S", Value = 4002)]
    ROLE_CARRY_SKILL_S = 4002,
    [global::ProtoBuf.ProtoEnum(Name = "SKILL_CHANGE_ORDER_C", Value = 4003)]
    SKILL_CHANGE_ORDER_C = 4003,
    [global::ProtoBuf.ProtoEnum(Name = "SKILL_CHANGE_ORDER_S", Value = 4004)]
    SKILL_CHANGE_ORDER_S = 4004,
    [global::ProtoBuf.ProtoEnum(Name = "SKILL_UPGRADE_C", Value = 4005)]
    SKILL_UPGRADE_C = 4005,
    [global::ProtoBuf.ProtoEnum(Name = "SKILL_UPGRADE_S", Value = 4006)]
    SKILL_UPGRADE_S = 4006,

    /// <summary>
    /// The 5000 run keeps the odd _C, even _S pattern without a break from 5001 to 5034, giving
    /// seventeen pairs that share the EQUIP_ prefix.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_DRESS_C", Value = 5001)]
    EQUIP_DRESS_C = 5001,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_DRESS_S", Value = 5002)]
    EQUIP_DRESS_S = 5002,
	[global::ProtoBuf.ProtoEnum(Name = "EQUIP_ENHANCE_C", Value = 5003)]
    EQUIP_ENHANCE_C = 5003,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_ENHANCE_S", Value = 5004)]
    EQUIP_ENHANCE_S = 5004,
    /// <summary>
    /// 5005 and 5006 follow the same pattern, and the prefix stays EQUIP_ for every member up to
    /// 5034.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SWALLOW_C", Value = 5005)]
    EQUIP_SWALLOW_C = 5005,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SWALLOW_S", Value = 5006)]
    EQUIP_SWALLOW_S = 5006,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_EXTEND_C", Value = 5007)]
    EQUIP_EXTEND_C = 5007,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_EXTEND_S", Value = 5008)]
    EQUIP_EXTEND_S = 5008,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_BAPTIZE_C", Value = 5009)]
    EQUIP_BAPTIZE_C = 5009,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_BAPTIZE_S", Value = 5010)]
    EQUIP_BAPTIZE_S = 5010,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_PUNCH_C", Value = 5011)]
    EQUIP_PUNCH_C = 5011,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_PUNCH_S", Value = 5012)]
    EQUIP_PUNCH_S = 5012,
    /// <summary>
    /// The stone pair at 5013 and 5014 and the undress pair at 5023 and 5024 are ten numbers apart,
    /// with the smelt members declared between them.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_STONE_DRESS_C", Value = 5013)]
    EQUIP_STONE_DRESS_C = 5013,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_STONE_DRESS_S", Value = 5014)]
    EQUIP_STONE_DRESS_S = 5014,
    
    /// <summary>
    /// Four smelt pairs run from 5015 to 5022, each in odd _C, even _S order.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SMELT_INFO_C", Value = 5015)]
    EQUIP_SMELT_INFO_C = 5015,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SMELT_INFO_S", Value = 5016)]
    EQUIP_SMELT_INFO_S = 5016,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SMELT_REFRESH_C", Value = 5017)]
    EQUIP_SMELT_REFRESH_C = 5017,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SMELT_REFRESH_S", Value = 5018)]
    EQUIP_SMELT_REFRESH_S = 5018,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SMELT_C", Value = 5019)]
    EQUIP_SMELT_C = 5019,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SMELT_S", Value = 5020)]
    EQUIP_SMELT_S = 5020,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SMELT_CREATE_C", Value = 5021)]
    EQUIP_SMELT_CREATE_C = 5021,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SMELT_CREATE_S", Value = 5022)]
    EQUIP_SMELT_CREATE_S = 5022,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_STONE_UNDRESS_C", Value = 5023)]
    EQUIP_STONE_UNDRESS_C = 5023,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_STONE_UNDRESS_S", Value = 5024)]
    EQUIP_STONE_UNDRESS_S = 5024,
    /// <summary>
    /// 5025 through 5032 continue with four more pairs, so the numbering stays gap-free.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SELL_C", Value = 5025)]
    EQUIP_SELL_C = 5025,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SELL_S", Value = 5026)]
    EQUIP_SELL_S = 5026,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_BAG_EXTEND_C", Value = 5027)]
    EQUIP_BAG_EXTEND_C = 5027,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_BAG_EXTEND_S", Value = 5028)]
    EQUIP_BAG_EXTEND_S = 5028,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SPECIAL_CREATE_C", Value = 5029)]
    EQUIP_SPECIAL_CREATE_C = 5029,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_SPECIAL_CREATE_S", Value = 5030)]
    EQUIP_SPECIAL_CREATE_S = 5030,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_COMPOUND_C", Value = 5031)]
    EQUIP_COMPOUND_C = 5031,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_COMPOUND_S", Value = 5032)]
    EQUIP_COMPOUND_S = 5032,
    /// <summary>
    /// The Name strings here keep the mixed-case "Batch" exactly as the identifier does.
    /// protobuf-net reports the Name string, not a reformatted identifier, so the two should stay
    /// equal if either is edited.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_Batch_SMELT_C", Value = 5033)]
    EQUIP_Batch_SMELT_C = 5033,
    [global::ProtoBuf.ProtoEnum(Name = "EQUIP_Batch_SMELT_S", Value = 5034)]
    EQUIP_Batch_SMELT_S = 5034,
    
    /// <summary>
    /// In the 6000 run the pairing shifts: 6002 is _C and 6003 is _S. After that, 6005 through 6012
    /// return to odd _C, even _S. Neither 6001 nor 6004 is a member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_CREATE_C", Value = 6002)]
    ROLE_CREATE_C = 6002,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_CREATE_S", Value = 6003)]
    ROLE_CREATE_S = 6003,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_FIGHT_C", Value = 6005)]
    ROLE_FIGHT_C = 6005,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_FIGHT_S", Value = 6006)]
    ROLE_FIGHT_S = 6006,
    /// <summary>
    /// From 6005 onward each odd _C is followed by an even _S. For example, ROLE_BAPTIZE_C at 6007
    /// pairs with ROLE_BAPTIZE_S at 6008.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_BAPTIZE_C", Value = 6007)]
    ROLE_BAPTIZE_C = 6007,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_BAPTIZE_S", Value = 6008)]
    ROLE_BAPTIZE_S = 6008,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_REPLACE_C", Value = 6009)]
    ROLE_REPLACE_C = 6009,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_REPLACE_S", Value = 6010)]
    ROLE_REPLACE_S = 6010,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_CHANGE_SIGNATURE_C", Value = 6011)]
    ROLE_CHANGE_SIGNATURE_C = 6011,
    [global::ProtoBuf.ProtoEnum(Name = "ROLE_CHANGE_SIGNATURE_S", Value = 6012)]
    ROLE_CHANGE_SIGNATURE_S = 6012,

    /// <summary>
    /// The 8000 run pairs odd _C with even _S through 8008. One member's _S name adds _SYNC before
    /// the suffix, so matching pairs by stripping only the last two characters would not link 8001
    /// and 8002.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ARENA_DEFENDER_LIST_C", Value = 8001)]
    ARENA_DEFENDER_LIST_C = 8001,
    [global::ProtoBuf.ProtoEnum(Name = "ARENA_DEFENDER_LIST_SYNC_S", Value = 8002)]
    ARENA_DEFENDER_LIST_SYNC_S = 8002,
    [global::ProtoBuf.ProtoEnum(Name = "REPLACE_DEFENDER_LIST_C", Value = 8003)]
    REPLACE_DEFENDER_LIST_C = 8003,
    [global::ProtoBuf.ProtoEnum(Name = "REPLACE_DEFENDER_LIST_S", Value = 8004)]
    REPLACE_DEFENDER_LIST_S = 8004,
    [global::ProtoBuf.ProtoEnum(Name = "BUY_CHALLENGE_TIMES_C", Value = 8005)]
    BUY_CHALLENGE_TIMES_C = 8005,
    [global::ProtoBuf.ProtoEnum(Name = "BUY_CHALLENGE_TIMES_S", Value = 8006)]
    BUY_CHALLENGE_TIMES_S = 8006,
    [global::ProtoBuf.ProtoEnum(Name = "ARENA_RANKING_LIST_C", Value = 8007)]
    ARENA_RANKING_LIST_C = 8007,
    [global::ProtoBuf.ProtoEnum(Name = "ARENA_RANKING_LIST_S", Value = 8008)]
    ARENA_RANKING_LIST_S = 8008,
    /// <summary>
    /// 8009 has no _S member, and 8010 is not a member. The run picks up again at 8011.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "CHALLENGE_DEFENDER_C", Value = 8009)]
    CHALLENGE_DEFENDER_C = 8009,
	[global::ProtoBuf.ProtoEnum(Name = "SEE_OTHER_PLAYER_INFO_C", Value = 8011)]
    SEE_OTHER_PLAYER_INFO_C = 8011,
    [global::ProtoBuf.ProtoEnum(Name = "SEE_OTHER_PLAYER_INFO_S", Value = 8012)]
    SEE_OTHER_PLAYER_INFO_S = 8012,

    /// <summary>
    /// The 9000 run starts with odd _C, even _S pairs from 9001 to 9008. It then has four _C
    /// members in a row, 9009 through 9012, none with an _S partner.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_CREATE_C", Value = 9001)]
    ALLIANCE_CREATE_C = 9001,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_CREATE_S", Value = 9002)]
    ALLIANCE_CREATE_S = 9002,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_OPER_C", Value = 9003)]
    ALLIANCE_OPER_C = 9003,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_OPER_S", Value = 9004)]
    ALLIANCE_OPER_S = 9004,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_MEMBER_C", Value = 9005)]
    ALLIANCE_MEMBER_C = 9005,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_MEMBER_S", Value = 9006)]
    ALLIANCE_MEMBER_S = 9006,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_HARMSORT_C", Value = 9007)]
    ALLIANCE_HARMSORT_C = 9007,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_HARMSORT_S", Value = 9008)]
    ALLIANCE_HARMSORT_S = 9008,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_JOINSET_C", Value = 9009)]
    ALLIANCE_JOINSET_C = 9009,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_NOTICE_C", Value = 9010)]
    ALLIANCE_NOTICE_C = 9010,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_BOSSFUNOPEN_C", Value = 9011)]
    ALLIANCE_BOSSFUNOPEN_C = 9011,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_REPORT_C", Value = 9012)]
    ALLIANCE_REPORT_C = 9012,
    /// <summary>
    /// 9013 and 9014 pair as odd _C and even _S. 9015 is a lone _C, and the pairs that follow shift
    /// to even _C and odd _S.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_SHOP_C", Value = 9013)]
    ALLIANCE_SHOP_C = 9013,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_SHOP_S", Value = 9014)]
    ALLIANCE_SHOP_S = 9014,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_SHOP_BUY_C", Value = 9015)]
    ALLIANCE_SHOP_BUY_C = 9015,
    /// <summary>
    /// Starting here, 9016 with 9017, 9018 with 9019 and 9020 with 9021 each pair an even _C with
    /// an odd _S.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_JOIN_LIST_C", Value = 9016)]
    ALLIANCE_JOIN_LIST_C = 9016,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_JOIN_LIST_S", Value = 9017)]
    ALLIANCE_JOIN_LIST_S = 9017,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_RANKING_C", Value = 9018)]
    ALLIANCE_RANKING_C = 9018,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_RANKING_S", Value = 9019)]
    ALLIANCE_RANKING_S = 9019,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_ENTER_C", Value = 9020)]
    ALLIANCE_ENTER_C = 9020,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_ENTER_S", Value = 9021)]
    ALLIANCE_ENTER_S = 9021,
    /// <summary>
    /// 9022 is an _S with no _C at 9021 sharing its name; 9021 belongs to the ENTER pair.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_BOSSHARM_S", Value = 9022)]
    ALLIANCE_BOSSHARM_S = 9022,
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_FIND_C", Value = 9023)]
    ALLIANCE_FIND_C = 9023,
    /// <summary>
    /// 9024, 9026 and 9027 are not members, so the run ends with 9025 and then 9028. This last
    /// member is the only name in the 9000 run without the ALLIANCE_ prefix.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ALLIANCE_AUTO_FIGHT_C", Value = 9025)]
    ALLIANCE_AUTO_FIGHT_C = 9025,
	[global::ProtoBuf.ProtoEnum(Name = "BOSS_VITALITY_SYNC_S", Value = 9028)]
    BOSS_VITALITY_SYNC_S = 9028,

    /// <summary>
    /// The 10000 run uses odd _C, even _S for both of its pairs.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "SHOP_C", Value = 10001)]
    SHOP_C = 10001,
    [global::ProtoBuf.ProtoEnum(Name = "SHOP_S", Value = 10002)]
    SHOP_S = 10002,
    [global::ProtoBuf.ProtoEnum(Name = "SHOP_COIN_C", Value = 10003)]
    SHOP_COIN_C = 10003,
    [global::ProtoBuf.ProtoEnum(Name = "SHOP_COIN_S", Value = 10004)]
    SHOP_COIN_S = 10004,

    /// <summary>
    /// The 11000 run holds five odd _C, even _S pairs from 11001 to 11010 under three different
    /// name prefixes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "BATTLE_FAST_FIGHT_C", Value = 11001)]
    BATTLE_FAST_FIGHT_C = 11001,
    [global::ProtoBuf.ProtoEnum(Name = "BATTLE_FAST_FIGHT_S", Value = 11002)]
    BATTLE_FAST_FIGHT_S = 11002,
    [global::ProtoBuf.ProtoEnum(Name = "BUY_FAST_FIGHT_TIMES_C", Value = 11003)]
    BUY_FAST_FIGHT_TIMES_C = 11003,
    [global::ProtoBuf.ProtoEnum(Name = "BUY_FAST_FIGHT_TIMES_S", Value = 11004)]
    BUY_FAST_FIGHT_TIMES_S = 11004,
    [global::ProtoBuf.ProtoEnum(Name = "BUY_BOSS_FIGHT_TIMES_C", Value = 11005)]
    BUY_BOSS_FIGHT_TIMES_C = 11005,
    [global::ProtoBuf.ProtoEnum(Name = "BUY_BOSS_FIGHT_TIMES_S", Value = 11006)]
    BUY_BOSS_FIGHT_TIMES_S = 11006,
    [global::ProtoBuf.ProtoEnum(Name = "BOSS_WIPE_C", Value = 11007)]
    BOSS_WIPE_C = 11007,
    [global::ProtoBuf.ProtoEnum(Name = "BOSS_WIPE_S", Value = 11008)]
    BOSS_WIPE_S = 11008,
    [global::ProtoBuf.ProtoEnum(Name = "BUY_ELITE_FIGHT_TIMES_C", Value = 11009)]
    BUY_ELITE_FIGHT_TIMES_C = 11009,
    [global::ProtoBuf.ProtoEnum(Name = "BUY_ELITE_FIGHT_TIMES_S", Value = 11010)]
    BUY_ELITE_FIGHT_TIMES_S = 11010,

    /// <summary>
    /// Two odd _C, even _S pairs make up the 12000 run.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "MISSION_LIST_C", Value = 12001)]
    MISSION_LIST_C = 12001,
    [global::ProtoBuf.ProtoEnum(Name = "MISSION_LIST_S", Value = 12002)]
    MISSION_LIST_S = 12002,
    [global::ProtoBuf.ProtoEnum(Name = "MISSION_BONUS_C", Value = 12003)]
    MISSION_BONUS_C = 12003,
    [global::ProtoBuf.ProtoEnum(Name = "MISSION_BONUS_S", Value = 12004)]
    MISSION_BONUS_S = 12004,
    
    /// <summary>
    /// The mail members use odd _C, even _S at 13001–13006 and again at 13009–13010.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "MAIL_INFO_C", Value = 13001)]
    MAIL_INFO_C = 13001,
    [global::ProtoBuf.ProtoEnum(Name = "MAIL_INFO_S", Value = 13002)]
    MAIL_INFO_S = 13002,
    [global::ProtoBuf.ProtoEnum(Name = "MAIL_GET_C", Value = 13003)]
    MAIL_GET_C = 13003,
    [global::ProtoBuf.ProtoEnum(Name = "MAIL_GET_S", Value = 13004)]
    MAIL_GET_S = 13004,
	[global::ProtoBuf.ProtoEnum(Name = "MAIL_BATTLE_C", Value = 13005)]
    MAIL_BATTLE_C = 13005,
    [global::ProtoBuf.ProtoEnum(Name = "MAIL_BATTLE_S", Value = 13006)]
    MAIL_BATTLE_S = 13006,
    /// <summary>
    /// 13009 and 13010 are declared before 13007 and 13008. A value lookup is unaffected, but a
    /// scan of the file by number has to read past this point.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "MAIL_FAST_GET_C", Value = 13009)]
    MAIL_FAST_GET_C = 13009,
    [global::ProtoBuf.ProtoEnum(Name = "MAIL_FAST_GET_S", Value = 13010)]
    MAIL_FAST_GET_S = 13010,

    /// <summary>
    /// These two members fill 13007 and 13008 between the mail pairs, so the 13000 run has no
    /// missing number from 13001 to 13010.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ANNOUNCEMENT_INFO_C", Value = 13007)]
    ANNOUNCEMENT_INFO_C = 13007,
    [global::ProtoBuf.ProtoEnum(Name = "ANNOUNCEMENT_INFO_S", Value = 13008)]
    ANNOUNCEMENT_INFO_S = 13008,

    /// <summary>
    /// The 14000 run pairs odd _C with even _S up to 14004. After that, 14005 is a _C followed by a
    /// differently named _S at 14006, and 14007 and 14008 are both _C.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "MSG_PLAYER_LIST_C", Value = 14001)]
    MSG_PLAYER_LIST_C = 14001,
    [global::ProtoBuf.ProtoEnum(Name = "MSG_PLAYER_LIST_S", Value = 14002)]
    MSG_PLAYER_LIST_S = 14002,
    [global::ProtoBuf.ProtoEnum(Name = "SEE_PLAYER_MSG_C", Value = 14003)]
    SEE_PLAYER_MSG_C = 14003,
    [global::ProtoBuf.ProtoEnum(Name = "SEE_PLAYER_MSG_S", Value = 14004)]
    SEE_PLAYER_MSG_S = 14004,
    [global::ProtoBuf.ProtoEnum(Name = "SEND_PLAYER_MSG_C", Value = 14005)]
    SEND_PLAYER_MSG_C = 14005,
    [global::ProtoBuf.ProtoEnum(Name = "NEW_MSG_SYNC_S", Value = 14006)]
    NEW_MSG_SYNC_S = 14006,
    [global::ProtoBuf.ProtoEnum(Name = "DEL_ONE_PLAYER_MSGS_C", Value = 14007)]
    DEL_ONE_PLAYER_MSGS_C = 14007,
    [global::ProtoBuf.ProtoEnum(Name = "DEL_ALL_PLAYER_MSGS_C", Value = 14008)]
    DEL_ALL_PLAYER_MSGS_C = 14008,

    /// <summary>
    /// Most of the 15000 run is _C. Only 15002 and 15007 end in _S, and their names do not match
    /// any neighbouring _C name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "TEAM_BATTLE_INFO_C", Value = 15001)]
    TEAM_BATTLE_INFO_C = 15001,
    [global::ProtoBuf.ProtoEnum(Name = "TEAM_BATTLE_SYNC_S", Value = 15002)]
    TEAM_BATTLE_SYNC_S = 15002,
    [global::ProtoBuf.ProtoEnum(Name = "JOIN_TEAM_C", Value = 15003)]
    JOIN_TEAM_C = 15003,
    [global::ProtoBuf.ProtoEnum(Name = "UNDO_SIGN_UP_C", Value = 15004)]
    UNDO_SIGN_UP_C = 15004,
    [global::ProtoBuf.ProtoEnum(Name = "CREATE_TEAM_C", Value = 15005)]
    CREATE_TEAM_C = 15005,
    [global::ProtoBuf.ProtoEnum(Name = "MANAGE_MEMBER_C", Value = 15006)]
    MANAGE_MEMBER_C = 15006,
    [global::ProtoBuf.ProtoEnum(Name = "TEAM_MEMBER_SYNC_S", Value = 15007)]
    TEAM_MEMBER_SYNC_S = 15007,
    [global::ProtoBuf.ProtoEnum(Name = "REFRESH_MEMBER_C", Value = 15008)]
    REFRESH_MEMBER_C = 15008,
    [global::ProtoBuf.ProtoEnum(Name = "KICK_MEMBER_C", Value = 15009)]
    KICK_MEMBER_C = 15009,

    /// <summary>
    /// These attributes omit spaces around "=", which has no effect on the attribute values. 16001
    /// and 16002 form an odd _C, even _S pair.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name="USE_CDK_C", Value=16001)]
    USE_CDK_C = 16001,
    [global::ProtoBuf.ProtoEnum(Name="USE_CDK_S", Value=16002)]
    USE_CDK_S = 16002,

    /// <summary>
    /// 16003 and 16004 pair the same way, and 16005 is a lone _C. 16005 still fits a two-byte
    /// varint, since 16383 is the largest two-byte value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name="FETCH_SHOP_LIST_C", Value=16003)]
    FETCH_SHOP_LIST_C = 16003,
    [global::ProtoBuf.ProtoEnum(Name="FETCH_SHOP_LIST_S", Value=16004)]
    FETCH_SHOP_LIST_S = 16004,
    [global::ProtoBuf.ProtoEnum(Name="FIRST_RECHARGE_STATE_C", Value=16005)]
    FIRST_RECHARGE_STATE_C = 16005,


    /// <summary>
    /// The 17000 run is the longest unbroken odd _C, even _S stretch, with eleven pairs from 17001
    /// to 17022. Every value from here up is at least 16384, so each takes three varint bytes as a
    /// protobuf field.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "FRIEND_SHIELD_LIST_C", Value = 17001)]
    FRIEND_SHIELD_LIST_C = 17001,
    [global::ProtoBuf.ProtoEnum(Name = "FRIEND_SHIELD_LIST_S", Value = 17002)]
    FRIEND_SHIELD_LIST_S = 17002,
    [global::ProtoBuf.ProtoEnum(Name = "FRIEND_ADD_C", Value = 17003)]
    FRIEND_ADD_C = 17003,
    [global::ProtoBuf.ProtoEnum(Name = "FRIEND_ADD_S", Value = 17004)]
    FRIEND_ADD_S = 17004,
    [global::ProtoBuf.ProtoEnum(Name = "FRIEND_DELETE_C", Value = 17005)]
    FRIEND_DELETE_C = 17005,
    [global::ProtoBuf.ProtoEnum(Name = "FRIEND_DELETE_S", Value = 17006)]
    FRIEND_DELETE_S = 17006,
    [global::ProtoBuf.ProtoEnum(Name = "FRIEND_LIST_C", Value = 17007)]
    FRIEND_LIST_C = 17007,
    [global::ProtoBuf.ProtoEnum(Name = "FRIEND_LIST_S", Value = 17008)]
    FRIEND_LIST_S = 17008,
    /// <summary>
    /// The MESSAGE_SEND_C at 17009 is followed by MESSAGE_PUSH_S at 17010. The pair keeps the
    /// parity pattern, but the two names differ after their shared prefix.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_SEND_C", Value = 17009)]
    MESSAGE_SEND_C = 17009,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_PUSH_S", Value = 17010)]
    MESSAGE_PUSH_S = 17010,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_BOX_INFO_C", Value = 17011)]
    MESSAGE_BOX_INFO_C = 17011,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_BOX_INFO_S", Value = 17012)]
    MESSAGE_BOX_INFO_S = 17012,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_LIST_C", Value = 17013)]
    MESSAGE_LIST_C = 17013,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_LIST_S", Value = 17014)]
    MESSAGE_LIST_S = 17014,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_SHIELD_C", Value = 17015)]
    MESSAGE_SHIELD_C = 17015,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_SHIELD_S", Value = 17016)]
    MESSAGE_SHIELD_S = 17016,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_CANCEL_SHIELD_C", Value = 17017)]
    MESSAGE_CANCEL_SHIELD_C = 17017,
    [global::ProtoBuf.ProtoEnum(Name = "MESSAGE_CANCEL_SHIELD_S", Value = 17018)]
    MESSAGE_CANCEL_SHIELD_S = 17018,
    [global::ProtoBuf.ProtoEnum(Name = "RECOMMEND_FRIEND_LIST_C", Value = 17019)]
    RECOMMEND_FRIEND_LIST_C = 17019,
    [global::ProtoBuf.ProtoEnum(Name = "RECOMMEND_FRIEND_LIST_S", Value = 17020)]
    RECOMMEND_FRIEND_LIST_S = 17020,
    [global::ProtoBuf.ProtoEnum(Name = "RECOMMEND_FRIEND_ADD_C", Value = 17021)]
    RECOMMEND_FRIEND_ADD_C = 17021,
    [global::ProtoBuf.ProtoEnum(Name = "RECOMMEND_FRIEND_ADD_S", Value = 17022)]
    RECOMMEND_FRIEND_ADD_S = 17022,
    
    /// <summary>
    /// A single odd _C, even _S pair makes up the 18000 run.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "PROF_RANK_LIST_C", Value = 18001)]
    PROF_RANK_LIST_C = 18001,
    [global::ProtoBuf.ProtoEnum(Name = "PROF_RANK_LIST_S", Value = 18002)]
    PROF_RANK_LIST_S = 18002,
    
	
	/// <summary>
	/// Three odd _C, even _S pairs share the HONOR_SHOP_ prefix from 19001 to 19006. No member uses
	/// the 20000 range.
	/// </summary>
	[global::ProtoBuf.ProtoEnum(Name = "HONOR_SHOP_LIST_C", Value = 19001)]
    HONOR_SHOP_LIST_C = 19001,
    [global::ProtoBuf.ProtoEnum(Name = "HONOR_SHOP_LIST_S", Value = 19002)]
    HONOR_SHOP_LIST_S = 19002,
    [global::ProtoBuf.ProtoEnum(Name = "HONOR_SHOP_BUY_C", Value = 19003)]
    HONOR_SHOP_BUY_C = 19003,
    [global::ProtoBuf.ProtoEnum(Name = "HONOR_SHOP_BUY_S", Value = 19004)]
    HONOR_SHOP_BUY_S = 19004,
	[global::ProtoBuf.ProtoEnum(Name = "HONOR_SHOP_REFRESH_C", Value = 19005)]
    HONOR_SHOP_REFRESH_C = 19005,
    [global::ProtoBuf.ProtoEnum(Name = "HONOR_SHOP_REFRESH_S", Value = 19006)]
    HONOR_SHOP_REFRESH_S = 19006,

    /// <summary>
    /// The 21000 run mixes lone _C members with _S members whose names share no stem with the
    /// preceding _C. For example, 21003 and 21004 are both _C before 21005 is _S.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "GET_CAMPWAR_STATE_C", Value = 21001)]
    GET_CAMPWAR_STATE_C = 21001,
    [global::ProtoBuf.ProtoEnum(Name = "CAMPWAR_STATE_SYNC_S", Value = 21002)]
    CAMPWAR_STATE_SYNC_S = 21002,
    [global::ProtoBuf.ProtoEnum(Name = "UPDATE_AUTO_CAMPWAR_STATE_C", Value = 21003)]
    UPDATE_AUTO_CAMPWAR_STATE_C = 21003,
    [global::ProtoBuf.ProtoEnum(Name = "ENTER_BATTLEFIELD_C", Value = 21004)]
    ENTER_BATTLEFIELD_C = 21004,
    [global::ProtoBuf.ProtoEnum(Name = "ENTER_BATTLEFIELD_S", Value = 21005)]
    ENTER_BATTLEFIELD_S = 21005,
    [global::ProtoBuf.ProtoEnum(Name = "CAMPWAR_INFO_C", Value = 21006)]
    CAMPWAR_INFO_C = 21006,
    [global::ProtoBuf.ProtoEnum(Name = "CAMPWAR_INFO_SYNC_S", Value = 21007)]
    CAMPWAR_INFO_SYNC_S = 21007,
    [global::ProtoBuf.ProtoEnum(Name = "CAMPWAR_INSPIRE_C", Value = 21008)]
    CAMPWAR_INSPIRE_C = 21008,
    [global::ProtoBuf.ProtoEnum(Name = "LAST_CAMPWAR_RANK_SYNC_S", Value = 21009)]
    LAST_CAMPWAR_RANK_SYNC_S = 21009,

    /// <summary>
    /// The 22000 run alternates odd _C and even _S from 22001 to 22004, but only the first pair
    /// shares a name stem.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "GET_MAJOR_CITY_STATE_C", Value = 22001)]
    GET_MAJOR_CITY_STATE_C = 22001,
    [global::ProtoBuf.ProtoEnum(Name = "MAJOR_CITY_STATE_SYNC_S", Value = 22002)]
    MAJOR_CITY_STATE_SYNC_S = 22002,
    [global::ProtoBuf.ProtoEnum(Name = "UPDATE_ROLE_COORDINATE_C", Value = 22003)]
    UPDATE_ROLE_COORDINATE_C = 22003,
    [global::ProtoBuf.ProtoEnum(Name = "PUSH_COORDINATE_S", Value = 22004)]
    PUSH_COORDINATE_S = 22004,


    /// <summary>
    /// From 80001 the runs are a hundred wide, and the hundreds digit groups members under one
    /// prefix. For example, 801xx is MONTHCARD_ and 802xx is the ACC_RECHARGE_ group.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "GET_ACTIVITY_LIST_C", Value = 80001)]
    GET_ACTIVITY_LIST_C = 80001,
    [global::ProtoBuf.ProtoEnum(Name = "OPEN_ACTIVITY_SYNC_S", Value=80002)]
    OPEN_ACTIVITY_SYNC_S = 80002,

    /// <summary>
    /// 80105 ends the month-card run with a name that has neither suffix, after two odd _C, even _S
    /// pairs.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "MONTHCARD_INFO_C", Value=80101)]
    MONTHCARD_INFO_C = 80101,
    [global::ProtoBuf.ProtoEnum(Name = "MONTHCARD_INFO_S", Value=80102)]
    MONTHCARD_INFO_S = 80102,
    [global::ProtoBuf.ProtoEnum(Name = "MONTHCARD_AWARD_C", Value=80103)]
    MONTHCARD_AWARD_C = 80103,
    [global::ProtoBuf.ProtoEnum(Name = "MONTHCARD_AWARD_S", Value=80104)]
    MONTHCARD_AWARD_S = 80104,
    [global::ProtoBuf.ProtoEnum(Name = "MONTHCARD_PREPARE_BUY", Value=80105)]
    MONTHCARD_PREPARE_BUY = 80105,

    /// <summary>
    /// 80201 through 80204 hold two odd _C, even _S pairs. The second pair's names add a GET_
    /// prefix, so the shared stem is not at the start of the name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ACC_RECHARGE_INFO_C", Value=80201)]
    ACC_RECHARGE_INFO_C = 80201,
    [global::ProtoBuf.ProtoEnum(Name = "ACC_RECHARGE_INFO_S", Value=80202)]
    ACC_RECHARGE_INFO_S = 80202,
    [global::ProtoBuf.ProtoEnum(Name = "GET_ACC_RECHARGE_AWARD_C", Value=80203)]
    GET_ACC_RECHARGE_AWARD_C = 80203,
    [global::ProtoBuf.ProtoEnum(Name = "GET_ACC_RECHARGE_AWARD_S", Value=80204)]
    GET_ACC_RECHARGE_AWARD_S = 80204,

    /// <summary>
    /// The 803xx run repeats the 802xx layout: an info pair, then a GET_ award pair.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "CONTINUE_RECHARGE_INFO_C", Value=80301)]
    CONTINUE_RECHARGE_INFO_C = 80301,
    [global::ProtoBuf.ProtoEnum(Name = "CONTINUE_RECHARGE_INFO_S", Value=80302)]
    CONTINUE_RECHARGE_INFO_S = 80302,
    [global::ProtoBuf.ProtoEnum(Name = "GET_CONTINUE_RECHARGE_AWARD_C", Value=80303)]
    GET_CONTINUE_RECHARGE_AWARD_C = 80303,
    [global::ProtoBuf.ProtoEnum(Name = "GET_CONTINUE_RECHARGE_AWARD_S", Value=80304)]
    GET_CONTINUE_RECHARGE_AWARD_S = 80304,

    /// <summary>
    /// The 804xx run has the same four-member layout as 802xx and 803xx.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ACC_CONSUME_INFO_C", Value=80401)]
    ACC_CONSUME_INFO_C = 80401,
    [global::ProtoBuf.ProtoEnum(Name = "ACC_CONSUME_INFO_S", Value=80402)]
    ACC_CONSUME_INFO_S = 80402,
    [global::ProtoBuf.ProtoEnum(Name = "GET_ACC_CONSUME_AWARD_C", Value=80403)]
    GET_ACC_CONSUME_AWARD_C = 80403,
    [global::ProtoBuf.ProtoEnum(Name = "GET_ACC_CONSUME_AWARD_S", Value=80404)]
    GET_ACC_CONSUME_AWARD_S = 80404,

    /// <summary>
    /// The 805xx run holds an info pair and an exchange pair, again odd _C, even _S.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "WORDS_EXCHANGE_INFO_C", Value=80501)]
    WORDS_EXCHANGE_INFO_C = 80501,
    [global::ProtoBuf.ProtoEnum(Name = "WORDS_EXCHANGE_INFO_S", Value=80502)]
    WORDS_EXCHANGE_INFO_S = 80502,
    [global::ProtoBuf.ProtoEnum(Name = "WORDS_EXCHANGE_C", Value=80503)]
    WORDS_EXCHANGE_C = 80503,
    [global::ProtoBuf.ProtoEnum(Name = "WORDS_EXCHANGE_S", Value=80504)]
    WORDS_EXCHANGE_S = 80504,

    /// <summary>
    /// The identifier and its Name string share the same spelling. Keep them identical if either
    /// changes, because protobuf-net uses the string as given.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "WORDS_EXHCNAGE_CYCLE_C", Value=80601)]
    WORDS_EXHCNAGE_CYCLE_C = 80601,
    [global::ProtoBuf.ProtoEnum(Name = "WORDS_EXHCNAGE_CYCLE_S", Value=80602)]
    WORDS_EXHCNAGE_CYCLE_S = 80602,

    /// <summary>
    /// 807xx, 808xx and 809xx each hold a single odd _C, even _S pair.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "RECHARGE_DOUBLE_C", Value=80701)]
    RECHARGE_DOUBLE_C = 80701,
    [global::ProtoBuf.ProtoEnum(Name = "RECHARGE_DOUBLE_S", Value=80702)]
    RECHARGE_DOUBLE_S = 80702,

    [global::ProtoBuf.ProtoEnum(Name="HOLIDAY_TREASURE_C", Value=80801)]
    HOLIDAY_TREASURE_C = 80801,
    [global::ProtoBuf.ProtoEnum(Name="HOLIDAY_TREASURE_S", Value=80802)]
    HOLIDAY_TREASURE_S = 80802,

    [global::ProtoBuf.ProtoEnum(Name = "REGISTER_CYCLE_INFO_C", Value=80901)]
    REGISTER_CYCLE_INFO_C = 80901,
    [global::ProtoBuf.ProtoEnum(Name = "REGISTER_CYCLE_INFO_S", Value=80902)]
    REGISTER_CYCLE_INFO_S = 80902,

    /// <summary>
    /// The 810xx, 811xx and 812xx runs each have four members: an info pair followed by an award
    /// pair.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "SINGLE_RECHARGE_INFO_C", Value=81001)]
    SINGLE_RECHARGE_INFO_C = 81001,
    [global::ProtoBuf.ProtoEnum(Name = "SINGLE_RECHARGE_INFO_S", Value=81002)]
    SINGLE_RECHARGE_INFO_S = 81002,
    [global::ProtoBuf.ProtoEnum(Name = "SINGLE_RECHARGE_AWARD_C", Value=81003)]
    SINGLE_RECHARGE_AWARD_C = 81003,
    [global::ProtoBuf.ProtoEnum(Name = "SINGLE_RECHARGE_AWARD_S", Value=81004)]
    SINGLE_RECHARGE_AWARD_S = 81004,


    [global::ProtoBuf.ProtoEnum(Name = "RECHARGE_REBATE_INFO_C", Value=81101)]
    RECHARGE_REBATE_INFO_C = 81101,
    [global::ProtoBuf.ProtoEnum(Name = "RECHARGE_REBATE_INFO_S", Value=81102)]
    RECHARGE_REBATE_INFO_S = 81102,
    [global::ProtoBuf.ProtoEnum(Name = "RECHARGE_REBATE_AWARD_C", Value=81103)]
    RECHARGE_REBATE_AWARD_C = 81103,
    [global::ProtoBuf.ProtoEnum(Name = "RECHARGE_REBATE_AWARD_S", Value=81104)]
    RECHARGE_REBATE_AWARD_S = 81104,

    [global::ProtoBuf.ProtoEnum(Name = "VIP_WELFARE_INFO_C", Value=81201)]
    VIP_WELFARE_INFO_C = 81201,
    [global::ProtoBuf.ProtoEnum(Name = "VIP_WELFARE_INFO_S", Value=81202)]
    VIP_WELFARE_INFO_S = 81202,
    [global::ProtoBuf.ProtoEnum(Name = "VIP_WELFARE_AWARD_C", Value=81203)]
    VIP_WELFARE_AWARD_C = 81203,
    [global::ProtoBuf.ProtoEnum(Name = "VIP_WELFARE_AWARD_S", Value=81204)]
    VIP_WELFARE_AWARD_S = 81204,
    
    /// <summary>
    /// The 813xx run holds the WEEK_CARD_ info and reward pairs, each as odd _C, even _S.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "WEEK_CARD_INFO_C", Value=81301)]
    WEEK_CARD_INFO_C = 81301,
    [global::ProtoBuf.ProtoEnum(Name = "WEEK_CARD_INFO_S", Value=81302)]
    WEEK_CARD_INFO_S = 81302,
    [global::ProtoBuf.ProtoEnum(Name = "WEEK_CARD_REWARD_C", Value=81303)]
    WEEK_CARD_REWARD_C = 81303,
    [global::ProtoBuf.ProtoEnum(Name = "WEEK_CARD_REWARD_S", Value=81304)]
    WEEK_CARD_REWARD_S = 81304,
	
    /// <summary>
    /// The 814xx run pairs 81401 with 81402 and 81403 with 81404, then has a lone _C at 81405.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "EXPEDITION_ARMORY_INFO_C", Value=81401)]
    EXPEDITION_ARMORY_INFO_C = 81401,
    [global::ProtoBuf.ProtoEnum(Name = "EXPEDITION_ARMORY_INFO_S", Value=81402)]
    EXPEDITION_ARMORY_INFO_S = 81402,
    [global::ProtoBuf.ProtoEnum(Name = "EXPEDITION_ARMORY_RANKING_C", Value=81403)]
    EXPEDITION_ARMORY_RANKING_C = 81403,
    [global::ProtoBuf.ProtoEnum(Name = "EXPEDITION_ARMORY_RANKING_S", Value=81404)]
    EXPEDITION_ARMORY_RANKING_S = 81404,
    [global::ProtoBuf.ProtoEnum(Name = "EXPEDITION_ARMORY_USE_ITEM_C", Value=81405)]
    EXPEDITION_ARMORY_USE_ITEM_C = 81405,
    /// <summary>
    /// This member is numbered 81406. A lookup by number lands it in the 814xx run beside the
    /// EXPEDITION_ARMORY members, not beside the other WEEK_CARD members at 813xx, and its name has
    /// neither suffix.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "WEEK_CARD_LEVEL_UP", Value=81406)]
    WEEK_CARD_LEVEL_UP = 81406,
    /// <summary>
    /// The 815xx run holds two odd _C, even _S pairs, and the second pair uses a shorter name stem
    /// than the first.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "TIME_LIMIT_PURCHASE_INFO_C", Value=81501)]
    TIME_LIMIT_PURCHASE_INFO_C = 81501,
    [global::ProtoBuf.ProtoEnum(Name = "TIME_LIMIT_PURCHASE_INFO_S", Value=81502)]
    TIME_LIMIT_PURCHASE_INFO_S = 81502,
    [global::ProtoBuf.ProtoEnum(Name = "TIME_LIMIT_BUY_C", Value=81503)]
    TIME_LIMIT_BUY_C = 81503,
    [global::ProtoBuf.ProtoEnum(Name = "TIME_LIMIT_BUY_S", Value=81504)]
    TIME_LIMIT_BUY_S = 81504,

    /// <summary>
    /// The 816xx run is an info pair followed by an awards pair, both odd _C, even _S.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "ACC_LOGIN_INFO_C", Value=81601)]
    ACC_LOGIN_INFO_C = 81601,
    [global::ProtoBuf.ProtoEnum(Name = "ACC_LOGIN_INFO_S", Value=81602)]
    ACC_LOGIN_INFO_S = 81602,
    [global::ProtoBuf.ProtoEnum(Name = "ACC_LOGIN_AWARDS_C", Value=81603)]
    ACC_LOGIN_AWARDS_C = 81603,
    [global::ProtoBuf.ProtoEnum(Name = "ACC_LOGIN_AWARDS_S", Value=81604)]
    ACC_LOGIN_AWARDS_S = 81604,

    /// <summary>
    /// 817xx holds a single pair.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "NEW_SERVER_RANK_REWARD_C", Value=81701)]
    NEW_SERVER_RANK_REWARD_C = 81701,
    [global::ProtoBuf.ProtoEnum(Name = "NEW_SERVER_RANK_REWARD_S", Value=81702)]
    NEW_SERVER_RANK_REWARD_S = 81702,

    /// <summary>
    /// 818xx holds two pairs under the DRAGON_TREASURE_ prefix.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "DRAGON_TREASURE_C", Value=81801)]
    DRAGON_TREASURE_C = 81801,
    [global::ProtoBuf.ProtoEnum(Name = "DRAGON_TREASURE_S", Value=81802)]
    DRAGON_TREASURE_S = 81802,
    [global::ProtoBuf.ProtoEnum(Name = "DRAGON_TREASURE_BUY_C", Value=81803)]
    DRAGON_TREASURE_BUY_C = 81803,
    [global::ProtoBuf.ProtoEnum(Name = "DRAGON_TREASURE_BUY_S", Value=81804)]
    DRAGON_TREASURE_BUY_S = 81804,

    /// <summary>
    /// The GME_ prefix is used exactly as written in both the identifiers and the Name strings of
    /// the 819xx run.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "GME_PALACE_INIT_C", Value=81901)]
    GME_PALACE_INIT_C = 81901,
    [global::ProtoBuf.ProtoEnum(Name = "GME_PALACE_INIT_S", Value=81902)]
    GME_PALACE_INIT_S = 81902,
    [global::ProtoBuf.ProtoEnum(Name = "GME_PALACE_COMBINE_C", Value=81903)]
    GME_PALACE_COMBINE_C = 81903,
    [global::ProtoBuf.ProtoEnum(Name = "GME_PALACE_COMBINE_S", Value=81904)]
    GME_PALACE_COMBINE_S = 81904,

    /// <summary>
    /// The 820xx run holds three odd _C, even _S pairs, ending at 82006, the largest value in the
    /// enum. That is far below int's limit, so the default int backing type holds every member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "CRAZY_TURN_INIT_C", Value=82001)]
    CRAZY_TURN_INIT_C = 82001,
    [global::ProtoBuf.ProtoEnum(Name = "CRAZY_TURN_INIT_S", Value=82002)]
    CRAZY_TURN_INIT_S = 82002,
    [global::ProtoBuf.ProtoEnum(Name = "CRAZY_TURN_GET_C", Value=82003)]
    CRAZY_TURN_GET_C = 82003,
    [global::ProtoBuf.ProtoEnum(Name = "CRAZY_TURN_GET_S", Value=82004)]
    CRAZY_TURN_GET_S = 82004,
    [global::ProtoBuf.ProtoEnum(Name = "CRAZY_TURN_EXCHANGE_C", Value=82005)]
    CRAZY_TURN_EXCHANGE_C = 82005,
    [global::ProtoBuf.ProtoEnum(Name = "CRAZY_TURN_EXCHANGE_S", Value=82006)]
    CRAZY_TURN_EXCHANGE_S = 82006,
  }

}
