/*
 * protobuf-net contracts of the Mail messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Mail
{
    /// <summary>
    /// One mail entry, received inside OPMailInfoRet.mails. The wire carries only the tag numbers 1
    /// to 6, not the Name strings, so a property can be renamed freely, while changing or reusing a
    /// tag breaks decoding against the other side.
    /// </summary>
    [ProtoContract(Name = @"MailInfo")]
    [System.Serializable]
    public class MailInfo : IExtensible
    {
        private int _id;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it holds 0, so an id of 0 still
        /// costs two bytes: key 0x08 (tag 1, varint) and 0x00. TwosComplement is the plain varint,
        /// in which a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _mailId;
        [ProtoMember(2, IsRequired = true, Name = @"mailId", DataFormat = DataFormat.TwosComplement)]
        public int mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        /// <summary>
        /// Starts at MailType.Normal, which is what a message without tag 3 leaves in place; the
        /// enum goes on the wire as its underlying integer.
        /// </summary>
        private MailType _type = MailType.Normal;
        [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public MailType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _title = "";
        /// <summary>
        /// Optional with a default of "", so an empty title is skipped when writing and an absent
        /// one reads back as "" rather than null; content at tag 5 works the same way.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"title", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _content = "";
        [ProtoMember(5, IsRequired = false, Name = @"content", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// Getter-only over a readonly list that is never null. protobuf-net fills it by adding, so
        /// decoding into a reused instance appends to the strings already there. Each string is
        /// written as its own tag-6 entry, in list order.
        /// </summary>
        private readonly List<string> _params = new List<string>();
        [ProtoMember(6, Name = @"params", DataFormat = DataFormat.Default)]
        public List<string> @params
        {
            get { return _params; }
        }
        /// <summary>
        /// Holds fields whose tags this contract does not declare, so they survive a decode and
        /// re-encode. It stays null until an unknown field is met or a caller asks with
        /// createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required ints sent together; getType and mailType are plain ints, not MailType, so any
    /// int value passes.
    /// </summary>
    [ProtoContract(Name = @"OPMailFastGet")]
    [System.Serializable]
    public class OPMailFastGet : IExtensible
    {
        private int _getType;
        [ProtoMember(1, IsRequired = true, Name = @"getType", DataFormat = DataFormat.TwosComplement)]
        public int getType
        {
            get { return _getType; }
            set { _getType = value; }
        }
        private int _mailType;
        [ProtoMember(2, IsRequired = true, Name = @"mailType", DataFormat = DataFormat.TwosComplement)]
        public int mailType
        {
            get { return _mailType; }
            set { _mailType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Repeated ints without IsPacked: each id gets its own key, so ids [3, 9] encode as 08 03 08
    /// 09, and an empty list writes nothing at all.
    /// </summary>
    [ProtoContract(Name = @"OPMailFastGetRet")]
    [System.Serializable]
    public class OPMailFastGetRet : IExtensible
    {
        private readonly List<int> _id = new List<int>();
        [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public List<int> id
        {
            get { return _id; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// OPMailGet and OPMailGetRet have the same single required int at tag 1, so the bytes of one
    /// decode cleanly as the other; nothing in the body tells them apart.
    /// </summary>
    [ProtoContract(Name = @"OPMailGet")]
    [System.Serializable]
    public class OPMailGet : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"OPMailGetRet")]
    [System.Serializable]
    public class OPMailGetRet : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// No declared fields, so it serializes to zero bytes, the same body Packet.createPacket builds
    /// for a null proto.
    /// </summary>
    [ProtoContract(Name = @"OPMailInfo")]
    [System.Serializable]
    public class OPMailInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Each mail is a length-delimited MailInfo under tag 1, kept in the order sent.
    /// </summary>
    [ProtoContract(Name = @"OPMailInfoRet")]
    [System.Serializable]
    public class OPMailInfoRet : IExtensible
    {
        private readonly List<MailInfo> _mails = new List<MailInfo>();
        [ProtoMember(1, Name = @"mails", DataFormat = DataFormat.Default)]
        public List<MailInfo> mails
        {
            get { return _mails; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
