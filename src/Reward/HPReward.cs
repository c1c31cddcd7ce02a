/*
 * protobuf-net contracts of the Reward messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Reward
{
    /// <summary>
    /// RewardCommand pushes each RewardItem as a notice, then divides itemType by 10000 and
    /// compares the quotient with Const.itemType.PLAYER_ATTR. This makes a band of ten thousand
    /// type values into one category: 10000 and 10007 both give 1. For that category, itemId and
    /// itemCount are passed to UpdateAttr.
    /// </summary>
    [ProtoContract(Name = @"RewardItem")]
    [System.Serializable]
    public class RewardItem : IExtensible
    {
        private int _itemType;
        [ProtoMember(1, IsRequired = true, Name = @"itemType", DataFormat = DataFormat.TwosComplement)]
        public int itemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }
        private int _itemId;
        [ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// All three fields are required ints, written even when 0 as plain varints.
        /// </summary>
        private int _itemCount;
        [ProtoMember(3, IsRequired = true, Name = @"itemCount", DataFormat = DataFormat.TwosComplement)]
        public int itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"ShowItems")]
    [System.Serializable]
    public class ShowItems : IExtensible
    {
        /// <summary>
        /// Uses the same element type as HPPlayerReward.rewards, under its own message name; the
        /// list is readonly and is filled by Add during reading.
        /// </summary>
        private readonly List<RewardItem> _showItems = new List<RewardItem>();
        [ProtoMember(1, Name = @"showItems", DataFormat = DataFormat.Default)]
        public List<RewardItem> showItems
        {
            get { return _showItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the required giftId, which is written even when 0.
    /// </summary>
    [ProtoContract(Name = @"HPFetchGift")]
    [System.Serializable]
    public class HPFetchGift : IExtensible
    {
        private int _giftId;
        [ProtoMember(1, IsRequired = true, Name = @"giftId", DataFormat = DataFormat.TwosComplement)]
        public int giftId
        {
            get { return _giftId; }
            set { _giftId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// RewardCommand applies the lists in tag order: rewards first, then itemInfos through
    /// addItemByAdd, then equipInfos and roleInfos. Each of the last two is followed by its own
    /// refresh dispatch only when it is non-empty, and ATTRIBUTE_REFRASH is dispatched last in
    /// every case.
    /// </summary>
    [ProtoContract(Name = @"HPPlayerReward")]
    [System.Serializable]
    public class HPPlayerReward : IExtensible
    {
        private readonly List<RewardItem> _rewards = new List<RewardItem>();
        [ProtoMember(1, Name = @"rewards", DataFormat = DataFormat.Default)]
        public List<RewardItem> rewards
        {
            get { return _rewards; }
        }
        /// <summary>
        /// The element types come from the Item, Equip and Player contract namespaces, so a change
        /// to those contracts changes what this message reads.
        /// </summary>
        private readonly List<Item.ItemInfo> _itemInfos = new List<Item.ItemInfo>();
        [ProtoMember(2, Name = @"itemInfos", DataFormat = DataFormat.Default)]
        public List<Item.ItemInfo> itemInfos
        {
            get { return _itemInfos; }
        }
        private readonly List<Equip.EquipInfo> _equipInfos = new List<Equip.EquipInfo>();
        [ProtoMember(3, Name = @"equipInfos", DataFormat = DataFormat.Default)]
        public List<Equip.EquipInfo> equipInfos
        {
            get { return _equipInfos; }
        }
        private readonly List<Player.RoleInfo> _roleInfos = new List<Player.RoleInfo>();
        [ProtoMember(4, Name = @"roleInfos", DataFormat = DataFormat.Default)]
        public List<Player.RoleInfo> roleInfos
        {
            get { return _roleInfos; }
        }
        /// <summary>
        /// Every contract in this file keeps such an extension holder, so fields unknown to these
        /// classes are kept, not dropped, when a message is re-serialized.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A message holding only a repeated ConsumeItem field; an empty list writes no field 1 at all,
    /// and reading an empty message leaves the list empty.
    /// </summary>
    [ProtoContract(Name = @"HPPlayerConsume")]
    [System.Serializable]
    public class HPPlayerConsume : IExtensible
    {
        private readonly List<ConsumeItem> _consumeItems = new List<ConsumeItem>();
        [ProtoMember(1, Name = @"consumeItems", DataFormat = DataFormat.Default)]
        public List<ConsumeItem> consumeItems
        {
            get { return _consumeItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"ConsumeItem")]
    [System.Serializable]
    public class ConsumeItem : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// id is the only long here. TwosComplement still encodes it as a varint, so values beyond
        /// int range survive, but a negative one takes ten bytes.
        /// </summary>
        private long _id;
        [ProtoMember(2, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _itemId;
        [ProtoMember(3, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private int _count;
        [ProtoMember(4, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
