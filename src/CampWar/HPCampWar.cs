/*
 * protobuf-net contracts of the CampWar messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace CampWar
{
    /// <summary>
    /// One element of HPCampWarInfoSyncS.campInfo. The tags 1 and 2 are what the peer matches on,
    /// so renumbering or swapping them breaks decoding. Renaming the C# property does not.
    /// </summary>
    [ProtoContract(Name = @"CampInfo")]
    [System.Serializable]
    public class CampInfo : IExtensible
    {
        private int _campId;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A small non-negative value takes one or
        /// two bytes, but a negative value such as -1 takes ten, because it is sign-extended to 64
        /// bits first. Because the member is required, protobuf-net writes it even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"campId", DataFormat = DataFormat.TwosComplement)]
        public int campId
        {
            get { return _campId; }
            set { _campId = value; }
        }
        private int _totalScore;
        [ProtoMember(2, IsRequired = true, Name = @"totalScore", DataFormat = DataFormat.TwosComplement)]
        public int totalScore
        {
            get { return _totalScore; }
            set { _totalScore = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so protobuf-net
        /// can write them back out when the object is serialized again instead of dropping them.
        /// GetExtensionObject creates the store only when createIfMissing is true. Every contract
        /// in this namespace repeats this pattern.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reaches the client inside HPCampWarStateSyncS.mainInfo. All three members are required ints,
    /// so a zero in any of them is still present on the wire rather than omitted.
    /// </summary>
    [ProtoContract(Name = @"CampMainInfo")]
    [System.Serializable]
    public class CampMainInfo : IExtensible
    {
        private int _state;
        [ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _leftTime;
        [ProtoMember(2, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        /// <summary>
        /// isJoin is declared as an int, so whatever integer the peer sends is kept as sent;
        /// nothing here narrows it to two values.
        /// </summary>
        private int _isJoin;
        [ProtoMember(3, IsRequired = true, Name = @"isJoin", DataFormat = DataFormat.TwosComplement)]
        public int isJoin
        {
            get { return _isJoin; }
            set { _isJoin = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carried in the repeated campReportInfo of HPCampWarInfoSyncS. reportType and campId are
    /// required, while argString is a repeated field with no IsRequired flag.
    /// </summary>
    [ProtoContract(Name = @"CampReportInfo")]
    [System.Serializable]
    public class CampReportInfo : IExtensible
    {
        private int _reportType;
        [ProtoMember(1, IsRequired = true, Name = @"reportType", DataFormat = DataFormat.TwosComplement)]
        public int reportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }
        private int _campId;
        [ProtoMember(2, IsRequired = true, Name = @"campId", DataFormat = DataFormat.TwosComplement)]
        public int campId
        {
            get { return _campId; }
            set { _campId = value; }
        }
        /// <summary>
        /// The list is created here and has no setter, so protobuf-net fills it by adding to this
        /// instance. An absent field leaves it empty rather than null, and an empty list writes no
        /// bytes. Code that builds a message adds to the list instead of assigning a new one.
        /// </summary>
        private readonly List<string> _argString = new List<string>();
        [ProtoMember(3, Name = @"argString", DataFormat = DataFormat.Default)]
        public List<string> argString
        {
            get { return _argString; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no members, so it serializes to zero bytes. Any fields a peer does send end up only
    /// in the extension store.
    /// </summary>
    [ProtoContract(Name = @"HPCampWarInfo")]
    [System.Serializable]
    public class HPCampWarInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one optional nested PersonalCampWarInfo and three repeated lists. MultiKillRankInfo
    /// is the same contract that HPLastCampWarRankInfoSyncS uses, so changing it affects both
    /// messages.
    /// </summary>
    [ProtoContract(Name = @"HPCampWarInfoSyncS")]
    [System.Serializable]
    public class HPCampWarInfoSyncS : IExtensible
    {
        /// <summary>
        /// Optional nested message whose default is null. While it is null the field is not
        /// written, and a decoded message without tag 1 leaves personalState null, so readers must
        /// check it before using its members.
        /// </summary>
        private PersonalCampWarInfo _personalState = null;
        [ProtoMember(1, IsRequired = false, Name = @"personalState", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PersonalCampWarInfo personalState
        {
            get { return _personalState; }
            set { _personalState = value; }
        }
        /// <summary>
        /// Each repeated message field (tags 2 to 4) is written as one length-prefixed entry per
        /// element, in list order, so element order survives a round trip. The readonly-list rule
        /// described for argString applies to all three.
        /// </summary>
        private readonly List<CampInfo> _campInfo = new List<CampInfo>();
        [ProtoMember(2, Name = @"campInfo", DataFormat = DataFormat.Default)]
        public List<CampInfo> campInfo
        {
            get { return _campInfo; }
        }
        private readonly List<MultiKillRankInfo> _rankInfo = new List<MultiKillRankInfo>();
        [ProtoMember(3, Name = @"rankInfo", DataFormat = DataFormat.Default)]
        public List<MultiKillRankInfo> rankInfo
        {
            get { return _rankInfo; }
        }
        private readonly List<CampReportInfo> _campReportInfo = new List<CampReportInfo>();
        [ProtoMember(4, Name = @"campReportInfo", DataFormat = DataFormat.Default)]
        public List<CampReportInfo> campReportInfo
        {
            get { return _campReportInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPCampWarStateSyncS")]
    [System.Serializable]
    public class HPCampWarStateSyncS : IExtensible
    {
        /// <summary>
        /// Same optional rule as personalState: a state sync without tag 1 decodes with mainInfo
        /// left null.
        /// </summary>
        private CampMainInfo _mainInfo = null;
        [ProtoMember(1, IsRequired = false, Name = @"mainInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public CampMainInfo mainInfo
        {
            get { return _mainInfo; }
            set { _mainInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A bool with DataFormat.Default is written as a one-byte varint, 0 or 1. Because the member
    /// is required, false is sent explicitly rather than left out.
    /// </summary>
    [ProtoContract(Name = @"HPEnterBattleFieldRet")]
    [System.Serializable]
    public class HPEnterBattleFieldRet : IExtensible
    {
        private bool _isEnterSucc;
        [ProtoMember(1, IsRequired = true, Name = @"isEnterSucc", DataFormat = DataFormat.Default)]
        public bool isEnterSucc
        {
            get { return _isEnterSucc; }
            set { _isEnterSucc = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Like HPCampWarInfo, it has no members, so its body is empty on the wire.
    /// </summary>
    [ProtoContract(Name = @"HPInspireCampWar")]
    [System.Serializable]
    public class HPInspireCampWar : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// hangReputation and hangGold are required ints written on every serialization. rankInfo
    /// reuses MultiKillRankInfo.
    /// </summary>
    [ProtoContract(Name = @"HPLastCampWarRankInfoSyncS")]
    [System.Serializable]
    public class HPLastCampWarRankInfoSyncS : IExtensible
    {
        private int _hangReputation;
        [ProtoMember(1, IsRequired = true, Name = @"hangReputation", DataFormat = DataFormat.TwosComplement)]
        public int hangReputation
        {
            get { return _hangReputation; }
            set { _hangReputation = value; }
        }
        private int _hangGold;
        [ProtoMember(2, IsRequired = true, Name = @"hangGold", DataFormat = DataFormat.TwosComplement)]
        public int hangGold
        {
            get { return _hangGold; }
            set { _hangGold = value; }
        }
        private readonly List<MultiKillRankInfo> _rankInfo = new List<MultiKillRankInfo>();
        [ProtoMember(3, Name = @"rankInfo", DataFormat = DataFormat.Default)]
        public List<MultiKillRankInfo> rankInfo
        {
            get { return _rankInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// rank, roleItemId, multiKillQty and reputation are required. playerName is the only optional
    /// member.
    /// </summary>
    [ProtoContract(Name = @"MultiKillRankInfo")]
    [System.Serializable]
    public class MultiKillRankInfo : IExtensible
    {
        private int _rank;
        [ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// The DefaultValue matches the initializer, so protobuf-net omits the string when it still
        /// holds that value. A message without tag 2 keeps the initial value, so decoding never
        /// leaves playerName null.
        /// </summary>
        private string _playerName = "";
        [ProtoMember(2, IsRequired = false, Name = @"playerName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string playerName
        {
            get { return _playerName; }
            set { _playerName = value; }
        }
        private int _roleItemId;
        [ProtoMember(3, IsRequired = true, Name = @"roleItemId", DataFormat = DataFormat.TwosComplement)]
        public int roleItemId
        {
            get { return _roleItemId; }
            set { _roleItemId = value; }
        }
        private int _multiKillQty;
        [ProtoMember(4, IsRequired = true, Name = @"multiKillQty", DataFormat = DataFormat.TwosComplement)]
        public int multiKillQty
        {
            get { return _multiKillQty; }
            set { _multiKillQty = value; }
        }
        private int _reputation;
        [ProtoMember(5, IsRequired = true, Name = @"reputation", DataFormat = DataFormat.TwosComplement)]
        public int reputation
        {
            get { return _reputation; }
            set { _reputation = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nine required ints with tags 1 to 9, so every value is written on every serialization, zeros
    /// included. The class enforces no relation between members, such as curRemainBlood against
    /// curMaxBlood or curWinStreak against maxWinStreak. Values are stored exactly as decoded.
    /// </summary>
    [ProtoContract(Name = @"PersonalCampWarInfo")]
    [System.Serializable]
    public class PersonalCampWarInfo : IExtensible
    {
        private int _curWinStreak;
        [ProtoMember(1, IsRequired = true, Name = @"curWinStreak", DataFormat = DataFormat.TwosComplement)]
        public int curWinStreak
        {
            get { return _curWinStreak; }
            set { _curWinStreak = value; }
        }
        private int _maxWinStreak;
        [ProtoMember(2, IsRequired = true, Name = @"maxWinStreak", DataFormat = DataFormat.TwosComplement)]
        public int maxWinStreak
        {
            get { return _maxWinStreak; }
            set { _maxWinStreak = value; }
        }
        private int _totalWin;
        [ProtoMember(3, IsRequired = true, Name = @"totalWin", DataFormat = DataFormat.TwosComplement)]
        public int totalWin
        {
            get { return _totalWin; }
            set { _totalWin = value; }
        }
        private int _totalLose;
        [ProtoMember(4, IsRequired = true, Name = @"totalLose", DataFormat = DataFormat.TwosComplement)]
        public int totalLose
        {
            get { return _totalLose; }
            set { _totalLose = value; }
        }
        private int _totalReputation;
        [ProtoMember(5, IsRequired = true, Name = @"totalReputation", DataFormat = DataFormat.TwosComplement)]
        public int totalReputation
        {
            get { return _totalReputation; }
            set { _totalReputation = value; }
        }
        private int _totalCoins;
        [ProtoMember(6, IsRequired = true, Name = @"totalCoins", DataFormat = DataFormat.TwosComplement)]
        public int totalCoins
        {
            get { return _totalCoins; }
            set { _totalCoins = value; }
        }
        /// <summary>
        /// Tags 7 and 8 are separate required fields, so a peer can send a remaining value above
        /// the maximum and this class will hold it unchanged.
        /// </summary>
        private int _curRemainBlood;
        [ProtoMember(7, IsRequired = true, Name = @"curRemainBlood", DataFormat = DataFormat.TwosComplement)]
        public int curRemainBlood
        {
            get { return _curRemainBlood; }
            set { _curRemainBlood = value; }
        }
        private int _curMaxBlood;
        [ProtoMember(8, IsRequired = true, Name = @"curMaxBlood", DataFormat = DataFormat.TwosComplement)]
        public int curMaxBlood
        {
            get { return _curMaxBlood; }
            set { _curMaxBlood = value; }
        }
        private int _bonuses;
        [ProtoMember(9, IsRequired = true, Name = @"bonuses", DataFormat = DataFormat.TwosComplement)]
        public int bonuses
        {
            get { return _bonuses; }
            set { _bonuses = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
