/*
 * protobuf-net contracts of the Login messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;

namespace Login
{
    /// <summary>
    /// Six optional strings at tags 1 to 6. Each starts as "" and, with DefaultValue(""), is left
    /// out of the body while it stays empty, so a login with only puid and token set writes just
    /// tags 1 and 5.
    /// </summary>
    [ProtoContract(Name = @"HPLogin")]
    [System.Serializable]
    public class HPLogin : IExtensible
    {
        /// <summary>
        /// Strings go on the wire as UTF-8 with a length prefix. The "" initialisers make any field
        /// missing from a read come back as "" rather than null.
        /// </summary>
        private string _puid = "";
        [ProtoMember(1, IsRequired = false, Name = @"puid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string puid
        {
            get { return _puid; }
            set { _puid = value; }
        }
        private string _deviceId = "";
        [ProtoMember(2, IsRequired = false, Name = @"deviceId", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string deviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }
        private string _platform = "";
        [ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private string _version = "";
        [ProtoMember(4, IsRequired = false, Name = @"version", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// token follows the same rule as the other strings: an empty value is not written, so the
        /// receiver cannot tell an empty token from an absent one.
        /// </summary>
        private string _token = "";
        [ProtoMember(5, IsRequired = false, Name = @"token", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private string _areaid = "";
        [ProtoMember(6, IsRequired = false, Name = @"areaid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string areaid
        {
            get { return _areaid; }
            set { _areaid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required ints, each written on every send even when 0.
    /// </summary>
    [ProtoContract(Name = @"HPLoginRet")]
    [System.Serializable]
    public class HPLoginRet : IExtensible
    {
        private int _roleItemId;
        [ProtoMember(1, IsRequired = true, Name = @"roleItemId", DataFormat = DataFormat.TwosComplement)]
        public int roleItemId
        {
            get { return _roleItemId; }
            set { _roleItemId = value; }
        }
        /// <summary>
        /// timeStamp is an int, not a long, so it cannot hold a value above int.MaxValue,
        /// 2147483647.
        /// </summary>
        private int _timeStamp;
        [ProtoMember(2, IsRequired = true, Name = @"timeStamp", DataFormat = DataFormat.TwosComplement)]
        public int timeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        /// <summary>
        /// vipShopOpen is an int, not a bool, so whatever value arrives is kept as is; this class
        /// gives no meaning to particular values.
        /// </summary>
        private int _vipShopOpen;
        [ProtoMember(3, IsRequired = true, Name = @"vipShopOpen", DataFormat = DataFormat.TwosComplement)]
        public int vipShopOpen
        {
            get { return _vipShopOpen; }
            set { _vipShopOpen = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
