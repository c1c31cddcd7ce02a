/*
 * protobuf-net contracts of the Player messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Player
{
    /// <summary>
    /// Player-wide values, seventeen fields at tags 1 to 17 in declaration order. Every int is
    /// required, so a fresh instance still encodes all fifteen of them; only the two strings may be
    /// left out.
    /// </summary>
    [ProtoContract(Name = @"PlayerInfo")]
    [System.Serializable]
    public class PlayerInfo : IExtensible
    {
        /// <summary>
        /// The key for tag 1 as a varint is 1 &lt;&lt; 3 | 0 = 0x08; a playerId of 300 follows as
        /// the two-byte varint AC 02.
        /// </summary>
        private int _playerId;
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        /// <summary>
        /// Skipped on writing when empty and read back as "" when absent; otherwise UTF-8 bytes
        /// follow a length prefix.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Like every int here, 0 is still written: gold = 0 becomes 18 00, with key 3 &lt;&lt; 3 =
        /// 24 = 0x18.
        /// </summary>
        private int _gold;
        [ProtoMember(3, IsRequired = true, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _coin;
        [ProtoMember(4, IsRequired = true, Name = @"coin", DataFormat = DataFormat.TwosComplement)]
        public int coin
        {
            get { return _coin; }
            set { _coin = value; }
        }
        private int _recharge;
        [ProtoMember(5, IsRequired = true, Name = @"recharge", DataFormat = DataFormat.TwosComplement)]
        public int recharge
        {
            get { return _recharge; }
            set { _recharge = value; }
        }
        private int _vipLevel;
        [ProtoMember(6, IsRequired = true, Name = @"vipLevel", DataFormat = DataFormat.TwosComplement)]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        private int _smeltValue;
        [ProtoMember(7, IsRequired = true, Name = @"smeltValue", DataFormat = DataFormat.TwosComplement)]
        public int smeltValue
        {
            get { return _smeltValue; }
            set { _smeltValue = value; }
        }
        private int _honorValue;
        [ProtoMember(8, IsRequired = true, Name = @"honorValue", DataFormat = DataFormat.TwosComplement)]
        public int honorValue
        {
            get { return _honorValue; }
            set { _honorValue = value; }
        }
        private int _reputationValue;
        [ProtoMember(9, IsRequired = true, Name = @"reputationValue", DataFormat = DataFormat.TwosComplement)]
        public int reputationValue
        {
            get { return _reputationValue; }
            set { _reputationValue = value; }
        }
        /// <summary>
        /// curMapId and passMapId are independent required ints; nothing here keeps one at or below
        /// the other.
        /// </summary>
        private int _curMapId;
        [ProtoMember(10, IsRequired = true, Name = @"curMapId", DataFormat = DataFormat.TwosComplement)]
        public int curMapId
        {
            get { return _curMapId; }
            set { _curMapId = value; }
        }
        private int _passMapId;
        [ProtoMember(11, IsRequired = true, Name = @"passMapId", DataFormat = DataFormat.TwosComplement)]
        public int passMapId
        {
            get { return _passMapId; }
            set { _passMapId = value; }
        }
        private int _equipBagSize;
        [ProtoMember(12, IsRequired = true, Name = @"equipBagSize", DataFormat = DataFormat.TwosComplement)]
        public int equipBagSize
        {
            get { return _equipBagSize; }
            set { _equipBagSize = value; }
        }
        private int _extendsNum;
        [ProtoMember(13, IsRequired = true, Name = @"extendsNum", DataFormat = DataFormat.TwosComplement)]
        public int extendsNum
        {
            get { return _extendsNum; }
            set { _extendsNum = value; }
        }
        /// <summary>
        /// Second optional string; a player with neither name nor signature set sends only the
        /// fifteen required ints.
        /// </summary>
        private string _signature = "";
        [ProtoMember(14, IsRequired = false, Name = @"signature", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private int _fetchGift;
        [ProtoMember(15, IsRequired = true, Name = @"fetchGift", DataFormat = DataFormat.TwosComplement)]
        public int fetchGift
        {
            get { return _fetchGift; }
            set { _fetchGift = value; }
        }
        /// <summary>
        /// From here the keys take two bytes. Tag 15 above gives 15 &lt;&lt; 3 = 120, one byte
        /// 0x78, while tag 16 gives 128, written 80 01, and tag 17 gives 136, written 88 01.
        /// </summary>
        private int _mercenaryRefreshNum;
        [ProtoMember(16, IsRequired = true, Name = @"mercenaryRefreshNum", DataFormat = DataFormat.TwosComplement)]
        public int mercenaryRefreshNum
        {
            get { return _mercenaryRefreshNum; }
            set { _mercenaryRefreshNum = value; }
        }
        private int _wordExchangeColTime;
        [ProtoMember(17, IsRequired = true, Name = @"wordExchangeColTime", DataFormat = DataFormat.TwosComplement)]
        public int wordExchangeColTime
        {
            get { return _wordExchangeColTime; }
            set { _wordExchangeColTime = value; }
        }
        /// <summary>
        /// Tags outside 1 to 17 land here and are written back out when the object is serialized
        /// again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Twelve required ints. Tags 7 to 12 carry the same six names as HPSysSetting's tags 1 to 6,
    /// so values must be copied property by property; decoding the raw bytes of one as the other
    /// puts the values under the wrong names.
    /// </summary>
    [ProtoContract(Name = @"HPPlayerStateSync")]
    [System.Serializable]
    public class HPPlayerStateSync : IExtensible
    {
        /// <summary>
        /// The first six fields come in pairs, a Times count followed by its BuyTimes count. No
        /// range is enforced on them, so any int, negative included, passes through.
        /// </summary>
        private int _bossFightTimes;
        [ProtoMember(1, IsRequired = true, Name = @"bossFightTimes", DataFormat = DataFormat.TwosComplement)]
        public int bossFightTimes
        {
            get { return _bossFightTimes; }
            set { _bossFightTimes = value; }
        }
        private int _bossFightBuyTimes;
        [ProtoMember(2, IsRequired = true, Name = @"bossFightBuyTimes", DataFormat = DataFormat.TwosComplement)]
        public int bossFightBuyTimes
        {
            get { return _bossFightBuyTimes; }
            set { _bossFightBuyTimes = value; }
        }
        private int _eliteFightTimes;
        [ProtoMember(3, IsRequired = true, Name = @"eliteFightTimes", DataFormat = DataFormat.TwosComplement)]
        public int eliteFightTimes
        {
            get { return _eliteFightTimes; }
            set { _eliteFightTimes = value; }
        }
        private int _eliteFightBuyTimes;
        [ProtoMember(4, IsRequired = true, Name = @"eliteFightBuyTimes", DataFormat = DataFormat.TwosComplement)]
        public int eliteFightBuyTimes
        {
            get { return _eliteFightBuyTimes; }
            set { _eliteFightBuyTimes = value; }
        }
        private int _fastFightTimes;
        [ProtoMember(5, IsRequired = true, Name = @"fastFightTimes", DataFormat = DataFormat.TwosComplement)]
        public int fastFightTimes
        {
            get { return _fastFightTimes; }
            set { _fastFightTimes = value; }
        }
        private int _fastFightBuyTimes;
        [ProtoMember(6, IsRequired = true, Name = @"fastFightBuyTimes", DataFormat = DataFormat.TwosComplement)]
        public int fastFightBuyTimes
        {
            get { return _fastFightBuyTimes; }
            set { _fastFightBuyTimes = value; }
        }
        /// <summary>
        /// chatClose, showArea, musicOn, soundOn, autoSellEquip and wipeBoss are ints, not bools,
        /// so values other than 0 and 1 decode without complaint.
        /// </summary>
        private int _chatClose;
        [ProtoMember(7, IsRequired = true, Name = @"chatClose", DataFormat = DataFormat.TwosComplement)]
        public int chatClose
        {
            get { return _chatClose; }
            set { _chatClose = value; }
        }
        private int _showArea;
        [ProtoMember(8, IsRequired = true, Name = @"showArea", DataFormat = DataFormat.TwosComplement)]
        public int showArea
        {
            get { return _showArea; }
            set { _showArea = value; }
        }
        private int _musicOn;
        [ProtoMember(9, IsRequired = true, Name = @"musicOn", DataFormat = DataFormat.TwosComplement)]
        public int musicOn
        {
            get { return _musicOn; }
            set { _musicOn = value; }
        }
        private int _soundOn;
        [ProtoMember(10, IsRequired = true, Name = @"soundOn", DataFormat = DataFormat.TwosComplement)]
        public int soundOn
        {
            get { return _soundOn; }
            set { _soundOn = value; }
        }
        private int _autoSellEquip;
        [ProtoMember(11, IsRequired = true, Name = @"autoSellEquip", DataFormat = DataFormat.TwosComplement)]
        public int autoSellEquip
        {
            get { return _autoSellEquip; }
            set { _autoSellEquip = value; }
        }
        private int _wipeBoss;
        [ProtoMember(12, IsRequired = true, Name = @"wipeBoss", DataFormat = DataFormat.TwosComplement)]
        public int wipeBoss
        {
            get { return _wipeBoss; }
            set { _wipeBoss = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One role, as OtherPlayerView reads it for its label (level, name) and for the worn pieces.
    /// It has ten required ints, an optional name, an optional nested AttrList and two repeated
    /// lists.
    /// </summary>
    [ProtoContract(Name = @"RoleInfo")]
    [System.Serializable]
    public class RoleInfo : IExtensible
    {
        /// <summary>
        /// roleId and itemId are separate fields; HPRoleIncStarExp and HPRoleRingActive address a
        /// role by roleId.
        /// </summary>
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _itemId;
        [ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _type;
        [ProtoMember(4, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _prof;
        [ProtoMember(5, IsRequired = true, Name = @"prof", DataFormat = DataFormat.TwosComplement)]
        public int prof
        {
            get { return _prof; }
            set { _prof = value; }
        }
        /// <summary>
        /// level is what OtherPlayerView prints, turned into text with ToString before the language
        /// lookup.
        /// </summary>
        private int _level;
        [ProtoMember(6, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [ProtoMember(7, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _starLevel;
        [ProtoMember(8, IsRequired = true, Name = @"starLevel", DataFormat = DataFormat.TwosComplement)]
        public int starLevel
        {
            get { return _starLevel; }
            set { _starLevel = value; }
        }
        private int _starExp;
        [ProtoMember(9, IsRequired = true, Name = @"starExp", DataFormat = DataFormat.TwosComplement)]
        public int starExp
        {
            get { return _starExp; }
            set { _starExp = value; }
        }
        /// <summary>
        /// RoleEquip.equipId is the only 64-bit field among these contracts; everything else, fight
        /// included, is a 32-bit int.
        /// </summary>
        private int _fight;
        [ProtoMember(10, IsRequired = true, Name = @"fight", DataFormat = DataFormat.TwosComplement)]
        public int fight
        {
            get { return _fight; }
            set { _fight = value; }
        }
        private int _status;
        [ProtoMember(11, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Starts null and stays null when tag 12 is absent, since no instance is created for a
        /// missing sub-message, so a reader meets null whenever the sender left it out. A null
        /// value is not written.
        /// </summary>
        private Attribute.AttrList _attribute = null;
        [ProtoMember(12, IsRequired = false, Name = @"attribute", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Attribute.AttrList attribute
        {
            get { return _attribute; }
            set { _attribute = value; }
        }
        /// <summary>
        /// Worn pieces, one RoleEquip per entry under tag 13. Order and duplicate parts are kept as
        /// sent, and decoding into a reused role appends to the pieces already listed.
        /// </summary>
        private readonly List<RoleEquip> _equips = new List<RoleEquip>();
        [ProtoMember(13, Name = @"equips", DataFormat = DataFormat.Default)]
        public List<RoleEquip> equips
        {
            get { return _equips; }
        }
        /// <summary>
        /// Entries are RoleSkill messages, which declare no fields. Each still appears as key 0x72
        /// (tag 14, length-delimited) followed by a zero length, so the list length survives a
        /// round trip.
        /// </summary>
        private readonly List<RoleSkill> _skills = new List<RoleSkill>();
        [ProtoMember(14, Name = @"skills", DataFormat = DataFormat.Default)]
        public List<RoleSkill> skills
        {
            get { return _skills; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a part number with the id of the piece worn there; OtherPlayerView names its slots by
    /// part number and asks RoleModel for the worn id by part.
    /// </summary>
    [ProtoContract(Name = @"RoleEquip")]
    [System.Serializable]
    public class RoleEquip : IExtensible
    {
        private int _part;
        [ProtoMember(1, IsRequired = true, Name = @"part", DataFormat = DataFormat.TwosComplement)]
        public int part
        {
            get { return _part; }
            set { _part = value; }
        }
        /// <summary>
        /// A 64-bit varint, so ids beyond the int range still fit in at most ten bytes.
        /// OtherPlayerView holds the id it gets by part as a long and matches it against the ids of
        /// the received equip infos.
        /// </summary>
        private long _equipId;
        [ProtoMember(2, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public long equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so every field of a skill entry goes to the extension object and is kept
    /// only as raw data.
    /// </summary>
    [ProtoContract(Name = @"RoleSkill")]
    [System.Serializable]
    public class RoleSkill : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries any number of roles, each a length-delimited RoleInfo under tag 1; an empty list
    /// gives a zero-byte body.
    /// </summary>
    [ProtoContract(Name = @"HPRoleInfoSync")]
    [System.Serializable]
    public class HPRoleInfoSync : IExtensible
    {
        private readonly List<RoleInfo> _roleInfos = new List<RoleInfo>();
        [ProtoMember(1, Name = @"roleInfos", DataFormat = DataFormat.Default)]
        public List<RoleInfo> roleInfos
        {
            get { return _roleInfos; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Attribute changes, one Attribute.Attr per entry under tag 1, kept in the order sent.
    /// </summary>
    [ProtoContract(Name = @"HPAttributeChange")]
    [System.Serializable]
    public class HPAttributeChange : IExtensible
    {
        /// <summary>
        /// Getter-only and never null; a change message with no attrs decodes to an empty list, not
        /// null.
        /// </summary>
        private readonly List<Attribute.Attr> _attrs = new List<Attribute.Attr>();
        [ProtoMember(1, Name = @"attrs", DataFormat = DataFormat.Default)]
        public List<Attribute.Attr> attrs
        {
            get { return _attrs; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A ring by its item id and level, both required, so 0 is written too.
    /// </summary>
    [ProtoContract(Name = @"RoleRingInfo")]
    [System.Serializable]
    public class RoleRingInfo : IExtensible
    {
        private int _itemId;
        [ProtoMember(1, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _level;
        [ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ring list. Decoding appends, so one instance reused across messages gathers entries from all
    /// of them.
    /// </summary>
    [ProtoContract(Name = @"HPRoleRingInfoSync")]
    [System.Serializable]
    public class HPRoleRingInfoSync : IExtensible
    {
        private readonly List<RoleRingInfo> _ringInfos = new List<RoleRingInfo>();
        [ProtoMember(1, Name = @"ringInfos", DataFormat = DataFormat.Default)]
        public List<RoleRingInfo> ringInfos
        {
            get { return _ringInfos; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A map id with a level, both required ints at tags 1 and 2; for example, mapId 5 and level 2
    /// encode as 08 05 10 02.
    /// </summary>
    [ProtoContract(Name = @"EliteMapInfo")]
    [System.Serializable]
    public class EliteMapInfo : IExtensible
    {
        private int _mapId;
        [ProtoMember(1, IsRequired = true, Name = @"mapId", DataFormat = DataFormat.TwosComplement)]
        public int mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        private int _level;
        [ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Map list under tag 1. No check keeps map ids unique, so repeated ids arrive as separate
    /// entries.
    /// </summary>
    [ProtoContract(Name = @"HPEliteMapInfoSync")]
    [System.Serializable]
    public class HPEliteMapInfoSync : IExtensible
    {
        private readonly List<EliteMapInfo> _mapInfos = new List<EliteMapInfo>();
        [ProtoMember(1, Name = @"mapInfos", DataFormat = DataFormat.Default)]
        public List<EliteMapInfo> mapInfos
        {
            get { return _mapInfos; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only field is optional with a default of "", so clearing the signature sends an empty
    /// body, the same bytes as a message with nothing set.
    /// </summary>
    [ProtoContract(Name = @"HPChangeSignature")]
    [System.Serializable]
    public class HPChangeSignature : IExtensible
    {
        private string _signature = "";
        [ProtoMember(1, IsRequired = false, Name = @"signature", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// reason is required, so a reason of 0 is still present in the body, as 08 00.
    /// </summary>
    [ProtoContract(Name = @"HPPlayerKickout")]
    [System.Serializable]
    public class HPPlayerKickout : IExtensible
    {
        private int _reason;
        [ProtoMember(1, IsRequired = true, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleItemId is always written; roleName is left out when empty and then reads back as "" on
    /// the other side.
    /// </summary>
    [ProtoContract(Name = @"HPRoleCreate")]
    [System.Serializable]
    public class HPRoleCreate : IExtensible
    {
        private int _roleItemId;
        [ProtoMember(1, IsRequired = true, Name = @"roleItemId", DataFormat = DataFormat.TwosComplement)]
        public int roleItemId
        {
            get { return _roleItemId; }
            set { _roleItemId = value; }
        }
        /// <summary>
        /// Written as UTF-8 with a length prefix, so the byte count on the wire can exceed the
        /// character count; a three-character name of non-ASCII letters can take nine bytes.
        /// </summary>
        private string _roleName = "";
        [ProtoMember(2, IsRequired = false, Name = @"roleName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// status is required and written even when 0.
    /// </summary>
    [ProtoContract(Name = @"HPRoleCreateRet")]
    [System.Serializable]
    public class HPRoleCreateRet : IExtensible
    {
        private int _status;
        [ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleId plus a repeated, unpacked int list. itemId [5, 7] for role 1 encodes as 08 01 10 05
    /// 10 07, and a duplicate item id is sent twice, not merged.
    /// </summary>
    [ProtoContract(Name = @"HPRoleIncStarExp")]
    [System.Serializable]
    public class HPRoleIncStarExp : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        /// <summary>
        /// Getter-only: callers fill it with Add, and the readonly field keeps it from being
        /// replaced.
        /// </summary>
        private readonly List<int> _itemId = new List<int>();
        [ProtoMember(2, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public List<int> itemId
        {
            get { return _itemId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required ints. Unlike RoleRingInfo, whose tag 1 is itemId, here tag 1 is roleId and
    /// itemId moves to tag 2.
    /// </summary>
    [ProtoContract(Name = @"HPRoleRingActive")]
    [System.Serializable]
    public class HPRoleRingActive : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _itemId;
        [ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The six setting fields as their own message at tags 1 to 6. Each is required, so a 0 is
    /// still sent; for example, musicOn = 0 goes out as 18 00.
    /// </summary>
    [ProtoContract(Name = @"HPSysSetting")]
    [System.Serializable]
    public class HPSysSetting : IExtensible
    {
        private int _chatClose;
        [ProtoMember(1, IsRequired = true, Name = @"chatClose", DataFormat = DataFormat.TwosComplement)]
        public int chatClose
        {
            get { return _chatClose; }
            set { _chatClose = value; }
        }
        private int _showArea;
        [ProtoMember(2, IsRequired = true, Name = @"showArea", DataFormat = DataFormat.TwosComplement)]
        public int showArea
        {
            get { return _showArea; }
            set { _showArea = value; }
        }
        private int _musicOn;
        [ProtoMember(3, IsRequired = true, Name = @"musicOn", DataFormat = DataFormat.TwosComplement)]
        public int musicOn
        {
            get { return _musicOn; }
            set { _musicOn = value; }
        }
        private int _soundOn;
        [ProtoMember(4, IsRequired = true, Name = @"soundOn", DataFormat = DataFormat.TwosComplement)]
        public int soundOn
        {
            get { return _soundOn; }
            set { _soundOn = value; }
        }
        private int _autoSellEquip;
        [ProtoMember(5, IsRequired = true, Name = @"autoSellEquip", DataFormat = DataFormat.TwosComplement)]
        public int autoSellEquip
        {
            get { return _autoSellEquip; }
            set { _autoSellEquip = value; }
        }
        private int _wipeBoss;
        [ProtoMember(6, IsRequired = true, Name = @"wipeBoss", DataFormat = DataFormat.TwosComplement)]
        public int wipeBoss
        {
            get { return _wipeBoss; }
            set { _wipeBoss = value; }
        }
        /// <summary>
        /// Unknown tags are held here and emitted again on serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
