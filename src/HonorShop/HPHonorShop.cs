/*
 * protobuf-net contracts of the HonorShop messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace HonorShop
{
    /// <summary>
    /// id is a string, unlike the int and long ids elsewhere. It is optional with default "", so an
    /// empty id is left out and the whole body is then empty.
    /// </summary>
    [ProtoContract(Name = @"HPHonorBuy")]
    [System.Serializable]
    public class HPHonorBuy : IExtensible
    {
        /// <summary>
        /// Initialised to "", so a read lacking tag 1 leaves "" rather than null.
        /// </summary>
        private string _id = "";
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as HPHonorBuy, one optional string at tag 1, so a body of either type reads into
    /// the other.
    /// </summary>
    [ProtoContract(Name = @"HPHonorBuyRet")]
    [System.Serializable]
    public class HPHonorBuyRet : IExtensible
    {
        private string _id = "";
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPHonorShopListRet")]
    [System.Serializable]
    public class HPHonorShopListRet : IExtensible
    {
        /// <summary>
        /// Required, so written even when 0; it comes at tag 1, before the list at tag 2.
        /// </summary>
        private int _refreshCostHonor;
        [ProtoMember(1, IsRequired = true, Name = @"refreshCostHonor", DataFormat = DataFormat.TwosComplement)]
        public int refreshCostHonor
        {
            get { return _refreshCostHonor; }
            set { _refreshCostHonor = value; }
        }
        /// <summary>
        /// Getter-only list that protobuf-net fills as it reads each tag-2 HonorShopItem
        /// sub-message, in stream order. A shop with no items leaves it empty, never null.
        /// </summary>
        private readonly List<HonorShopItem> _shopItems = new List<HonorShopItem>();
        [ProtoMember(2, Name = @"shopItems", DataFormat = DataFormat.Default)]
        public List<HonorShopItem> shopItems
        {
            get { return _shopItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry of shopItems: a string id plus three required ints. Only id can be absent, and it
    /// then reads as "".
    /// </summary>
    [ProtoContract(Name = @"HonorShopItem")]
    [System.Serializable]
    public class HonorShopItem : IExtensible
    {
        private string _id = "";
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _itemType;
        [ProtoMember(2, IsRequired = true, Name = @"itemType", DataFormat = DataFormat.TwosComplement)]
        public int itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        private int _itemId;
        [ProtoMember(3, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _costHonor;
        [ProtoMember(4, IsRequired = true, Name = @"costHonor", DataFormat = DataFormat.TwosComplement)]
        public int costHonor
        {
            get { return _costHonor; }
            set { _costHonor = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
