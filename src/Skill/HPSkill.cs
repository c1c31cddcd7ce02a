/*
 * protobuf-net contracts of the Skill messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Skill
{
    /// <summary>
    /// Request naming a role and a skill bag plus the skills to carry; every member except skillId
    /// is a required int.
    /// </summary>
    [ProtoContract(Name = @"HPSkillCarry")]
    [System.Serializable]
    public class HPSkillCarry : IExtensible
    {
        /// <summary>
        /// roleId and skillBagId are required, so a 0 is still sent, and the receiver cannot tell
        /// it from a missing value by its absence.
        /// </summary>
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _skillBagId;
        [ProtoMember(2, IsRequired = true, Name = @"skillBagId", DataFormat = DataFormat.TwosComplement)]
        public int skillBagId
        {
            get { return _skillBagId; }
            set { _skillBagId = value; }
        }
        /// <summary>
        /// Despite the singular name, this field is repeated. With no packed option, protobuf-net
        /// writes one tag-3 varint per entry and keeps their order, so [5, 9] becomes two fields;
        /// an empty list writes nothing.
        /// </summary>
        private readonly List<int> _skillId = new List<int>();
        [ProtoMember(3, Name = @"skillId", DataFormat = DataFormat.TwosComplement)]
        public List<int> skillId
        {
            get { return _skillId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes a reorder by skillId with a source and a target position. All five fields are
    /// required ints, and nothing here checks that srcOrder and dstOrder differ or lie in range.
    /// </summary>
    [ProtoContract(Name = @"HPSkillChangeOrder")]
    [System.Serializable]
    public class HPSkillChangeOrder : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _skillBagId;
        [ProtoMember(2, IsRequired = true, Name = @"skillBagId", DataFormat = DataFormat.TwosComplement)]
        public int skillBagId
        {
            get { return _skillBagId; }
            set { _skillBagId = value; }
        }
        private int _skillId;
        [ProtoMember(3, IsRequired = true, Name = @"skillId", DataFormat = DataFormat.TwosComplement)]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }
        private int _srcOrder;
        [ProtoMember(4, IsRequired = true, Name = @"srcOrder", DataFormat = DataFormat.TwosComplement)]
        public int srcOrder
        {
            get { return _srcOrder; }
            set { _srcOrder = value; }
        }
        private int _dstOrder;
        [ProtoMember(5, IsRequired = true, Name = @"dstOrder", DataFormat = DataFormat.TwosComplement)]
        public int dstOrder
        {
            get { return _dstOrder; }
            set { _dstOrder = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three repeated int lists under tags 2, 3 and 4, each keeping its own order. An empty list is
    /// simply absent on the wire, so a reader cannot tell an empty list from an unsent one.
    /// </summary>
    [ProtoContract(Name = @"HPSkillInfo")]
    [System.Serializable]
    public class HPSkillInfo : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private readonly List<int> _skillId1 = new List<int>();
        [ProtoMember(2, Name = @"skillId1", DataFormat = DataFormat.TwosComplement)]
        public List<int> skillId1
        {
            get { return _skillId1; }
        }
        private readonly List<int> _skillId2 = new List<int>();
        [ProtoMember(3, Name = @"skillId2", DataFormat = DataFormat.TwosComplement)]
        public List<int> skillId2
        {
            get { return _skillId2; }
        }
        private readonly List<int> _skillId3 = new List<int>();
        [ProtoMember(4, Name = @"skillId3", DataFormat = DataFormat.TwosComplement)]
        public List<int> skillId3
        {
            get { return _skillId3; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One required specialtyLevel followed by any number of SkillInfo entries, which are appended
    /// to the readonly list in wire order.
    /// </summary>
    [ProtoContract(Name = @"HPSkillInfoSync")]
    [System.Serializable]
    public class HPSkillInfoSync : IExtensible
    {
        private int _specialtyLevel;
        [ProtoMember(1, IsRequired = true, Name = @"specialtyLevel", DataFormat = DataFormat.TwosComplement)]
        public int specialtyLevel
        {
            get { return _specialtyLevel; }
            set { _specialtyLevel = value; }
        }
        private readonly List<SkillInfo> _skillInfos = new List<SkillInfo>();
        [ProtoMember(2, Name = @"skillInfos", DataFormat = DataFormat.Default)]
        public List<SkillInfo> skillInfos
        {
            get { return _skillInfos; }
        }
        /// <summary>
        /// Every contract here holds an extension slot that keeps unrecognised fields for
        /// re-serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required ints, all written even when 0, so materialId is sent even when the caller
    /// leaves it unset.
    /// </summary>
    [ProtoContract(Name = @"HPSkillUpgrage")]
    [System.Serializable]
    public class HPSkillUpgrage : IExtensible
    {
        private int _skillId;
        [ProtoMember(1, IsRequired = true, Name = @"skillId", DataFormat = DataFormat.TwosComplement)]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }
        private int _type;
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _materialId;
        [ProtoMember(3, IsRequired = true, Name = @"materialId", DataFormat = DataFormat.TwosComplement)]
        public int materialId
        {
            get { return _materialId; }
            set { _materialId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Every field is a required int with plain varint encoding: values from 0 to 127 take one
    /// byte, larger ones take more, and a negative value takes ten.
    /// </summary>
    [ProtoContract(Name = @"SkillInfo")]
    [System.Serializable]
    public class SkillInfo : IExtensible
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
        private int _roleId;
        [ProtoMember(3, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _skillLevel;
        [ProtoMember(4, IsRequired = true, Name = @"skillLevel", DataFormat = DataFormat.TwosComplement)]
        public int skillLevel
        {
            get { return _skillLevel; }
            set { _skillLevel = value; }
        }
        private int _skillExp;
        [ProtoMember(5, IsRequired = true, Name = @"skillExp", DataFormat = DataFormat.TwosComplement)]
        public int skillExp
        {
            get { return _skillExp; }
            set { _skillExp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
