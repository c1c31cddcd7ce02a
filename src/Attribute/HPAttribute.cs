/*
 * protobuf-net contracts of the Attribute messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Attribute
{
    /// <summary>
    /// One attribute as an id and value pair. AttributeChangeCommand reads these from
    /// HPAttributeChange.attrs and routes each one by attrId, so ids are compared against
    /// Const.playerAttr values cast to int.
    /// </summary>
    [ProtoContract(Name = @"Attr")]
    [System.Serializable]
    public class Attr : IExtensible
    {
        private int _attrId;
        /// <summary>
        /// Required, so protobuf-net writes tag 1 even when the id is 0. TwosComplement is plain
        /// varint, so a negative value takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"attrId", DataFormat = DataFormat.TwosComplement)]
        public int attrId
        {
            get { return _attrId; }
            set { _attrId = value; }
        }
        private int _attrValue;
        [ProtoMember(2, IsRequired = true, Name = @"attrValue", DataFormat = DataFormat.TwosComplement)]
        public int attrValue
        {
            get { return _attrValue; }
            set { _attrValue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"AttrList")]
    [System.Serializable]
    public class AttrList : IExtensible
    {
        /// <summary>
        /// Repeated tag 1 with no setter: protobuf-net appends decoded items to this list, which is
        /// never null. An empty list writes nothing.
        /// </summary>
        private readonly List<Attr> _attribute = new List<Attr>();
        [ProtoMember(1, Name = @"attribute", DataFormat = DataFormat.Default)]
        public List<Attr> attribute
        {
            get { return _attribute; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
