/*
 * protobuf-net contracts of the Shop messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shop
{
    /// <summary>
    /// One required int makes up the whole request; it is written even when 0, so the receiver
    /// always sees the field.
    /// </summary>
    [ProtoContract(Name = @"OPBuyCoin")]
    [System.Serializable]
    public class OPBuyCoin : IExtensible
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
    /// Four required ints, each always written. The class checks nothing between them, so any
    /// consistency among canBuyNums, coinNums and coinPrice is up to the sender.
    /// </summary>
    [ProtoContract(Name = @"OPBuyCoinRet")]
    [System.Serializable]
    public class OPBuyCoinRet : IExtensible
    {
        private int _coin;
        [ProtoMember(1, IsRequired = true, Name = @"coin", DataFormat = DataFormat.TwosComplement)]
        public int coin
        {
            get { return _coin; }
            set { _coin = value; }
        }
        private int _canBuyNums;
        [ProtoMember(2, IsRequired = true, Name = @"canBuyNums", DataFormat = DataFormat.TwosComplement)]
        public int canBuyNums
        {
            get { return _canBuyNums; }
            set { _canBuyNums = value; }
        }
        private int _coinNums;
        [ProtoMember(3, IsRequired = true, Name = @"coinNums", DataFormat = DataFormat.TwosComplement)]
        public int coinNums
        {
            get { return _coinNums; }
            set { _coinNums = value; }
        }
        private int _coinPrice;
        [ProtoMember(4, IsRequired = true, Name = @"coinPrice", DataFormat = DataFormat.TwosComplement)]
        public int coinPrice
        {
            get { return _coinPrice; }
            set { _coinPrice = value; }
        }
        /// <summary>
        /// An extension holder as in the other contracts: unknown fields are stored here and
        /// written back on re-serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type is required, but itemId is an optional string defaulting to "", so a request may omit
    /// itemId entirely.
    /// </summary>
    [ProtoContract(Name = @"OPShopInfo")]
    [System.Serializable]
    public class OPShopInfo : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _itemId = "";
        [ProtoMember(2, IsRequired = false, Name = @"itemId", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply holding a type, a refreshCount and the list of entries. shopItems is readonly, so
    /// protobuf-net appends each entry it reads, and merging into an existing instance would add to
    /// the entries already there.
    /// </summary>
    [ProtoContract(Name = @"OPShopInfoRet")]
    [System.Serializable]
    public class OPShopInfoRet : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _refreshCount;
        [ProtoMember(2, IsRequired = true, Name = @"refreshCount", DataFormat = DataFormat.TwosComplement)]
        public int refreshCount
        {
            get { return _refreshCount; }
            set { _refreshCount = value; }
        }
        private readonly List<ShopItemInfo> _shopItems = new List<ShopItemInfo>();
        [ProtoMember(3, Name = @"shopItems", DataFormat = DataFormat.Default)]
        public List<ShopItemInfo> shopItems
        {
            get { return _shopItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// id is an optional string, while the six remaining fields are required ints written even when
    /// 0.
    /// </summary>
    [ProtoContract(Name = @"ShopItemInfo")]
    [System.Serializable]
    public class ShopItemInfo : IExtensible
    {
        private string _id = "";
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// itemId is tag 2 and an int here, while in OPShopInfo tag 2 is the string itemId, so the
        /// two fields are not interchangeable.
        /// </summary>
        private int _itemId;
        [ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _itemType;
        [ProtoMember(3, IsRequired = true, Name = @"itemType", DataFormat = DataFormat.TwosComplement)]
        public int itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        private int _itemCount;
        [ProtoMember(4, IsRequired = true, Name = @"itemCount", DataFormat = DataFormat.TwosComplement)]
        public int itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        /// <summary>
        /// Tags, not names, identify fields in the binary format. Renaming a C# property such as
        /// buyDiscont leaves the wire layout unchanged, but changing a ProtoMember number does not.
        /// </summary>
        private int _buyType;
        [ProtoMember(5, IsRequired = true, Name = @"buyType", DataFormat = DataFormat.TwosComplement)]
        public int buyType
        {
            get { return _buyType; }
            set { _buyType = value; }
        }
        private int _buyPrice;
        [ProtoMember(6, IsRequired = true, Name = @"buyPrice", DataFormat = DataFormat.TwosComplement)]
        public int buyPrice
        {
            get { return _buyPrice; }
            set { _buyPrice = value; }
        }
        private int _buyDiscont;
        [ProtoMember(7, IsRequired = true, Name = @"buyDiscont", DataFormat = DataFormat.TwosComplement)]
        public int buyDiscont
        {
            get { return _buyDiscont; }
            set { _buyDiscont = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
