/*
 * protobuf-net contracts of the Snapshot messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Snapshot
{
    [ProtoContract(Name = @"HPSeeOtherPlayerInfo")]
    [System.Serializable]
    public class HPSeeOtherPlayerInfo : IExtensible
    {
        private int _playerId;
        /// <summary>
        /// IsRequired makes protobuf-net write playerId even when it is 0, and TwosComplement is
        /// the plain varint, so a negative id takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPSeeOtherPlayerInfoRet")]
    [System.Serializable]
    public class HPSeeOtherPlayerInfoRet : IExtensible
    {
        /// <summary>
        /// This stays null when a message has no tag 1, and with DefaultValue(null) a null role is
        /// left out when the message is written.
        /// </summary>
        private Player.RoleInfo _roleInfo = null;
        [ProtoMember(1, IsRequired = false, Name = @"roleInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Player.RoleInfo roleInfo
        {
            get { return _roleInfo; }
            set { _roleInfo = value; }
        }
        /// <summary>
        /// The list is readonly and has only a getter, so protobuf-net adds the read items to this
        /// instance, the list is never null, and an empty list writes no tag 2.
        /// </summary>
        private readonly List<Equip.EquipInfo> _equipInfos = new List<Equip.EquipInfo>();
        [ProtoMember(2, Name = @"equipInfos", DataFormat = DataFormat.Default)]
        public List<Equip.EquipInfo> equipInfos
        {
            get { return _equipInfos; }
        }
        /// <summary>
        /// This holds the fields whose tags the contract does not declare, so protobuf-net can
        /// carry them through a read and a later write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
