/*
 * protobuf-net contracts of the Battle messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Battle
{
    /// <summary>
    /// Enum for a battle type's wire value. The int battleType members below are not typed with
    /// this enum, so callers cast it. Inside those classes the simple name battleType binds to the
    /// int property, so the enum has to be written as Battle.battleType there.
    /// </summary>
    [ProtoContract(Name = @"battleType")]
    public enum battleType
    {
        /// <summary>
        /// Only the number is compared and sent; the ProtoEnum Name string affects schema text, not
        /// the encoded bytes.
        /// </summary>
        [ProtoEnum(Name = @"BATTLE_PVE_BOSS")]
        BATTLE_PVE_BOSS = 2
    }

    /// <summary>
    /// Round-kind constant. As with battleType, no member in this file is typed with it, so code
    /// compares it after a cast to int.
    /// </summary>
    [ProtoContract(Name = @"ENUM_ROUND")]
    public enum ENUM_ROUND
    {
        [ProtoEnum(Name = @"ELITE")]
        ELITE = 6
    }

    /// <summary>
    /// Reward of one fight: coin and exp are always written, and drop is optional. BattleInfo,
    /// HPBossWipeRet and OfflineResult all embed this type, so a change here alters all three
    /// messages.
    /// </summary>
    [ProtoContract(Name = @"BattleAward")]
    [System.Serializable]
    public class BattleAward : IExtensible
    {
        private int _coin;
        /// <summary>
        /// Tags are what goes on the wire; the Name strings only feed schema output. Renaming a
        /// property is harmless, but changing a tag number breaks decoding against the other side.
        /// With TwosComplement, 300 encodes as the two bytes AC 02 after the tag, and -1 as ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"coin", DataFormat = DataFormat.TwosComplement)]
        public int coin
        {
            get { return _coin; }
            set { _coin = value; }
        }
        private int _exp;
        [ProtoMember(2, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// Optional message field: it is null when no drop was sent and nothing is written while it
        /// is null. Readers must null-check it before walking its lists.
        /// </summary>
        private DropAward _drop = null;
        [ProtoMember(3, IsRequired = false, Name = @"drop", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public DropAward drop
        {
            get { return _drop; }
            set { _drop = value; }
        }
        /// <summary>
        /// Stores fields the contract does not declare, so they survive a decode followed by an
        /// encode. Because the interface is implemented explicitly, the member is reachable only
        /// through an IExtensible reference.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result of a fight: battleType, fightResult and waitTime are always sent, while award and
    /// battleData are optional. The nested types below are reached from outside as
    /// BattleInfo.BattleData, BattleInfo.Action and so on.
    /// </summary>
    [ProtoContract(Name = @"BattleInfo")]
    [System.Serializable]
    public class BattleInfo : IExtensible
    {
        /// <summary>
        /// This is a plain int rather than the battleType enum, so any number decodes without
        /// error. To compare it, cast an enum value, as in (int)Battle.battleType.BATTLE_PVE_BOSS.
        /// </summary>
        private int _battleType;
        [ProtoMember(1, IsRequired = true, Name = @"battleType", DataFormat = DataFormat.TwosComplement)]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        private int _fightResult;
        [ProtoMember(2, IsRequired = true, Name = @"fightResult", DataFormat = DataFormat.TwosComplement)]
        public int fightResult
        {
            get { return _fightResult; }
            set { _fightResult = value; }
        }
        private int _waitTime;
        [ProtoMember(3, IsRequired = true, Name = @"waitTime", DataFormat = DataFormat.TwosComplement)]
        public int waitTime
        {
            get { return _waitTime; }
            set { _waitTime = value; }
        }
        /// <summary>
        /// Null when tag 4 is absent. Read coin, exp and drop only after a null check.
        /// </summary>
        private BattleAward _award = null;
        [ProtoMember(4, IsRequired = false, Name = @"award", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public BattleAward award
        {
            get { return _award; }
            set { _award = value; }
        }
        /// <summary>
        /// Null when tag 5 is absent, so callers check it before reading actions or character.
        /// </summary>
        private BattleData _battleData = null;
        [ProtoMember(5, IsRequired = false, Name = @"battleData", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public BattleData battleData
        {
            get { return _battleData; }
            set { _battleData = value; }
        }
        /// <summary>
        /// Holds the actions (tag 1) and the characters (tag 2) of a fight, both repeated. Each
        /// list keeps the order in which its items arrived on the wire.
        /// </summary>
        [ProtoContract(Name = @"BattleData")]
        [System.Serializable]
        public class BattleData : IExtensible
        {
            /// <summary>
            /// Inside BattleInfo, the name Action binds to the nested class below, not to
            /// System.Action. Code here that needs the delegate type must qualify it.
            /// </summary>
            private readonly List<Action> _actions = new List<Action>();
            [ProtoMember(1, Name = @"actions", DataFormat = DataFormat.Default)]
            public List<Action> actions
            {
                get { return _actions; }
            }
            /// <summary>
            /// Participants of the fight, appended as decoded. The list is empty, not null, when
            /// none were sent.
            /// </summary>
            private readonly List<Character> _character = new List<Character>();
            [ProtoMember(2, Name = @"character", DataFormat = DataFormat.Default)]
            public List<Character> character
            {
                get { return _character; }
            }
            /// <summary>
            /// Keeps undeclared fields of BattleData so they survive re-encoding. It is created
            /// only when GetExtensionObject is called with createIfMissing true.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// One step of a fight. type, round, costTime, skillId, buffId and avoidType are always
        /// sent. The acting Person is optional, and any number of passive Persons may follow.
        /// </summary>
        [ProtoContract(Name = @"Action")]
        [System.Serializable]
        public class Action : IExtensible
        {
            private int _type;
            /// <summary>
            /// All six ints of Action are required, so each is written even when 0. Readers cannot
            /// tell an explicit 0 from a default one.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _round;
            [ProtoMember(2, IsRequired = true, Name = @"round", DataFormat = DataFormat.TwosComplement)]
            public int round
            {
                get { return _round; }
                set { _round = value; }
            }
            private int _costTime;
            [ProtoMember(3, IsRequired = true, Name = @"costTime", DataFormat = DataFormat.TwosComplement)]
            public int costTime
            {
                get { return _costTime; }
                set { _costTime = value; }
            }
            private int _skillId;
            [ProtoMember(4, IsRequired = true, Name = @"skillId", DataFormat = DataFormat.TwosComplement)]
            public int skillId
            {
                get { return _skillId; }
                set { _skillId = value; }
            }
            private int _buffId;
            [ProtoMember(5, IsRequired = true, Name = @"buffId", DataFormat = DataFormat.TwosComplement)]
            public int buffId
            {
                get { return _buffId; }
                set { _buffId = value; }
            }
            private int _avoidType;
            [ProtoMember(6, IsRequired = true, Name = @"avoidType", DataFormat = DataFormat.TwosComplement)]
            public int avoidType
            {
                get { return _avoidType; }
                set { _avoidType = value; }
            }
            /// <summary>
            /// Null when tag 7 is absent, so read it behind a null check.
            /// </summary>
            private Person _active = null;
            [ProtoMember(7, IsRequired = false, Name = @"active", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Person active
            {
                get { return _active; }
                set { _active = value; }
            }
            /// <summary>
            /// Zero or more receiving Persons in wire order. Since the list has no setter, decoding
            /// into an object that already has entries appends to them.
            /// </summary>
            private readonly List<Person> _passive = new List<Person>();
            [ProtoMember(8, Name = @"passive", DataFormat = DataFormat.Default)]
            public List<Person> passive
            {
                get { return _passive; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// One participant of the fight. id, itemId, type, level, pos, hp and mp are required; name
        /// is optional.
        /// </summary>
        [ProtoContract(Name = @"Character")]
        [System.Serializable]
        public class Character : IExtensible
        {
            private int _id;
            [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _itemId;
            [ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
            public int itemId
            {
                get { return _itemId; }
                set { _itemId = value; }
            }
            private int _type;
            [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// Optional string with an empty default. With DefaultValue("") protobuf-net skips
            /// writing it when it is empty, and a missing tag leaves the initializer's empty
            /// string, so a decoded Character never has a null name.
            /// </summary>
            private string _name = "";
            [ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _level;
            [ProtoMember(5, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _pos;
            [ProtoMember(6, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
            public int pos
            {
                get { return _pos; }
                set { _pos = value; }
            }
            private int _hp;
            [ProtoMember(7, IsRequired = true, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
            public int hp
            {
                get { return _hp; }
                set { _hp = value; }
            }
            private int _mp;
            [ProtoMember(8, IsRequired = true, Name = @"mp", DataFormat = DataFormat.TwosComplement)]
            public int mp
            {
                get { return _mp; }
                set { _mp = value; }
            }
            /// <summary>
            /// Unknown fields of Character are kept here across a decode and re-encode.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// State of one fighter inside an Action: pos, hp, mp and status are required, followed by
        /// an optional Effect and a repeated list of BuffInfo.
        /// </summary>
        [ProtoContract(Name = @"Person")]
        [System.Serializable]
        public class Person : IExtensible
        {
            private int _pos;
            [ProtoMember(1, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
            public int pos
            {
                get { return _pos; }
                set { _pos = value; }
            }
            private int _hp;
            [ProtoMember(2, IsRequired = true, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
            public int hp
            {
                get { return _hp; }
                set { _hp = value; }
            }
            private int _mp;
            [ProtoMember(3, IsRequired = true, Name = @"mp", DataFormat = DataFormat.TwosComplement)]
            public int mp
            {
                get { return _mp; }
                set { _mp = value; }
            }
            private int _status;
            [ProtoMember(4, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }
            /// <summary>
            /// Null when no effect was sent (tag 5 absent).
            /// </summary>
            private Effect _effect = null;
            [ProtoMember(5, IsRequired = false, Name = @"effect", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public Effect effect
            {
                get { return _effect; }
                set { _effect = value; }
            }
            /// <summary>
            /// Buffs on this Person, in wire order. The list is empty rather than null when there
            /// are none.
            /// </summary>
            private readonly List<BuffInfo> _buffInfo = new List<BuffInfo>();
            [ProtoMember(6, Name = @"buffInfo", DataFormat = DataFormat.Default)]
            public List<BuffInfo> buffInfo
            {
                get { return _buffInfo; }
            }
            /// <summary>
            /// Holds Person fields not in the contract so they round-trip unchanged.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// A buffId with its buffRound count. Both are required and so are written even when 0.
        /// </summary>
        [ProtoContract(Name = @"BuffInfo")]
        [System.Serializable]
        public class BuffInfo : IExtensible
        {
            private int _buffId;
            [ProtoMember(1, IsRequired = true, Name = @"buffId", DataFormat = DataFormat.TwosComplement)]
            public int buffId
            {
                get { return _buffId; }
                set { _buffId = value; }
            }
            private int _buffRound;
            [ProtoMember(2, IsRequired = true, Name = @"buffRound", DataFormat = DataFormat.TwosComplement)]
            public int buffRound
            {
                get { return _buffRound; }
                set { _buffRound = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// An effectType and effectValue pair carried by a Person. Both are always written.
        /// </summary>
        [ProtoContract(Name = @"Effect")]
        [System.Serializable]
        public class Effect : IExtensible
        {
            private int _effectType;
            [ProtoMember(1, IsRequired = true, Name = @"effectType", DataFormat = DataFormat.TwosComplement)]
            public int effectType
            {
                get { return _effectType; }
                set { _effectType = value; }
            }
            private int _effectValue;
            [ProtoMember(2, IsRequired = true, Name = @"effectValue", DataFormat = DataFormat.TwosComplement)]
            public int effectValue
            {
                get { return _effectValue; }
                set { _effectValue = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds fields of BattleInfo that this contract does not declare, so they survive a decode
        /// followed by an encode.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Items dropped by a fight, in four repeated groups: equip, detailEquip, item and treasure.
    /// Any group may be empty, but none is ever null.
    /// </summary>
    [ProtoContract(Name = @"DropAward")]
    [System.Serializable]
    public class DropAward : IExtensible
    {
        /// <summary>
        /// Get-only repeated field. protobuf-net adds to this existing list instead of replacing
        /// it.
        /// </summary>
        private readonly List<Equip> _equip = new List<Equip>();
        [ProtoMember(1, Name = @"equip", DataFormat = DataFormat.Default)]
        public List<Equip> equip
        {
            get { return _equip; }
        }
        private readonly List<DetailEquip> _detailEquip = new List<DetailEquip>();
        [ProtoMember(2, Name = @"detailEquip", DataFormat = DataFormat.Default)]
        public List<DetailEquip> detailEquip
        {
            get { return _detailEquip; }
        }
        private readonly List<Item> _item = new List<Item>();
        [ProtoMember(3, Name = @"item", DataFormat = DataFormat.Default)]
        public List<Item> item
        {
            get { return _item; }
        }
        private readonly List<Treasure> _treasure = new List<Treasure>();
        [ProtoMember(4, Name = @"treasure", DataFormat = DataFormat.Default)]
        public List<Treasure> treasure
        {
            get { return _treasure; }
        }
        /// <summary>
        /// Equipment counted by quality, with a count and a sellCoin value. Unlike DetailEquip it
        /// carries no itemId.
        /// </summary>
        [ProtoContract(Name = @"Equip")]
        [System.Serializable]
        public class Equip : IExtensible
        {
            private int _quality;
            [ProtoMember(1, IsRequired = true, Name = @"quality", DataFormat = DataFormat.TwosComplement)]
            public int quality
            {
                get { return _quality; }
                set { _quality = value; }
            }
            private int _count;
            [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
            public int count
            {
                get { return _count; }
                set { _count = value; }
            }
            private int _sellCoin;
            [ProtoMember(3, IsRequired = true, Name = @"sellCoin", DataFormat = DataFormat.TwosComplement)]
            public int sellCoin
            {
                get { return _sellCoin; }
                set { _sellCoin = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Equipment identified by itemId, with count and sellCoin. All three fields are required.
        /// </summary>
        [ProtoContract(Name = @"DetailEquip")]
        [System.Serializable]
        public class DetailEquip : IExtensible
        {
            private int _itemId;
            [ProtoMember(1, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
            public int itemId
            {
                get { return _itemId; }
                set { _itemId = value; }
            }
            private int _count;
            [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
            public int count
            {
                get { return _count; }
                set { _count = value; }
            }
            private int _sellCoin;
            [ProtoMember(3, IsRequired = true, Name = @"sellCoin", DataFormat = DataFormat.TwosComplement)]
            public int sellCoin
            {
                get { return _sellCoin; }
                set { _sellCoin = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// A typed item grant of itemType, itemId and itemCount. Treasure reuses this class for its
        /// contents.
        /// </summary>
        [ProtoContract(Name = @"Item")]
        [System.Serializable]
        public class Item : IExtensible
        {
            private int _itemType;
            [ProtoMember(1, IsRequired = true, Name = @"itemType", DataFormat = DataFormat.TwosComplement)]
            public int itemType
            {
                get { return _itemType; }
                set { _itemType = value; }
            }
            private int _itemId;
            [ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
            public int itemId
            {
                get { return _itemId; }
                set { _itemId = value; }
            }
            private int _itemCount;
            [ProtoMember(3, IsRequired = true, Name = @"itemCount", DataFormat = DataFormat.TwosComplement)]
            public int itemCount
            {
                get { return _itemCount; }
                set { _itemCount = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// A treasure entry with itemId, count and state, plus a nested list of the items it holds.
        /// </summary>
        [ProtoContract(Name = @"Treasure")]
        [System.Serializable]
        public class Treasure : IExtensible
        {
            private int _itemId;
            [ProtoMember(1, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
            public int itemId
            {
                get { return _itemId; }
                set { _itemId = value; }
            }
            private int _count;
            [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
            public int count
            {
                get { return _count; }
                set { _count = value; }
            }
            private int _state;
            [ProtoMember(3, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }
            /// <summary>
            /// Inside DropAward the name Item resolves to DropAward.Item. Treasure contents
            /// therefore decode with the same fields as the top-level item list under tag 3.
            /// </summary>
            private readonly List<Item> _item = new List<Item>();
            [ProtoMember(4, Name = @"item", DataFormat = DataFormat.Default)]
            public List<Item> item
            {
                get { return _item; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Keeps DropAward fields unknown to this contract across re-encoding.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A required battleType and an optional name. An empty name is not written, and an absent one
    /// decodes as an empty string.
    /// </summary>
    [ProtoContract(Name = @"HPBattleNextInfo")]
    [System.Serializable]
    public class HPBattleNextInfo : IExtensible
    {
        private int _battleType;
        [ProtoMember(1, IsRequired = true, Name = @"battleType", DataFormat = DataFormat.TwosComplement)]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both battleType and battleArgs are required, so both are written even when 0. battleType
    /// takes an int, so an enum value from Battle.battleType must be cast.
    /// </summary>
    [ProtoContract(Name = @"HPBattleRequest")]
    [System.Serializable]
    public class HPBattleRequest : IExtensible
    {
        private int _battleType;
        [ProtoMember(1, IsRequired = true, Name = @"battleType", DataFormat = DataFormat.TwosComplement)]
        public int battleType
        {
            get { return _battleType; }
            set { _battleType = value; }
        }
        private int _battleArgs;
        [ProtoMember(2, IsRequired = true, Name = @"battleArgs", DataFormat = DataFormat.TwosComplement)]
        public int battleArgs
        {
            get { return _battleArgs; }
            set { _battleArgs = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the required mapId.
    /// </summary>
    [ProtoContract(Name = @"HPBossWipe")]
    [System.Serializable]
    public class HPBossWipe : IExtensible
    {
        private int _mapId;
        [ProtoMember(1, IsRequired = true, Name = @"mapId", DataFormat = DataFormat.TwosComplement)]
        public int mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message keyed by mapId. fromLevel and upToLevel are optional and use the Specified pattern,
    /// and award is an optional BattleAward.
    /// </summary>
    [ProtoContract(Name = @"HPBossWipeRet")]
    [System.Serializable]
    public class HPBossWipeRet : IExtensible
    {
        private int _mapId;
        [ProtoMember(1, IsRequired = true, Name = @"mapId", DataFormat = DataFormat.TwosComplement)]
        public int mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        /// <summary>
        /// Nullable backing field: null means tag 2 was not sent. The getter turns null into 0, so
        /// a 0 from fromLevel may mean absent or a real 0; check fromLevelSpecified to tell them
        /// apart.
        /// </summary>
        private int? _fromLevel;
        [ProtoMember(2, IsRequired = false, Name = @"fromLevel", DataFormat = DataFormat.TwosComplement)]
        public int fromLevel
        {
            get { return _fromLevel ?? 0; }
            set { _fromLevel = value; }
        }
        /// <summary>
        /// protobuf-net reads a member named after the property plus Specified to decide whether to
        /// write the field. Setting it to true keeps the current value, or stores 0 when none was
        /// set, because fromLevel returns 0 for null. Setting it to false clears the value so tag 2
        /// is omitted. Assigning fromLevel also makes it specified.
        /// </summary>
        public bool fromLevelSpecified
        {
            get { return _fromLevel != null; }
            set { _fromLevel = value ? fromLevel : (int?)null; }
        }
        /// <summary>
        /// Same pattern as fromLevel, for tag 3. A 0 read from upToLevel alone does not show
        /// whether the value was sent.
        /// </summary>
        private int? _upToLevel;
        [ProtoMember(3, IsRequired = false, Name = @"upToLevel", DataFormat = DataFormat.TwosComplement)]
        public int upToLevel
        {
            get { return _upToLevel ?? 0; }
            set { _upToLevel = value; }
        }
        /// <summary>
        /// Trace: on a fresh object upToLevelSpecified is false. Setting upToLevel = 5 makes it
        /// true. Setting upToLevelSpecified = false then resets _upToLevel to null, and upToLevel
        /// reads 0 again.
        /// </summary>
        public bool upToLevelSpecified
        {
            get { return _upToLevel != null; }
            set { _upToLevel = value ? upToLevel : (int?)null; }
        }
        /// <summary>
        /// Null when tag 4 is absent, so callers check it before reading coin, exp or drop.
        /// </summary>
        private BattleAward _award = null;
        [ProtoMember(4, IsRequired = false, Name = @"award", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public BattleAward award
        {
            get { return _award; }
            set { _award = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a required times count, written even when 0.
    /// </summary>
    [ProtoContract(Name = @"HPBuyBossFightTimes")]
    [System.Serializable]
    public class HPBuyBossFightTimes : IExtensible
    {
        private int _times;
        [ProtoMember(1, IsRequired = true, Name = @"times", DataFormat = DataFormat.TwosComplement)]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries bossFightTimes and bossFightBuyTimes, both required, so a value of 0 is sent
    /// explicitly and not omitted.
    /// </summary>
    [ProtoContract(Name = @"HPBuyBossFightTimesRet")]
    [System.Serializable]
    public class HPBuyBossFightTimesRet : IExtensible
    {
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
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single required times field as HPBuyBossFightTimes, as a separate message type.
    /// </summary>
    [ProtoContract(Name = @"HPBuyEliteFightTimes")]
    [System.Serializable]
    public class HPBuyEliteFightTimes : IExtensible
    {
        private int _times;
        [ProtoMember(1, IsRequired = true, Name = @"times", DataFormat = DataFormat.TwosComplement)]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries eliteFightTimes and eliteFightBuyTimes with the same required layout as
    /// HPBuyBossFightTimesRet.
    /// </summary>
    [ProtoContract(Name = @"HPBuyEliteFightTimesRet")]
    [System.Serializable]
    public class HPBuyEliteFightTimesRet : IExtensible
    {
        private int _eliteFightTimes;
        [ProtoMember(1, IsRequired = true, Name = @"eliteFightTimes", DataFormat = DataFormat.TwosComplement)]
        public int eliteFightTimes
        {
            get { return _eliteFightTimes; }
            set { _eliteFightTimes = value; }
        }
        private int _eliteFightBuyTimes;
        [ProtoMember(2, IsRequired = true, Name = @"eliteFightBuyTimes", DataFormat = DataFormat.TwosComplement)]
        public int eliteFightBuyTimes
        {
            get { return _eliteFightBuyTimes; }
            set { _eliteFightBuyTimes = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the required mapId. HPFastBattleRet below holds an OfflineResult.
    /// </summary>
    [ProtoContract(Name = @"HPFastBattle")]
    [System.Serializable]
    public class HPFastBattle : IExtensible
    {
        private int _mapId;
        [ProtoMember(1, IsRequired = true, Name = @"mapId", DataFormat = DataFormat.TwosComplement)]
        public int mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPFastBattleRet")]
    [System.Serializable]
    public class HPFastBattleRet : IExtensible
    {
        /// <summary>
        /// Null when tag 1 is absent, so check it before reading the counts and the award inside.
        /// </summary>
        private OfflineResult _result = null;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public OfflineResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nine required ints with tags 1 to 9 in declaration order, each written even when 0. The rate
    /// and ratio values are plain ints with no conversion in this class.
    /// </summary>
    [ProtoContract(Name = @"HPMapStatisticsSync")]
    [System.Serializable]
    public class HPMapStatisticsSync : IExtensible
    {
        private int _fightTimes;
        [ProtoMember(1, IsRequired = true, Name = @"fightTimes", DataFormat = DataFormat.TwosComplement)]
        public int fightTimes
        {
            get { return _fightTimes; }
            set { _fightTimes = value; }
        }
        private int _winRate;
        [ProtoMember(2, IsRequired = true, Name = @"winRate", DataFormat = DataFormat.TwosComplement)]
        public int winRate
        {
            get { return _winRate; }
            set { _winRate = value; }
        }
        private int _averageTime;
        [ProtoMember(3, IsRequired = true, Name = @"averageTime", DataFormat = DataFormat.TwosComplement)]
        public int averageTime
        {
            get { return _averageTime; }
            set { _averageTime = value; }
        }
        private int _expRatio;
        [ProtoMember(4, IsRequired = true, Name = @"expRatio", DataFormat = DataFormat.TwosComplement)]
        public int expRatio
        {
            get { return _expRatio; }
            set { _expRatio = value; }
        }
        private int _expRate;
        [ProtoMember(5, IsRequired = true, Name = @"expRate", DataFormat = DataFormat.TwosComplement)]
        public int expRate
        {
            get { return _expRate; }
            set { _expRate = value; }
        }
        private int _equipRatio;
        [ProtoMember(6, IsRequired = true, Name = @"equipRatio", DataFormat = DataFormat.TwosComplement)]
        public int equipRatio
        {
            get { return _equipRatio; }
            set { _equipRatio = value; }
        }
        private int _equipRate;
        [ProtoMember(7, IsRequired = true, Name = @"equipRate", DataFormat = DataFormat.TwosComplement)]
        public int equipRate
        {
            get { return _equipRate; }
            set { _equipRate = value; }
        }
        private int _coinRatio;
        [ProtoMember(8, IsRequired = true, Name = @"coinRatio", DataFormat = DataFormat.TwosComplement)]
        public int coinRatio
        {
            get { return _coinRatio; }
            set { _coinRatio = value; }
        }
        private int _coinRate;
        [ProtoMember(9, IsRequired = true, Name = @"coinRate", DataFormat = DataFormat.TwosComplement)]
        public int coinRate
        {
            get { return _coinRate; }
            set { _coinRate = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as HPFastBattleRet, a single optional OfflineResult under tag 1. Code that reads
    /// one message can read the other.
    /// </summary>
    [ProtoContract(Name = @"HPOfflineAccount")]
    [System.Serializable]
    public class HPOfflineAccount : IExtensible
    {
        private OfflineResult _result = null;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public OfflineResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Summary for one map, with win and loss counts, useTime and an optional award. Here fromLevel
    /// and upToLevel are required ints with no Specified flag, unlike the nullable pair in
    /// HPBossWipeRet, so they are always written.
    /// </summary>
    [ProtoContract(Name = @"OfflineResult")]
    [System.Serializable]
    public class OfflineResult : IExtensible
    {
        private int _mapId;
        [ProtoMember(1, IsRequired = true, Name = @"mapId", DataFormat = DataFormat.TwosComplement)]
        public int mapId
        {
            get { return _mapId; }
            set { _mapId = value; }
        }
        private int _fromLevel;
        [ProtoMember(2, IsRequired = true, Name = @"fromLevel", DataFormat = DataFormat.TwosComplement)]
        public int fromLevel
        {
            get { return _fromLevel; }
            set { _fromLevel = value; }
        }
        private int _upToLevel;
        [ProtoMember(3, IsRequired = true, Name = @"upToLevel", DataFormat = DataFormat.TwosComplement)]
        public int upToLevel
        {
            get { return _upToLevel; }
            set { _upToLevel = value; }
        }
        /// <summary>
        /// winTimes and loseTimes are separate required counts, each written even when 0.
        /// </summary>
        private int _winTimes;
        [ProtoMember(4, IsRequired = true, Name = @"winTimes", DataFormat = DataFormat.TwosComplement)]
        public int winTimes
        {
            get { return _winTimes; }
            set { _winTimes = value; }
        }
        private int _loseTimes;
        [ProtoMember(5, IsRequired = true, Name = @"loseTimes", DataFormat = DataFormat.TwosComplement)]
        public int loseTimes
        {
            get { return _loseTimes; }
            set { _loseTimes = value; }
        }
        private int _useTime;
        [ProtoMember(6, IsRequired = true, Name = @"useTime", DataFormat = DataFormat.TwosComplement)]
        public int useTime
        {
            get { return _useTime; }
            set { _useTime = value; }
        }
        /// <summary>
        /// Optional BattleAward, null when it was not sent. It is the same type as
        /// BattleInfo.award, so code that shows awards can take either.
        /// </summary>
        private BattleAward _award = null;
        [ProtoMember(7, IsRequired = false, Name = @"award", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public BattleAward award
        {
            get { return _award; }
            set { _award = value; }
        }
        /// <summary>
        /// Undeclared OfflineResult fields are kept here so re-encoding does not drop them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
