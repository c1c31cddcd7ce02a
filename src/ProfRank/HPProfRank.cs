/*
 * protobuf-net contracts of the ProfRank messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace ProfRank
{
    /// <summary>
    /// Request body carrying only profType, written as a plain varint (TwosComplement) under tag 1
    /// and always sent, even when 0, because it is required.
    /// </summary>
    [ProtoContract(Name = @"HPProfRankingList")]
    [System.Serializable]
    public class HPProfRankingList : IExtensible
    {
        private int _profType;
        [ProtoMember(1, IsRequired = true, Name = @"profType", DataFormat = DataFormat.TwosComplement)]
        public int profType
        {
            get { return _profType; }
            set { _profType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPProfRankingListRet")]
    [System.Serializable]
    public class HPProfRankingListRet : IExtensible
    {
        private int _selfRank;
        [ProtoMember(1, IsRequired = true, Name = @"selfRank", DataFormat = DataFormat.TwosComplement)]
        public int selfRank
        {
            get { return _selfRank; }
            set { _selfRank = value; }
        }
        /// <summary>
        /// With DataFormat.Default on a message type, each RankItemInfo is written as a
        /// length-prefixed sub-message under tag 2. Decoded rows are appended to this read-only
        /// list, which stays empty, not null, when none arrive.
        /// </summary>
        private readonly List<RankItemInfo> _rankInfo = new List<RankItemInfo>();
        [ProtoMember(2, Name = @"rankInfo", DataFormat = DataFormat.Default)]
        public List<RankItemInfo> rankInfo
        {
            get { return _rankInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One ranking row. Each int field is required and so is always written, 0 included; the two
    /// strings are optional.
    /// </summary>
    [ProtoContract(Name = @"RankItemInfo")]
    [System.Serializable]
    public class RankItemInfo : IExtensible
    {
        private int _playerId;
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private int _rank;
        [ProtoMember(2, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// With DefaultValue("") protobuf-net skips writing a name equal to "". A message without
        /// tag 3 leaves the initial "" in place, so an absent name reads as "".
        /// </summary>
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Tags follow field order from 1 to 7, and both sides must agree on them; renumbering one
        /// breaks decoding.
        /// </summary>
        private int _cfgItemId;
        [ProtoMember(4, IsRequired = true, Name = @"cfgItemId", DataFormat = DataFormat.TwosComplement)]
        public int cfgItemId
        {
            get { return _cfgItemId; }
            set { _cfgItemId = value; }
        }
        private int _fightValue;
        [ProtoMember(5, IsRequired = true, Name = @"fightValue", DataFormat = DataFormat.TwosComplement)]
        public int fightValue
        {
            get { return _fightValue; }
            set { _fightValue = value; }
        }
        private int _title;
        [ProtoMember(6, IsRequired = true, Name = @"title", DataFormat = DataFormat.TwosComplement)]
        public int title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Same optional handling as name: tag 7 is left out when it is "" and reads back as ""
        /// when absent.
        /// </summary>
        private string _signature = "";
        [ProtoMember(7, IsRequired = false, Name = @"signature", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        /// <summary>
        /// Keeps fields whose tags this contract does not know, so a message carrying extra fields
        /// still decodes. The store is made only on first use.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
