/*
 * protobuf-net contracts of the Alliance messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Alliance
{
    /// <summary>
    /// Enum contract. protobuf-net writes a member of this type as its numeric value in a varint,
    /// so LEADER goes out as the number 2. The Name strings only feed schema output, not the bytes.
    /// </summary>
    [ProtoContract(Name = @"AlliancPosition")]
    public enum AlliancPosition
    {
        /// <summary>
        /// The only member is 2 and no member has the value 0, so a default-initialised variable of
        /// this type holds a value with no name here.
        /// </summary>
        [ProtoEnum(Name = @"LEADER")]
        LEADER = 2
    }

    /// <summary>
    /// These values are compared as plain numbers on the wire, here 3 and 4. Renumbering a member
    /// changes how existing payloads are read by any peer that shares the schema.
    /// </summary>
    [ProtoContract(Name = @"AllianceOperAttr")]
    public enum AllianceOperAttr
    {
        [ProtoEnum(Name = @"AllianceOperAttr_Join")]
        AllianceOperAttr_Join = 3,
        [ProtoEnum(Name = @"AllianceOperAttr_Exit")]
        AllianceOperAttr_Exit = 4
    }

    /// <summary>
    /// One row of a damage listing, carried as a repeated item of HPAllianceHarmSortS.harms. The
    /// four int fields are required, so they are written even when 0, while name is written only
    /// when it is not empty.
    /// </summary>
    [ProtoContract(Name = @"AllianceHarm")]
    [System.Serializable]
    public class AllianceHarm : IExtensible
    {
        /// <summary>
        /// Backing field for tag 1. It starts at 0 and stays 0 if a payload lacks the field.
        /// </summary>
        private int _sort;
        /// <summary>
        /// IsRequired makes protobuf-net emit this field even when it is 0. TwosComplement means a
        /// plain varint, so 300 takes 2 bytes, but -1 takes 10 because negative ints are
        /// sign-extended to 64 bits.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"sort", DataFormat = DataFormat.TwosComplement)]
        public int sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        /// <summary>
        /// The field starts as an empty string, so a payload without tag 2 still leaves a non-null
        /// name.
        /// </summary>
        private string _name = "";
        /// <summary>
        /// This optional string has a DefaultValue equal to its initialiser. protobuf-net skips
        /// writing it when it equals "", and on read it stays "" when the tag is absent, so an
        /// empty name and a missing one look the same to the receiver.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _level;
        [ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _harmValue;
        [ProtoMember(4, IsRequired = true, Name = @"harmValue", DataFormat = DataFormat.TwosComplement)]
        public int harmValue
        {
            get { return _harmValue; }
            set { _harmValue = value; }
        }
        /// <summary>
        /// harmPercent is carried as a raw int; nothing in this class scales it or bounds it to a
        /// range.
        /// </summary>
        private int _harmPercent;
        [ProtoMember(5, IsRequired = true, Name = @"harmPercent", DataFormat = DataFormat.TwosComplement)]
        public int harmPercent
        {
            get { return _harmPercent; }
            set { _harmPercent = value; }
        }
        /// <summary>
        /// Keeps fields whose tags this contract does not declare, so a message read from a peer
        /// with a larger schema and written again still carries them. It stays null until something
        /// needs it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member called by protobuf-net. Extensible.GetExtensionObject
        /// creates the store only when createIfMissing is true; otherwise the result can be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-member record, used as the single HPAllianceEnterS.myInfo and as the items of
    /// HPAllianceMemberS.memberList. Its nine fields use tags 1 to 9 in declaration order.
    /// </summary>
    [ProtoContract(Name = @"AllianceMember")]
    [System.Serializable]
    public class AllianceMember : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _level;
        [ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _profession;
        [ProtoMember(4, IsRequired = true, Name = @"profession", DataFormat = DataFormat.TwosComplement)]
        public int profession
        {
            get { return _profession; }
            set { _profession = value; }
        }
        /// <summary>
        /// Only the tag number 5 reaches the wire. The property and its Name string can keep the
        /// spelling postion, but changing the tag would break every peer reading this field.
        /// </summary>
        private int _postion;
        [ProtoMember(5, IsRequired = true, Name = @"postion", DataFormat = DataFormat.TwosComplement)]
        public int postion
        {
            get { return _postion; }
            set { _postion = value; }
        }
        private int _battlePoint;
        [ProtoMember(6, IsRequired = true, Name = @"battlePoint", DataFormat = DataFormat.TwosComplement)]
        public int battlePoint
        {
            get { return _battlePoint; }
            set { _battlePoint = value; }
        }
        private int _contribution;
        [ProtoMember(7, IsRequired = true, Name = @"contribution", DataFormat = DataFormat.TwosComplement)]
        public int contribution
        {
            get { return _contribution; }
            set { _contribution = value; }
        }
        /// <summary>
        /// autoFight is an int, not a bool, so values other than 0 and 1 pass through unchanged.
        /// </summary>
        private int _autoFight;
        [ProtoMember(8, IsRequired = true, Name = @"autoFight", DataFormat = DataFormat.TwosComplement)]
        public int autoFight
        {
            get { return _autoFight; }
            set { _autoFight = value; }
        }
        /// <summary>
        /// Required bool, always written as a one-byte varint 0 or 1, so false is sent explicitly
        /// rather than left out.
        /// </summary>
        private bool _hasReported;
        [ProtoMember(9, IsRequired = true, Name = @"hasReported", DataFormat = DataFormat.Default)]
        public bool hasReported
        {
            get { return _hasReported; }
            set { _hasReported = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ranking row used as the item type of both HPAllianceJoinListS.rankings and
    /// HPAllianceRankingS.rankings, so a field change here alters both replies.
    /// </summary>
    [ProtoContract(Name = @"AllianceRanking")]
    [System.Serializable]
    public class AllianceRanking : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _sort;
        [ProtoMember(2, IsRequired = true, Name = @"sort", DataFormat = DataFormat.TwosComplement)]
        public int sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// handName (tag 4) follows the same skip-when-empty rule as name (tag 3). A row with both
        /// strings empty carries only the five required ints.
        /// </summary>
        private string _handName = "";
        [ProtoMember(4, IsRequired = false, Name = @"handName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string handName
        {
            get { return _handName; }
            set { _handName = value; }
        }
        private int _level;
        [ProtoMember(5, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// currnetPop and maxPoj (tags 6 and 7) are independent ints; nothing in this class keeps
        /// the first at or below the second.
        /// </summary>
        private int _currnetPop;
        [ProtoMember(6, IsRequired = true, Name = @"currnetPop", DataFormat = DataFormat.TwosComplement)]
        public int currnetPop
        {
            get { return _currnetPop; }
            set { _currnetPop = value; }
        }
        private int _maxPoj;
        [ProtoMember(7, IsRequired = true, Name = @"maxPoj", DataFormat = DataFormat.TwosComplement)]
        public int maxPoj
        {
            get { return _maxPoj; }
            set { _maxPoj = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shop entry listed by HPAllianceShopS. Its id and type use tags 1 and 2, the same fields and
    /// tags as the HPAllianceShopBuyC request.
    /// </summary>
    [ProtoContract(Name = @"AllianceShopItem")]
    [System.Serializable]
    public class AllianceShopItem : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _type;
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _contribution;
        [ProtoMember(3, IsRequired = true, Name = @"contribution", DataFormat = DataFormat.TwosComplement)]
        public int contribution
        {
            get { return _contribution; }
            set { _contribution = value; }
        }
        /// <summary>
        /// remTime is a plain required int; this class sets no unit or range for it.
        /// </summary>
        private int _remTime;
        [ProtoMember(4, IsRequired = true, Name = @"remTime", DataFormat = DataFormat.TwosComplement)]
        public int remTime
        {
            get { return _remTime; }
            set { _remTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with a single required int. operType is written even when 0, so the peer receives 0
    /// as an explicit value rather than an absent field.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceBossFunOpenC")]
    [System.Serializable]
    public class HPAllianceBossFunOpenC : IExtensible
    {
        private int _operType;
        [ProtoMember(1, IsRequired = true, Name = @"operType", DataFormat = DataFormat.TwosComplement)]
        public int operType
        {
            get { return _operType; }
            set { _operType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply wrapping one required int named value. Inside the setter, the word value refers to the
    /// implicit setter argument, not to the property, so the assignment stores the incoming number.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceBossHarmS")]
    [System.Serializable]
    public class HPAllianceBossHarmS : IExtensible
    {
        private int _value;
        [ProtoMember(1, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying only an optional name. With an empty name nothing is written, so the
    /// payload is zero bytes apart from any extension data.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceCreateC")]
    [System.Serializable]
    public class HPAllianceCreateC : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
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
    /// Contract with no fields, so it serialises to zero bytes. Whatever it means to the receiver
    /// comes from how the message is framed or dispatched, not from its content.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceEnterC")]
    [System.Serializable]
    public class HPAllianceEnterC : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply where hasAlliance is always written but the nested myInfo is optional and defaults to
    /// null.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceEnterS")]
    [System.Serializable]
    public class HPAllianceEnterS : IExtensible
    {
        private bool _hasAlliance;
        [ProtoMember(1, IsRequired = true, Name = @"hasAlliance", DataFormat = DataFormat.Default)]
        public bool hasAlliance
        {
            get { return _hasAlliance; }
            set { _hasAlliance = value; }
        }
        /// <summary>
        /// Stays null unless the payload carries tag 2. Check it for null before use whatever
        /// hasAlliance says, since nothing here ties the two fields together.
        /// </summary>
        private AllianceMember _myInfo = null;
        /// <summary>
        /// A nested message is written as a length-delimited field holding the AllianceMember
        /// bytes. When myInfo is null, protobuf-net skips it.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"myInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public AllianceMember myInfo
        {
            get { return _myInfo; }
            set { _myInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Lookup request with one required id; an id of 0 is still sent.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceFindC")]
    [System.Serializable]
    public class HPAllianceFindC : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with no fields, like HPAllianceEnterC; an empty instance writes no bytes.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceHarmSortC")]
    [System.Serializable]
    public class HPAllianceHarmSortC : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply holding a repeated list of AllianceHarm rows under tag 1.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceHarmSortS")]
    [System.Serializable]
    public class HPAllianceHarmSortS : IExtensible
    {
        /// <summary>
        /// The list is read-only and created with the object, so it is never null. protobuf-net
        /// adds decoded items into this instance instead of assigning a new list, so merging a
        /// second payload into the same object appends rows rather than replacing them.
        /// </summary>
        private readonly List<AllianceHarm> _harms = new List<AllianceHarm>();
        /// <summary>
        /// A repeated field has no IsRequired. An empty list writes nothing, and each item is
        /// written as its own length-delimited entry with key byte 0x0A, which is (1&lt;&lt;3)|2.
        /// </summary>
        [ProtoMember(1, Name = @"harms", DataFormat = DataFormat.Default)]
        public List<AllianceHarm> harms
        {
            get { return _harms; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Largest contract in this namespace, with sixteen fields. Tags 1 to 15 encode their key in
    /// one byte, while tag 16 needs two.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceInfoS")]
    [System.Serializable]
    public class HPAllianceInfoS : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _level;
        [ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _currentExp;
        [ProtoMember(4, IsRequired = true, Name = @"currentExp", DataFormat = DataFormat.TwosComplement)]
        public int currentExp
        {
            get { return _currentExp; }
            set { _currentExp = value; }
        }
        private int _nextExp;
        [ProtoMember(5, IsRequired = true, Name = @"nextExp", DataFormat = DataFormat.TwosComplement)]
        public int nextExp
        {
            get { return _nextExp; }
            set { _nextExp = value; }
        }
        private int _currentPop;
        [ProtoMember(6, IsRequired = true, Name = @"currentPop", DataFormat = DataFormat.TwosComplement)]
        public int currentPop
        {
            get { return _currentPop; }
            set { _currentPop = value; }
        }
        private int _maxPop;
        [ProtoMember(7, IsRequired = true, Name = @"maxPop", DataFormat = DataFormat.TwosComplement)]
        public int maxPop
        {
            get { return _maxPop; }
            set { _maxPop = value; }
        }
        private string _annoucement = "";
        [ProtoMember(8, IsRequired = false, Name = @"annoucement", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string annoucement
        {
            get { return _annoucement; }
            set { _annoucement = value; }
        }
        private int _battleLimit;
        [ProtoMember(9, IsRequired = true, Name = @"battleLimit", DataFormat = DataFormat.TwosComplement)]
        public int battleLimit
        {
            get { return _battleLimit; }
            set { _battleLimit = value; }
        }
        /// <summary>
        /// The boss fields, tags 10 to 16, are independent numbers; this class does not relate
        /// bossHp, bossState, bossTime or the two vitality values.
        /// </summary>
        private int _bossId;
        [ProtoMember(10, IsRequired = true, Name = @"bossId", DataFormat = DataFormat.TwosComplement)]
        public int bossId
        {
            get { return _bossId; }
            set { _bossId = value; }
        }
        private int _bossHp;
        [ProtoMember(11, IsRequired = true, Name = @"bossHp", DataFormat = DataFormat.TwosComplement)]
        public int bossHp
        {
            get { return _bossHp; }
            set { _bossHp = value; }
        }
        private int _bossState;
        [ProtoMember(12, IsRequired = true, Name = @"bossState", DataFormat = DataFormat.TwosComplement)]
        public int bossState
        {
            get { return _bossState; }
            set { _bossState = value; }
        }
        /// <summary>
        /// bossTime is the only long in this file. It is still a varint, so a value above
        /// int.MaxValue, such as 3000000000, fits without overflow.
        /// </summary>
        private long _bossTime;
        [ProtoMember(13, IsRequired = true, Name = @"bossTime", DataFormat = DataFormat.TwosComplement)]
        public long bossTime
        {
            get { return _bossTime; }
            set { _bossTime = value; }
        }
        private int _bossPropAdd;
        [ProtoMember(14, IsRequired = true, Name = @"bossPropAdd", DataFormat = DataFormat.TwosComplement)]
        public int bossPropAdd
        {
            get { return _bossPropAdd; }
            set { _bossPropAdd = value; }
        }
        private int _curBossVitality;
        [ProtoMember(15, IsRequired = true, Name = @"curBossVitality", DataFormat = DataFormat.TwosComplement)]
        public int curBossVitality
        {
            get { return _curBossVitality; }
            set { _curBossVitality = value; }
        }
        /// <summary>
        /// For tag 16 the key is 16&lt;&lt;3 = 128, which as a varint takes two bytes (0x80 0x01),
        /// unlike tags 1 to 15.
        /// </summary>
        private int _openBossVitality;
        [ProtoMember(16, IsRequired = true, Name = @"openBossVitality", DataFormat = DataFormat.TwosComplement)]
        public int openBossVitality
        {
            get { return _openBossVitality; }
            set { _openBossVitality = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Paged list request. reqPage is required, so page 0 is sent explicitly rather than dropped.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceJoinListC")]
    [System.Serializable]
    public class HPAllianceJoinListC : IExtensible
    {
        private int _reqPage;
        [ProtoMember(1, IsRequired = true, Name = @"reqPage", DataFormat = DataFormat.TwosComplement)]
        public int reqPage
        {
            get { return _reqPage; }
            set { _reqPage = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Paged reply carrying curPage, maxPage and then the rankings. Nothing here checks that
    /// curPage stays within maxPage or that the list is non-empty.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceJoinListS")]
    [System.Serializable]
    public class HPAllianceJoinListS : IExtensible
    {
        private int _curPage;
        [ProtoMember(1, IsRequired = true, Name = @"curPage", DataFormat = DataFormat.TwosComplement)]
        public int curPage
        {
            get { return _curPage; }
            set { _curPage = value; }
        }
        private int _maxPage;
        [ProtoMember(2, IsRequired = true, Name = @"maxPage", DataFormat = DataFormat.TwosComplement)]
        public int maxPage
        {
            get { return _maxPage; }
            set { _maxPage = value; }
        }
        /// <summary>
        /// Same read-only list pattern as HPAllianceHarmSortS.harms, here holding AllianceRanking
        /// items under tag 3.
        /// </summary>
        private readonly List<AllianceRanking> _rankings = new List<AllianceRanking>();
        [ProtoMember(3, Name = @"rankings", DataFormat = DataFormat.Default)]
        public List<AllianceRanking> rankings
        {
            get { return _rankings; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with no fields; an instance serialises to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceMemberC")]
    [System.Serializable]
    public class HPAllianceMemberC : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPAllianceMemberS")]
    [System.Serializable]
    public class HPAllianceMemberS : IExtensible
    {
        /// <summary>
        /// List of AllianceMember items. A reply with no members writes no bytes for this field and
        /// decodes to an empty list, not null.
        /// </summary>
        private readonly List<AllianceMember> _memberList = new List<AllianceMember>();
        [ProtoMember(1, Name = @"memberList", DataFormat = DataFormat.Default)]
        public List<AllianceMember> memberList
        {
            get { return _memberList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying notice text. Setting notice to "" means the field is not written at all, so
    /// the receiver cannot tell it from an unset notice.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceNoticeC")]
    [System.Serializable]
    public class HPAllianceNoticeC : IExtensible
    {
        private string _notice = "";
        [ProtoMember(1, IsRequired = false, Name = @"notice", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with two required ints, operType and targetId, both written even when 0.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceOperC")]
    [System.Serializable]
    public class HPAllianceOperC : IExtensible
    {
        private int _operType;
        [ProtoMember(1, IsRequired = true, Name = @"operType", DataFormat = DataFormat.TwosComplement)]
        public int operType
        {
            get { return _operType; }
            set { _operType = value; }
        }
        private int _targetId;
        [ProtoMember(2, IsRequired = true, Name = @"targetId", DataFormat = DataFormat.TwosComplement)]
        public int targetId
        {
            get { return _targetId; }
            set { _targetId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with no fields; an instance serialises to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceRankingC")]
    [System.Serializable]
    public class HPAllianceRankingC : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ranking reply that reuses the AllianceRanking item type of HPAllianceJoinListS, without the
    /// page fields.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceRankingS")]
    [System.Serializable]
    public class HPAllianceRankingS : IExtensible
    {
        private readonly List<AllianceRanking> _rankings = new List<AllianceRanking>();
        [ProtoMember(1, Name = @"rankings", DataFormat = DataFormat.Default)]
        public List<AllianceRanking> rankings
        {
            get { return _rankings; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with no fields; an instance serialises to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceReportC")]
    [System.Serializable]
    public class HPAllianceReportC : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Purchase request with required id and type under tags 1 and 2. Both are always written.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceShopBuyC")]
    [System.Serializable]
    public class HPAllianceShopBuyC : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _type;
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shop listing reply. items is a repeated AllianceShopItem list that exists from construction
    /// and is appended to while decoding.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceShopS")]
    [System.Serializable]
    public class HPAllianceShopS : IExtensible
    {
        private readonly List<AllianceShopItem> _items = new List<AllianceShopItem>();
        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<AllianceShopItem> items
        {
            get { return _items; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
