/*
 * protobuf-net contracts of the ItemOpr messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;

namespace ItemOpr
{
    /// <summary>
    /// itemId and itemCount are both required ints written on every send. Nothing here stops
    /// itemCount being 0 or negative, and a negative count takes ten bytes as a varint.
    /// </summary>
    [ProtoContract(Name = @"HPItemUse")]
    [System.Serializable]
    public class HPItemUse : IExtensible
    {
        private int _itemId;
        [ProtoMember(1, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _itemCount;
        [ProtoMember(2, IsRequired = true, Name = @"itemCount", DataFormat = DataFormat.TwosComplement)]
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
    /// The reply's one field, targetItemId, is required, so every write emits tag 1; a default
    /// instance holds 0.
    /// </summary>
    [ProtoContract(Name = @"HPItemUseRet")]
    [System.Serializable]
    public class HPItemUseRet : IExtensible
    {
        private int _targetItemId;
        [ProtoMember(1, IsRequired = true, Name = @"targetItemId", DataFormat = DataFormat.TwosComplement)]
        public int targetItemId
        {
            get { return _targetItemId; }
            set { _targetItemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
