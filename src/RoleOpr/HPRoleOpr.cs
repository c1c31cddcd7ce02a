/*
 * protobuf-net contracts of the RoleOpr messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;

namespace RoleOpr
{
    /// <summary>
    /// Declares no members, so any field the sender includes lands in extensionObject, and an
    /// instance serializes to zero bytes unless extension data was kept.
    /// </summary>
    [ProtoContract(Name = @"HPRoleBaptizeRet")]
    [System.Serializable]
    public class HPRoleBaptizeRet : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPRoleFight")]
    [System.Serializable]
    public class HPRoleFight : IExtensible
    {
        /// <summary>
        /// Required, so roleId is written even when it is 0.
        /// </summary>
        private int _roleId;
        [ProtoMember(1, IsRequired = true, Name = @"roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
