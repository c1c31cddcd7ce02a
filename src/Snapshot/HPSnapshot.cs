/*
 * protobuf-net contracts of the Snapshot messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;

namespace Snapshot
{
    [ProtoContract(Name = @"HPSeeOtherPlayerInfo")]
    [System.Serializable]
    public class HPSeeOtherPlayerInfo : IExtensible
    {
        private int _playerId;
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
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
