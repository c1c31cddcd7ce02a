/*
 * protobuf-net contracts of the Item messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Item
{
    /// <summary>
    /// All four ints are written on every send. An ItemInfo with only count set to 2 still writes
    /// id, itemId and exp as 0, giving the eight bytes 08 00 10 00 18 02 20 00.
    /// </summary>
    [ProtoContract(Name = @"ItemInfo")]
    [System.Serializable]
    public class ItemInfo : IExtensible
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
        private int _count;
        [ProtoMember(3, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private int _exp;
        [ProtoMember(4, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Repeated ItemInfo at tag 1, each element its own length-prefixed sub-message. The readonly
    /// list is never null, and a sync with no items reads as an empty list.
    /// </summary>
    [ProtoContract(Name = @"HPItemInfoSync")]
    [System.Serializable]
    public class HPItemInfoSync : IExtensible
    {
        private readonly List<ItemInfo> _itemInfos = new List<ItemInfo>();
        [ProtoMember(1, Name = @"itemInfos", DataFormat = DataFormat.Default)]
        public List<ItemInfo> itemInfos
        {
            get { return _itemInfos; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
