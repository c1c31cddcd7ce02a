/*
 * protobuf-net contracts of the EquipOpr messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace EquipOpr
{
    /// <summary>
    /// HPEquipBagExtend declares no fields, so a fresh instance serializes to zero bytes. Only
    /// fields kept in its extension object would ever be written.
    /// </summary>
    [ProtoContract(Name = @"HPEquipBagExtend")]
    [System.Serializable]
    public class HPEquipBagExtend : IExtensible
    {
        /// <summary>
        /// Holds any fields read from the wire that match no declared tag. protobuf-net keeps them
        /// here and writes them back when the object is serialized again, so an undeclared field
        /// survives a read-then-write round trip.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member. protobuf-net asks with createIfMissing true while storing
        /// unknown fields, and Extensible.GetExtensionObject creates the backing store on that
        /// call. Until then the field stays null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single required long at tag 1. IsRequired makes protobuf-net write the field even when
    /// equipId is 0, so the receiver always gets a value.
    /// </summary>
    [ProtoContract(Name = @"HPEquipBaptize")]
    [System.Serializable]
    public class HPEquipBaptize : IExtensible
    {
        /// <summary>
        /// Stays 0 until set, and a value never set is still sent as 0.
        /// </summary>
        private long _equipId;
        /// <summary>
        /// TwosComplement is a plain varint taking seven bits per byte. For example, 300 needs nine
        /// bits and so takes two bytes, while any negative long takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public long equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only the tag number goes on the wire; Name matters just for schema output. Renaming the
    /// SmeltType property is harmless, but changing the 1 breaks every body already agreed on.
    /// </summary>
    [ProtoContract(Name = @"HPEquipBatchSmelt")]
    [System.Serializable]
    public class HPEquipBatchSmelt : IExtensible
    {
        /// <summary>
        /// Encoded as an int varint, so a negative SmeltType is sign-extended to 64 bits and costs
        /// ten bytes instead of one.
        /// </summary>
        private int _SmeltType;
        [ProtoMember(1, IsRequired = true, Name = @"SmeltType", DataFormat = DataFormat.TwosComplement)]
        public int SmeltType
        {
            get { return _SmeltType; }
            set { _SmeltType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-less like HPEquipBagExtend, so an instance needs no setup before it is serialized.
    /// </summary>
    [ProtoContract(Name = @"HPEquipCreate")]
    [System.Serializable]
    public class HPEquipCreate : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Also field-less. Deserializing any well-formed body into it succeeds, with every tag it
    /// meets going to the extension object.
    /// </summary>
    [ProtoContract(Name = @"HPEquipCreateAvailableRefresh")]
    [System.Serializable]
    public class HPEquipCreateAvailableRefresh : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required fields at tags 1 to 3 in declaration order. All three are written on every
    /// send, so a caller that never sets roleId or type still sends 0 for each.
    /// </summary>
    [ProtoContract(Name = @"HPEquipDress")]
    [System.Serializable]
    public class HPEquipDress : IExtensible
    {
        private long _equipId;
        [ProtoMember(1, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public long equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        private int _roleId;
        [ProtoMember(2, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _type;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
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
    /// Reply with roleId at tag 1 and offEquipId at tag 2. The tag order differs from HPEquipDress,
    /// where roleId is tag 2, so a body of one cannot be read as the other.
    /// </summary>
    [ProtoContract(Name = @"HPEquipDressRet")]
    [System.Serializable]
    public class HPEquipDressRet : IExtensible
    {
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        /// <summary>
        /// offEquipId is a long like equipId and holds 0 until a read or a setter fills it.
        /// </summary>
        private long _offEquipId;
        [ProtoMember(2, IsRequired = true, Name = @"offEquipId", DataFormat = DataFormat.TwosComplement)]
        public long offEquipId
        {
            get { return _offEquipId; }
            set { _offEquipId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as HPEquipBaptize, a required long equipId at tag 1, so a body written for one
    /// parses into the other field for field.
    /// </summary>
    [ProtoContract(Name = @"HPEquipEnhance")]
    [System.Serializable]
    public class HPEquipEnhance : IExtensible
    {
        private long _equipId;
        [ProtoMember(1, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public long equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// equipId at tag 1 and punchPos at tag 2, both required. HPEquipStoneDress starts with the
    /// same two tags and types.
    /// </summary>
    [ProtoContract(Name = @"HPEquipPunch")]
    [System.Serializable]
    public class HPEquipPunch : IExtensible
    {
        private long _equipId;
        [ProtoMember(1, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public long equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        /// <summary>
        /// punchPos has no range check in this class, so whatever the caller sets, a negative
        /// included, is written as is.
        /// </summary>
        private int _punchPos;
        [ProtoMember(2, IsRequired = true, Name = @"punchPos", DataFormat = DataFormat.TwosComplement)]
        public int punchPos
        {
            get { return _punchPos; }
            set { _punchPos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The reply declares no fields, so a read instance carries nothing beyond unknown fields kept
    /// in its extension object.
    /// </summary>
    [ProtoContract(Name = @"HPEquipPunchRet")]
    [System.Serializable]
    public class HPEquipPunchRet : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both fields are written on every send. With equipId 5 and quality 3, the body is the bytes
    /// 08 05 10 03: a one-byte key and a one-byte value per field, four bytes in all.
    /// </summary>
    [ProtoContract(Name = @"HPEquipSell")]
    [System.Serializable]
    public class HPEquipSell : IExtensible
    {
        private long _equipId;
        [ProtoMember(1, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public long equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        private int _quality;
        [ProtoMember(2, IsRequired = true, Name = @"quality", DataFormat = DataFormat.TwosComplement)]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Empty reply whose only member is the explicit IExtensible implementation.
    /// </summary>
    [ProtoContract(Name = @"HPEquipSellRet")]
    [System.Serializable]
    public class HPEquipSellRet : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a list of equip ids, not one. It is a repeated field without IsPacked, so each id is
    /// written with its own tag-1 key, and an empty list writes nothing.
    /// </summary>
    [ProtoContract(Name = @"HPEquipSmelt")]
    [System.Serializable]
    public class HPEquipSmelt : IExtensible
    {
        /// <summary>
        /// Readonly and created with the object, so equipId is never null. The property has no
        /// setter, so callers fill it with Add, and protobuf-net reading into it appends to what is
        /// already there.
        /// </summary>
        private readonly List<long> _equipId = new List<long>();
        [ProtoMember(1, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public List<long> equipId
        {
            get { return _equipId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-less request; its reply contract is HPEquipSmeltInfoRet below.
    /// </summary>
    [ProtoContract(Name = @"HPEquipSmeltInfo")]
    [System.Serializable]
    public class HPEquipSmeltInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The one message in this file that nests another contract: equipInfo is an Equip.EquipInfo
    /// written as a length-prefixed sub-message at tag 1.
    /// </summary>
    [ProtoContract(Name = @"HPEquipSmeltInfoRet")]
    [System.Serializable]
    public class HPEquipSmeltInfoRet : IExtensible
    {
        /// <summary>
        /// Starts null and is optional, so a reply without tag 1 leaves it null. Code reading
        /// equipInfo must check for null first.
        /// </summary>
        private Equip.EquipInfo _equipInfo = null;
        /// <summary>
        /// With IsRequired false and DefaultValue(null), a null equipInfo is skipped on write, not
        /// sent as an empty sub-message.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"equipInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Equip.EquipInfo equipInfo
        {
            get { return _equipInfo; }
            set { _equipInfo = value; }
        }
        /// <summary>
        /// Required while equipInfo is not, so tag 2 is written even when freeRefreshTimes is 0.
        /// </summary>
        private int _freeRefreshTimes;
        [ProtoMember(2, IsRequired = true, Name = @"freeRefreshTimes", DataFormat = DataFormat.TwosComplement)]
        public int freeRefreshTimes
        {
            get { return _freeRefreshTimes; }
            set { _freeRefreshTimes = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// cfgId at tag 1 as a required int. Unlike the equip messages around it, this one names its
    /// target by an int, not a long equipId.
    /// </summary>
    [ProtoContract(Name = @"HPEquipSpecialCreate")]
    [System.Serializable]
    public class HPEquipSpecialCreate : IExtensible
    {
        private int _cfgId;
        [ProtoMember(1, IsRequired = true, Name = @"cfgId", DataFormat = DataFormat.TwosComplement)]
        public int cfgId
        {
            get { return _cfgId; }
            set { _cfgId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required fields in tag order equipId, punchPos, stoneId. stoneId is an int while
    /// equipId is a long.
    /// </summary>
    [ProtoContract(Name = @"HPEquipStoneDress")]
    [System.Serializable]
    public class HPEquipStoneDress : IExtensible
    {
        private long _equipId;
        [ProtoMember(1, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public long equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        private int _punchPos;
        [ProtoMember(2, IsRequired = true, Name = @"punchPos", DataFormat = DataFormat.TwosComplement)]
        public int punchPos
        {
            get { return _punchPos; }
            set { _punchPos = value; }
        }
        private int _stoneId;
        [ProtoMember(3, IsRequired = true, Name = @"stoneId", DataFormat = DataFormat.TwosComplement)]
        public int stoneId
        {
            get { return _stoneId; }
            set { _stoneId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Calls its position field pos, not punchPos, but it is still an int at tag 2, which is all
    /// the wire carries. Renaming the property changes nothing that is sent.
    /// </summary>
    [ProtoContract(Name = @"HPEquipStoneUndress")]
    [System.Serializable]
    public class HPEquipStoneUndress : IExtensible
    {
        private long _equipId;
        [ProtoMember(1, IsRequired = true, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
        public long equipId
        {
            get { return _equipId; }
            set { _equipId = value; }
        }
        private int _pos;
        [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
