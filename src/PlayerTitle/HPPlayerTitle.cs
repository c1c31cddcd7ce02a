/*
 * protobuf-net contracts of the PlayerTitle messages, in the generated style of Activity/HPActivity.cs:
 * members the client uses, tags in field order.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PlayerTitle
{
    /// <summary>
    /// Request body holding one title id. IsRequired makes protobuf-net write tag 1 even when the
    /// id is 0, so a choice of 0 is still sent.
    /// </summary>
    [ProtoContract(Name = @"ChooseTitleId")]
    [System.Serializable]
    public class ChooseTitleId : IExtensible
    {
        private int _titleId;
        [ProtoMember(1, IsRequired = true, Name = @"titleId", DataFormat = DataFormat.TwosComplement)]
        public int titleId
        {
            get { return _titleId; }
            set { _titleId = value; }
        }
        /// <summary>
        /// Holds fields with unknown tags, created only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPTitleSync")]
    [System.Serializable]
    public class HPTitleSync : IExtensible
    {
        /// <summary>
        /// This is a get-only list, so protobuf-net appends decoded ids to this instance instead of
        /// assigning a new one. The 121 handler in PlayerInfoSyncCommn then stores this same
        /// instance as PlayerBasicInfoModel.TitleList. There is no IsPacked option, so each id is
        /// written under its own tag 1.
        /// </summary>
        private readonly List<int> _titleIds = new List<int>();
        [ProtoMember(1, Name = @"titleIds", DataFormat = DataFormat.TwosComplement)]
        public List<int> titleIds
        {
            get { return _titleIds; }
        }
        private int _selectedTitle;
        [ProtoMember(2, IsRequired = true, Name = @"selectedTitle", DataFormat = DataFormat.TwosComplement)]
        public int selectedTitle
        {
            get { return _selectedTitle; }
            set { _selectedTitle = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
