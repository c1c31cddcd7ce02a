/*
 * protobuf-net contracts of the Arena messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Arena
{
    /// <summary>
    /// Arena player record reused across this namespace: as self in HPArenaDefenderListSyncS and
    /// HPArenaRankingListRet, and as list items there and in HPReplaceDefenderListRet. It has
    /// thirteen fields under tags 1 to 13, ten required ints and three optional strings.
    /// </summary>
    [ProtoContract(Name = @"ArenaItemInfo")]
    [System.Serializable]
    public class ArenaItemInfo : IExtensible
    {
        private int _playerId;
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private int _identityType;
        [ProtoMember(2, IsRequired = true, Name = @"identityType", DataFormat = DataFormat.TwosComplement)]
        public int identityType
        {
            get { return _identityType; }
            set { _identityType = value; }
        }
        /// <summary>
        /// cfgItemId (tag 3) is a required int, written even when 0.
        /// </summary>
        private int _cfgItemId;
        [ProtoMember(3, IsRequired = true, Name = @"cfgItemId", DataFormat = DataFormat.TwosComplement)]
        public int cfgItemId
        {
            get { return _cfgItemId; }
            set { _cfgItemId = value; }
        }
        private int _prof;
        [ProtoMember(4, IsRequired = true, Name = @"prof", DataFormat = DataFormat.TwosComplement)]
        public int prof
        {
            get { return _prof; }
            set { _prof = value; }
        }
        private string _name = "";
        [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _level;
        [ProtoMember(6, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _rank;
        [ProtoMember(7, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _fightValue;
        [ProtoMember(8, IsRequired = true, Name = @"fightValue", DataFormat = DataFormat.TwosComplement)]
        public int fightValue
        {
            get { return _fightValue; }
            set { _fightValue = value; }
        }
        private int _titleId;
        [ProtoMember(9, IsRequired = true, Name = @"titleId", DataFormat = DataFormat.TwosComplement)]
        public int titleId
        {
            get { return _titleId; }
            set { _titleId = value; }
        }
        /// <summary>
        /// signature and rankAwardsStr are optional strings that are left out when empty.
        /// rankAwardsStr is carried as a single string and is not parsed in this class.
        /// </summary>
        private string _signature = "";
        [ProtoMember(10, IsRequired = false, Name = @"signature", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private string _rankAwardsStr = "";
        [ProtoMember(11, IsRequired = false, Name = @"rankAwardsStr", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string rankAwardsStr
        {
            get { return _rankAwardsStr; }
            set { _rankAwardsStr = value; }
        }
        /// <summary>
        /// Tags 12 and 13 hold the same two values that HPBuyChallengeTimesRet carries under tags 1
        /// and 2. Each contract numbers its own fields, so the same value has a different tag in
        /// each message.
        /// </summary>
        private int _surplusChallengeTimes;
        [ProtoMember(12, IsRequired = true, Name = @"surplusChallengeTimes", DataFormat = DataFormat.TwosComplement)]
        public int surplusChallengeTimes
        {
            get { return _surplusChallengeTimes; }
            set { _surplusChallengeTimes = value; }
        }
        private int _nextBuyPrice;
        [ProtoMember(13, IsRequired = true, Name = @"nextBuyPrice", DataFormat = DataFormat.TwosComplement)]
        public int nextBuyPrice
        {
            get { return _nextBuyPrice; }
            set { _nextBuyPrice = value; }
        }
        /// <summary>
        /// Keeps undeclared fields so a decoded record re-serialises with them; it stays null until
        /// needed.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with one required playerId. It has the same wire shape as HPReplaceDefenderList, so
    /// the bytes alone cannot tell the two apart.
    /// </summary>
    [ProtoContract(Name = @"HPArenaDefenderList")]
    [System.Serializable]
    public class HPArenaDefenderList : IExtensible
    {
        private int _playerId;
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sync reply. self is optional and stays null when absent, while defender is a list that is
    /// empty, never null, when absent.
    /// </summary>
    [ProtoContract(Name = @"HPArenaDefenderListSyncS")]
    [System.Serializable]
    public class HPArenaDefenderListSyncS : IExtensible
    {
        private ArenaItemInfo _self = null;
        [ProtoMember(1, IsRequired = false, Name = @"self", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public ArenaItemInfo self
        {
            get { return _self; }
            set { _self = value; }
        }
        /// <summary>
        /// The read-only list is filled by appending as items are decoded, so defenders keep the
        /// order they have in the payload.
        /// </summary>
        private readonly List<ArenaItemInfo> _defender = new List<ArenaItemInfo>();
        [ProtoMember(2, Name = @"defender", DataFormat = DataFormat.Default)]
        public List<ArenaItemInfo> defender
        {
            get { return _defender; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with no fields; an instance serialises to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"HPArenaRankingList")]
    [System.Serializable]
    public class HPArenaRankingList : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Ranking reply with the same layout as HPArenaDefenderListSyncS: an optional self under tag 1
    /// and a repeated list under tag 2.
    /// </summary>
    [ProtoContract(Name = @"HPArenaRankingListRet")]
    [System.Serializable]
    public class HPArenaRankingListRet : IExtensible
    {
        private ArenaItemInfo _self = null;
        [ProtoMember(1, IsRequired = false, Name = @"self", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public ArenaItemInfo self
        {
            get { return _self; }
            set { _self = value; }
        }
        /// <summary>
        /// rankInfo keeps payload order; decoding into an object that already holds items appends
        /// to it.
        /// </summary>
        private readonly List<ArenaItemInfo> _rankInfo = new List<ArenaItemInfo>();
        [ProtoMember(2, Name = @"rankInfo", DataFormat = DataFormat.Default)]
        public List<ArenaItemInfo> rankInfo
        {
            get { return _rankInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Contract with no fields; an instance serialises to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"HPBuyChallengeTimes")]
    [System.Serializable]
    public class HPBuyChallengeTimes : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply with two required ints, so both are written even when 0.
    /// </summary>
    [ProtoContract(Name = @"HPBuyChallengeTimesRet")]
    [System.Serializable]
    public class HPBuyChallengeTimesRet : IExtensible
    {
        private int _surplusChallengeTimes;
        [ProtoMember(1, IsRequired = true, Name = @"surplusChallengeTimes", DataFormat = DataFormat.TwosComplement)]
        public int surplusChallengeTimes
        {
            get { return _surplusChallengeTimes; }
            set { _surplusChallengeTimes = value; }
        }
        private int _nextBuyPrice;
        [ProtoMember(2, IsRequired = true, Name = @"nextBuyPrice", DataFormat = DataFormat.TwosComplement)]
        public int nextBuyPrice
        {
            get { return _nextBuyPrice; }
            set { _nextBuyPrice = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Challenge request with two required ints, defendeRank and monsterId; a value of 0 in either
    /// is still sent.
    /// </summary>
    [ProtoContract(Name = @"HPChallengeDefender")]
    [System.Serializable]
    public class HPChallengeDefender : IExtensible
    {
        /// <summary>
        /// The property name stays defendeRank as it stands; only tag 1 reaches the wire.
        /// </summary>
        private int _defendeRank;
        [ProtoMember(1, IsRequired = true, Name = @"defendeRank", DataFormat = DataFormat.TwosComplement)]
        public int defendeRank
        {
            get { return _defendeRank; }
            set { _defendeRank = value; }
        }
        private int _monsterId;
        [ProtoMember(2, IsRequired = true, Name = @"monsterId", DataFormat = DataFormat.TwosComplement)]
        public int monsterId
        {
            get { return _monsterId; }
            set { _monsterId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with one required playerId, the same shape as HPArenaDefenderList.
    /// </summary>
    [ProtoContract(Name = @"HPReplaceDefenderList")]
    [System.Serializable]
    public class HPReplaceDefenderList : IExtensible
    {
        private int _playerId;
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply with only a defender list; an instance with an empty list serialises to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"HPReplaceDefenderListRet")]
    [System.Serializable]
    public class HPReplaceDefenderListRet : IExtensible
    {
        private readonly List<ArenaItemInfo> _defender = new List<ArenaItemInfo>();
        [ProtoMember(1, Name = @"defender", DataFormat = DataFormat.Default)]
        public List<ArenaItemInfo> defender
        {
            get { return _defender; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
