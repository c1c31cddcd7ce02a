/*
 * protobuf-net contracts of the Status messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;

namespace Status
{
    [ProtoContract(Name = @"HPErrorCode")]
    [System.Serializable]
    public class HPErrorCode : IExtensible
    {
        private int _hpCode;
        /// <summary>
        /// Both codes are required, so protobuf-net writes hpCode and errCode even when they are 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"hpCode", DataFormat = DataFormat.TwosComplement)]
        public int hpCode
        {
            get { return _hpCode; }
            set { _hpCode = value; }
        }
        private int _errCode;
        [ProtoMember(2, IsRequired = true, Name = @"errCode", DataFormat = DataFormat.TwosComplement)]
        public int errCode
        {
            get { return _errCode; }
            set { _errCode = value; }
        }
        /// <summary>
        /// The initial "" matches DefaultValue(""), so an errMsg equal to "" is not written, and a
        /// message without tag 3 reads as "" rather than null.
        /// </summary>
        private string _errMsg = "";
        [ProtoMember(3, IsRequired = false, Name = @"errMsg", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string errMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }
        /// <summary>
        /// Fields with unknown tags are kept here, so protobuf-net can write them back.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
