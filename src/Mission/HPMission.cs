/*
 * protobuf-net contracts of the Mission messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Mission
{
    /// <summary>
    /// A single required int at tag 1; a zero id is still written, as key 0x08 then 0x00.
    /// </summary>
    [ProtoContract(Name = @"HPMissionBonusC")]
    [System.Serializable]
    public class HPMissionBonusC : IExtensible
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
    /// The bool at tag 2 uses the default format, a varint of 0 or 1. Because it is required, a
    /// false tag is written as 10 00 rather than left out, while a message lacking tag 2 leaves it
    /// false.
    /// </summary>
    [ProtoContract(Name = @"HPMissionInfo")]
    [System.Serializable]
    public class HPMissionInfo : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private bool _tag;
        [ProtoMember(2, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public bool tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        /// <summary>
        /// Keeps any tags this contract lacks, so they are not dropped when the entry is encoded
        /// again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type is required, so every request carries it, 0 included.
    /// </summary>
    [ProtoContract(Name = @"HPMissionListC")]
    [System.Serializable]
    public class HPMissionListC : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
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
    /// Reply list of mission entries, each a length-delimited HPMissionInfo under tag 1. Decoding
    /// into a reused instance adds to the entries already held, and an empty reply is a zero-byte
    /// body.
    /// </summary>
    [ProtoContract(Name = @"HPMissionListS")]
    [System.Serializable]
    public class HPMissionListS : IExtensible
    {
        private readonly List<HPMissionInfo> _infos = new List<HPMissionInfo>();
        [ProtoMember(1, Name = @"infos", DataFormat = DataFormat.Default)]
        public List<HPMissionInfo> infos
        {
            get { return _infos; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
