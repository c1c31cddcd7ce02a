/*
 * protobuf-net contracts of the Chat messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Chat
{
    /// <summary>
    /// A single required bool with tag 1. false is written explicitly, so the receiver can tell a
    /// deliberate false from a missing field.
    /// </summary>
    [ProtoContract(Name = @"HPAllianceSwitch")]
    [System.Serializable]
    public class HPAllianceSwitch : IExtensible
    {
        private bool _tag;
        [ProtoMember(1, IsRequired = true, Name = @"tag", DataFormat = DataFormat.Default)]
        public bool tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One chat entry, delivered in HPPushChat.chatMsg. type is required. name, area and chatMsg
    /// are optional strings that are omitted while they still equal their initial value.
    /// </summary>
    [ProtoContract(Name = @"HPChatMsg")]
    [System.Serializable]
    public class HPChatMsg : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The initializer matches the DefaultValue, so a decoded entry that lacks the field still
        /// has a non-null string here.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _area = "";
        [ProtoMember(3, IsRequired = false, Name = @"area", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string area
        {
            get { return _area; }
            set { _area = value; }
        }
        private string _chatMsg = "";
        [ProtoMember(4, IsRequired = false, Name = @"chatMsg", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string chatMsg
        {
            get { return _chatMsg; }
            set { _chatMsg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its only field is the repeated HPChatMsg list. Entries decode in the order they were sent,
    /// and an absent field gives an empty list, never null.
    /// </summary>
    [ProtoContract(Name = @"HPPushChat")]
    [System.Serializable]
    public class HPPushChat : IExtensible
    {
        private readonly List<HPChatMsg> _chatMsg = new List<HPChatMsg>();
        [ProtoMember(1, Name = @"chatMsg", DataFormat = DataFormat.Default)]
        public List<HPChatMsg> chatMsg
        {
            get { return _chatMsg; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The outgoing chat request. chatType is required and always written. chatMsg follows the same
    /// optional-string rule as HPChatMsg, so text left at its initial value is not put on the wire.
    /// </summary>
    [ProtoContract(Name = @"HPSendChat")]
    [System.Serializable]
    public class HPSendChat : IExtensible
    {
        private int _chatType;
        [ProtoMember(1, IsRequired = true, Name = @"chatType", DataFormat = DataFormat.TwosComplement)]
        public int chatType
        {
            get { return _chatType; }
            set { _chatType = value; }
        }
        private string _chatMsg = "";
        [ProtoMember(2, IsRequired = false, Name = @"chatMsg", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string chatMsg
        {
            get { return _chatMsg; }
            set { _chatMsg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
