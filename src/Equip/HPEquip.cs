/*
 * protobuf-net contracts of the Equip messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Equip
{
    /// <summary>
    /// One element of EquipInfo.attrInfos. attrGrade is required. attrData is a nested message from
    /// the Attribute namespace, so a change to Attribute.Attr changes what this field decodes.
    /// </summary>
    [ProtoContract(Name = @"EquipAttr")]
    [System.Serializable]
    public class EquipAttr : IExtensible
    {
        private int _attrGrade;
        [ProtoMember(1, IsRequired = true, Name = @"attrGrade", DataFormat = DataFormat.TwosComplement)]
        public int attrGrade
        {
            get { return _attrGrade; }
            set { _attrGrade = value; }
        }
        /// <summary>
        /// Optional nested message whose default is null. When the tag is absent, attrData stays
        /// null after decoding, so readers must check it first.
        /// </summary>
        private Attribute.Attr _attrData = null;
        [ProtoMember(2, IsRequired = false, Name = @"attrData", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Attribute.Attr attrData
        {
            get { return _attrData; }
            set { _attrData = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Twelve tags in field order. Tags 1 to 10 are required scalars, written even when zero, and
    /// tags 11 and 12 are repeated nested messages. Adding a member needs a new tag above 12,
    /// because reusing a number changes how existing data decodes.
    /// </summary>
    [ProtoContract(Name = @"EquipInfo")]
    [System.Serializable]
    public class EquipInfo : IExtensible
    {
        /// <summary>
        /// A 64-bit id written as a TwosComplement varint. A negative value would take ten bytes,
        /// and assigning it to an int would lose the high bits.
        /// </summary>
        private long _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _equipId;
        [ProtoMember(2, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public int equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        private int _strength;
        [ProtoMember(3, IsRequired = true, Name = @"strength", DataFormat = DataFormat.TwosComplement)]
        public int strength
        {
            get { return _strength; }
            set { _strength = value; }
        }
        private int _starLevel;
        [ProtoMember(4, IsRequired = true, Name = @"starLevel", DataFormat = DataFormat.TwosComplement)]
        public int starLevel
        {
            get { return _starLevel; }
            set { _starLevel = value; }
        }
        private int _starExp;
        [ProtoMember(5, IsRequired = true, Name = @"starExp", DataFormat = DataFormat.TwosComplement)]
        public int starExp
        {
            get { return _starExp; }
            set { _starExp = value; }
        }
        /// <summary>
        /// starLevel2 and starExp2 are independent required fields with their own tags 6 and 7.
        /// Nothing in this class links them to starLevel and starExp.
        /// </summary>
        private int _starLevel2;
        [ProtoMember(6, IsRequired = true, Name = @"starLevel2", DataFormat = DataFormat.TwosComplement)]
        public int starLevel2
        {
            get { return _starLevel2; }
            set { _starLevel2 = value; }
        }
        private int _starExp2;
        [ProtoMember(7, IsRequired = true, Name = @"starExp2", DataFormat = DataFormat.TwosComplement)]
        public int starExp2
        {
            get { return _starExp2; }
            set { _starExp2 = value; }
        }
        private int _godlyAttrId;
        [ProtoMember(8, IsRequired = true, Name = @"godlyAttrId", DataFormat = DataFormat.TwosComplement)]
        public int godlyAttrId
        {
            get { return _godlyAttrId; }
            set { _godlyAttrId = value; }
        }
        private int _godlyAttrId2;
        [ProtoMember(9, IsRequired = true, Name = @"godlyAttrId2", DataFormat = DataFormat.TwosComplement)]
        public int godlyAttrId2
        {
            get { return _godlyAttrId2; }
            set { _godlyAttrId2 = value; }
        }
        private int _score;
        [ProtoMember(10, IsRequired = true, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// A getter-only list that protobuf-net fills in place. Each EquipAttr is one
        /// length-prefixed entry, so order is preserved and a missing field leaves the list empty.
        /// </summary>
        private readonly List<EquipAttr> _attrInfos = new List<EquipAttr>();
        [ProtoMember(11, Name = @"attrInfos", DataFormat = DataFormat.Default)]
        public List<EquipAttr> attrInfos
        {
            get { return _attrInfos; }
        }
        /// <summary>
        /// Same readonly-list rule as attrInfos. GemInfo carries its own pos, so the list order is
        /// not the only place a gem's position is recorded.
        /// </summary>
        private readonly List<GemInfo> _gemInfos = new List<GemInfo>();
        [ProtoMember(12, Name = @"gemInfos", DataFormat = DataFormat.Default)]
        public List<GemInfo> gemInfos
        {
            get { return _gemInfos; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both members are required ints, so a pos or gemItemId of 0 is still written.
    /// </summary>
    [ProtoContract(Name = @"GemInfo")]
    [System.Serializable]
    public class GemInfo : IExtensible
    {
        private int _pos;
        [ProtoMember(1, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private int _gemItemId;
        [ProtoMember(2, IsRequired = true, Name = @"gemItemId", DataFormat = DataFormat.TwosComplement)]
        public int gemItemId
        {
            get { return _gemItemId; }
            set { _gemItemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A repeated EquipInfo list under tag 1. An empty sync encodes to zero bytes and decodes to an
    /// empty list, not null.
    /// </summary>
    [ProtoContract(Name = @"HPEquipInfoSync")]
    [System.Serializable]
    public class HPEquipInfoSync : IExtensible
    {
        private readonly List<EquipInfo> _equipInfos = new List<EquipInfo>();
        [ProtoMember(1, Name = @"equipInfos", DataFormat = DataFormat.Default)]
        public List<EquipInfo> equipInfos
        {
            get { return _equipInfos; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
