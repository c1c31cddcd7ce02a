/*
 * protobuf-net contracts of the Recharge messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Recharge
{
    /// <summary>
    /// A request with a single optional string. platform starts as "", so it is never null. Because
    /// that value also matches the DefaultValue below, protobuf-net leaves it off the wire, and a
    /// reader that finds no field 1 keeps "".
    /// </summary>
    [ProtoContract(Name = @"HPFetchShopList")]
    [System.Serializable]
    public class HPFetchShopList : IExtensible
    {
        private string _platform = "";
        [ProtoMember(1, IsRequired = false, Name = @"platform", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        /// <summary>
        /// Holds fields the reader does not recognise, so they survive a read-then-write round
        /// trip; protobuf-net creates it lazily when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPShopListSync")]
    [System.Serializable]
    public class HPShopListSync : IExtensible
    {
        /// <summary>
        /// Readonly and never null: protobuf-net fills it by calling Add on this same list once for
        /// each shopItems field it reads, and an empty list writes nothing.
        /// </summary>
        private readonly List<ShopItem> _shopItems = new List<ShopItem>();
        [ProtoMember(1, Name = @"shopItems", DataFormat = DataFormat.Default)]
        public List<ShopItem> shopItems
        {
            get { return _shopItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"ShopItem")]
    [System.Serializable]
    public class ShopItem : IExtensible
    {
        /// <summary>
        /// Unlike the numeric members, productId is an optional string, so an entry may arrive
        /// without it and read back as "".
        /// </summary>
        private string _productId = "";
        [ProtoMember(1, IsRequired = false, Name = @"productId", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string productId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        private int _productType;
        /// <summary>
        /// The four int members are required, so they are written even when 0; TwosComplement is
        /// plain varint encoding, so a negative value costs ten bytes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"productType", DataFormat = DataFormat.TwosComplement)]
        public int productType
        {
            get { return _productType; }
            set { _productType = value; }
        }
        private int _productPrice;
        [ProtoMember(3, IsRequired = true, Name = @"productPrice", DataFormat = DataFormat.TwosComplement)]
        public int productPrice
        {
            get { return _productPrice; }
            set { _productPrice = value; }
        }
        private int _gold;
        [ProtoMember(4, IsRequired = true, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _ratio;
        [ProtoMember(5, IsRequired = true, Name = @"ratio", DataFormat = DataFormat.TwosComplement)]
        public int ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
