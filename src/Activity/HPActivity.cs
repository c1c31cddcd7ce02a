/*
 * Declares the protobuf-net message contracts for the activity exchanges. Each class is a plain
 * data holder whose tagged properties map to numbered protocol buffer fields. The shorter messages
 * carry a version, an id or a count, and the classes named with a Ret suffix carry the state sent
 * back. ActivityRechargeItem, ExpeditionArmoryStage and ExpeditionArmoryRankItem appear in these
 * contracts only as the rows of repeated fields. No class holds logic or shared state: the
 * serializer reads and writes the private backing fields through the properties, and each instance
 * keeps any fields it does not recognise in its own extension object.
 */
#region Model

using ProtoBuf;
using System.Collections.Generic;

namespace Activity
{
    /// <summary>
    /// One row of the repeated items field of HPDoubleRechargeRet. protobuf-net matches members by
    /// their tag numbers 1 to 4, so the Name strings in ProtoContract and ProtoMember only label
    /// the schema, and renaming a C# property leaves the bytes unchanged.
    /// </summary>
    [ProtoContract(Name = @"ActivityRechargeItem")]
    [System.Serializable]
    public class ActivityRechargeItem : IExtensible
    {
        /// <summary>
        /// The four backing fields start at 0. Every member is marked IsRequired, so a zero is
        /// still written to the wire rather than left out.
        /// </summary>
        private int _goodsId;
        private int _type;
        private int _ratio;
        private int _num;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. A small non-negative value such as 3
        /// takes one byte after the tag, while any negative value is sign-extended and always takes
        /// ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"goodsId", DataFormat = DataFormat.TwosComplement)]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"ratio", DataFormat = DataFormat.TwosComplement)]
        public int ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so a message from a peer with a
        /// larger contract can be read and re-serialized without losing them. GetExtensionObject
        /// creates the store lazily, and only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPDoubleRecharge")]
    [System.Serializable]
    public class HPDoubleRecharge : IExtensible
    {
        /// <summary>
        /// The initializer and the DefaultValue attribute must agree. protobuf-net skips writing a
        /// value equal to the declared default, and when a message lacks field 1 the property keeps
        /// its initializer. With both at 1, sending version 1 produces an empty message and the
        /// receiver still reads 1. If only the initializer were changed to 2, an omitted 1 would
        /// read back as 2.
        /// </summary>
        private int _version = (int)1;
        [ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)1)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPDoubleRechargeRet")]
    [System.Serializable]
    public class HPDoubleRechargeRet : IExtensible
    {
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net fills it by adding to the
        /// existing instance. It is never null and stays empty when the reply has no items. Merging
        /// a second payload into an already filled object appends rows rather than replacing them.
        /// </summary>
        private readonly List<ActivityRechargeItem> _items = new List<ActivityRechargeItem>();
        /// <summary>
        /// Each element is written as its own field-1 entry holding a length-prefixed
        /// ActivityRechargeItem, in list order.
        /// </summary>
        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<ActivityRechargeItem> items
        {
            get { return _items; }
        }

        /// <summary>
        /// leftTimes and activityType are required, so both appear in every serialized reply, even
        /// when they are 0.
        /// </summary>
        private int _leftTimes;
        [ProtoMember(2, IsRequired = true, Name = @"leftTimes", DataFormat = DataFormat.TwosComplement)]
        public int leftTimes
        {
            get { return _leftTimes; }
            set { _leftTimes = value; }
        }
        private int _activityType;
        [ProtoMember(3, IsRequired = true, Name = @"activityType", DataFormat = DataFormat.TwosComplement)]
        public int activityType
        {
            get { return _activityType; }
            set { _activityType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPHolidayTreasure")]
    [System.Serializable]
    public class HPHolidayTreasure : IExtensible
    {
        /// <summary>
        /// Uses the same default-1 version scheme as HPDoubleRecharge, so a freshly constructed
        /// instance serializes to no bytes at all.
        /// </summary>
        private int _version = (int)1;
        [ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)1)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPHolidayTreasureRet")]
    [System.Serializable]
    public class HPHolidayTreasureRet : IExtensible
    {
        /// <summary>
        /// This is the only field of the reply. It is required, so a 0 is written explicitly. A
        /// receiver also reads 0 if the field is absent, because that is the int default.
        /// </summary>
        private int _leftTimes;
        [ProtoMember(1, IsRequired = true, Name = @"leftTimes", DataFormat = DataFormat.TwosComplement)]
        public int leftTimes
        {
            get { return _leftTimes; }
            set { _leftTimes = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    /// <summary>
    /// Declares no members, so an instance serializes to an empty payload. Only unknown fields kept
    /// in its extension object would add bytes.
    /// </summary>
    [ProtoContract(Name = @"HPSingleRechargeInfo")]
    [System.Serializable]
    public class HPSingleRechargeInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPSingleRechargeInfoRet")]
    [System.Serializable]
    public class HPSingleRechargeInfoRet : IExtensible
    {
        /// <summary>
        /// Tag numbers here do not follow declaration order: surplusTime below is field 1, and the
        /// two lists are fields 2 and 3. The wire uses the numbers, so reordering the C# members is
        /// harmless, but renumbering breaks peers that use the same contract.
        /// </summary>
        private readonly List<int> _gotAwardCfgId = new List<int>();
        /// <summary>
        /// A repeated int without IsPacked is written as one tag plus one varint per element, so
        /// three ids cost three tags. List&lt;int&gt; keeps duplicate ids as separate entries, and
        /// a missing field leaves the list empty.
        /// </summary>
        [ProtoMember(2, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public List<int> gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
        }

        private readonly List<int> _canGetAwardCfgId = new List<int>();
        [ProtoMember(3, Name = @"canGetAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public List<int> canGetAwardCfgId
        {
            get { return _canGetAwardCfgId; }
        }
        /// <summary>
        /// Required, so a surplusTime of 0 is sent rather than omitted.
        /// </summary>
        private int _surplusTime;
        [ProtoMember(1, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPSingleRechargeAwards")]
    [System.Serializable]
    public class HPSingleRechargeAwards : IExtensible
    {
        /// <summary>
        /// The only field, required at tag 1. A default instance therefore still serializes to two
        /// bytes: tag 0x08 and the value 0.
        /// </summary>
        private int _awardCfgId;
        [ProtoMember(1, IsRequired = true, Name = @"awardCfgId", DataFormat = DataFormat.TwosComplement)]
        public int awardCfgId
        {
            get { return _awardCfgId; }
            set { _awardCfgId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPSingleRechargeAwardsRet")]
    [System.Serializable]
    public class HPSingleRechargeAwardsRet : IExtensible
    {
        /// <summary>
        /// Unlike in HPSingleRechargeInfoRet, gotAwardCfgId is a single int at field 1 here and
        /// surplusTime is field 2. The two replies share member names but not field numbers or
        /// shapes, so one cannot be parsed with the other's contract.
        /// </summary>
        private int _gotAwardCfgId;
        [ProtoMember(1, IsRequired = true, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public int gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
            set { _gotAwardCfgId = value; }
        }
        private int _surplusTime;
        [ProtoMember(2, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPRegisterCycleRet")]
    [System.Serializable]
    public class HPRegisterCycleRet : IExtensible
    {
        /// <summary>
        /// registerSpaceDays is required, while ratio below is optional with default 0.
        /// </summary>
        private int _registerSpaceDays;
        [ProtoMember(1, IsRequired = true, Name = @"registerSpaceDays", DataFormat = DataFormat.TwosComplement)]
        public int registerSpaceDays
        {
            get { return _registerSpaceDays; }
            set { _registerSpaceDays = value; }
        }
        /// <summary>
        /// A ratio of 0 is left out of the message, and a reply without field 2 also reads as 0, so
        /// the receiver cannot tell the two cases apart.
        /// </summary>
        private int _ratio = (int)0;
        [ProtoMember(2, IsRequired = false, Name = @"ratio", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPRebateInfo")]
    [System.Serializable]
    public class HPRebateInfo : IExtensible
    {
        /// <summary>
        /// HPRebateInfo and HPRebateAward both consist of a single required int at field 1. For the
        /// same activityId they produce identical bytes, so the payload alone does not say which of
        /// the two it is.
        /// </summary>
        private int _activityId;
        [ProtoMember(1, IsRequired = true, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPRebateInfoRet")]
    [System.Serializable]
    public class HPRebateInfoRet : IExtensible
    {
        /// <summary>
        /// surplusTime, accRechargeDiamond and canReceiveDiamond are required, so all three are
        /// written even at 0.
        /// </summary>
        private int _surplusTime;
        [ProtoMember(1, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private int _accRechargeDiamond;
        [ProtoMember(2, IsRequired = true, Name = @"accRechargeDiamond", DataFormat = DataFormat.TwosComplement)]
        public int accRechargeDiamond
        {
            get { return _accRechargeDiamond; }
            set { _accRechargeDiamond = value; }
        }
        private int _canReceiveDiamond;
        [ProtoMember(3, IsRequired = true, Name = @"canReceiveDiamond", DataFormat = DataFormat.TwosComplement)]
        public int canReceiveDiamond
        {
            get { return _canReceiveDiamond; }
            set { _canReceiveDiamond = value; }
        }
        /// <summary>
        /// leftDays and receiveAward are optional with default 0. A zero is omitted on sending, and
        /// a missing field reads as 0 because the initializer matches the attribute.
        /// </summary>
        private int _leftDays = (int)0;
        [ProtoMember(4, IsRequired = false, Name = @"leftDays", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int leftDays
        {
            get { return _leftDays; }
            set { _leftDays = value; }
        }
        private int _receiveAward = (int)0;
        [ProtoMember(5, IsRequired = false, Name = @"receiveAward", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int receiveAward
        {
            get { return _receiveAward; }
            set { _receiveAward = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPRebateAward")]
    [System.Serializable]
    public class HPRebateAward : IExtensible
    {
        private int _activityId;
        [ProtoMember(1, IsRequired = true, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPRebateAwardRet")]
    [System.Serializable]
    public class HPRebateAwardRet : IExtensible
    {
        /// <summary>
        /// Here receiveAward is required, unlike field 5 of HPRebateInfoRet, so a 0 is written
        /// explicitly. The decoded value is the same either way.
        /// </summary>
        private int _receiveAward;
        [ProtoMember(1, IsRequired = true, Name = @"receiveAward", DataFormat = DataFormat.TwosComplement)]
        public int receiveAward
        {
            get { return _receiveAward; }
            set { _receiveAward = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPWeekCardInfo")]
    [System.Serializable]
    public class HPWeekCardInfo : IExtensible
    {
        /// <summary>
        /// Same default-1 version scheme: a default instance sends an empty payload and the
        /// receiver still reads version 1.
        /// </summary>
        private int _version = (int)1;
        [ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)1)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPWeekCardInfoRet")]
    [System.Serializable]
    public class HPWeekCardInfoRet : IExtensible
    {
        /// <summary>
        /// In this reply the scalar members use fields 1 to 6, and the productId list declared next
        /// is field 7.
        /// </summary>
        private int _activeWeekCardId;
        [ProtoMember(1, IsRequired = true, Name = @"activeWeekCardId", DataFormat = DataFormat.TwosComplement)]
        public int activeWeekCardId
        {
            get { return _activeWeekCardId; }
            set { _activeWeekCardId = value; }
        }
        /// <summary>
        /// Filled by appending through the getter. It is never null, may be empty, and keeps
        /// duplicates and wire order as received.
        /// </summary>
        private readonly List<int> _productId = new List<int>();
        [ProtoMember(7, Name = @"productId", DataFormat = DataFormat.TwosComplement)]
        public List<int> productId
        {
            get { return _productId; }
        }

        private int _levelUpProductId;
        [ProtoMember(2, IsRequired = true, Name = @"levelUpProductId", DataFormat = DataFormat.TwosComplement)]
        public int levelUpProductId
        {
            get { return _levelUpProductId; }
            set { _levelUpProductId = value; }
        }
        private int _leftDays;
        [ProtoMember(3, IsRequired = true, Name = @"leftDays", DataFormat = DataFormat.TwosComplement)]
        public int leftDays
        {
            get { return _leftDays; }
            set { _leftDays = value; }
        }
        /// <summary>
        /// isNeedYestReward is the only optional member of this reply, so a 0 here is omitted.
        /// isTodayReward and the rest are always written.
        /// </summary>
        private int _isNeedYestReward = (int)0;
        [ProtoMember(4, IsRequired = false, Name = @"isNeedYestReward", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int isNeedYestReward
        {
            get { return _isNeedYestReward; }
            set { _isNeedYestReward = value; }
        }
        private int _isTodayReward;
        [ProtoMember(5, IsRequired = true, Name = @"isTodayReward", DataFormat = DataFormat.TwosComplement)]
        public int isTodayReward
        {
            get { return _isTodayReward; }
            set { _isTodayReward = value; }
        }
        /// <summary>
        /// The member name and the schema Name share this spelling. Changing either one only
        /// relabels the schema, because field 6 is what reaches the wire.
        /// </summary>
        private int _leftSenconds;
        [ProtoMember(6, IsRequired = true, Name = @"leftSenconds", DataFormat = DataFormat.TwosComplement)]
        public int leftSenconds
        {
            get { return _leftSenconds; }
            set { _leftSenconds = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPWeekCardReward")]
    [System.Serializable]
    public class HPWeekCardReward : IExtensible
    {
        /// <summary>
        /// Optional with default 0. An HPWeekCardReward with isYest 0 serializes to nothing, while
        /// isYest 1 takes two bytes: tag 0x08 followed by varint 1.
        /// </summary>
        private int _isYest = (int)0;
        [ProtoMember(1, IsRequired = false, Name = @"isYest", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int isYest
        {
            get { return _isYest; }
            set { _isYest = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPWeekCardLevelUp")]
    [System.Serializable]
    public class HPWeekCardLevelUp : IExtensible
    {
        /// <summary>
        /// Uses the same field number and type as activeWeekCardId in HPWeekCardInfoRet, but here
        /// it is the whole message.
        /// </summary>
        private int _activeWeekCardId;
        [ProtoMember(1, IsRequired = true, Name = @"activeWeekCardId", DataFormat = DataFormat.TwosComplement)]
        public int activeWeekCardId
        {
            get { return _activeWeekCardId; }
            set { _activeWeekCardId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPVipWelfareInfoRet")]
    [System.Serializable]
    public class HPVipWelfareInfoRet : IExtensible
    {
        /// <summary>
        /// A single required int at field 1. HPVipWelfareRewardRet below has exactly the same
        /// layout, so their payloads are interchangeable byte for byte.
        /// </summary>
        private int _awardStatus;
        [ProtoMember(1, IsRequired = true, Name = @"awardStatus", DataFormat = DataFormat.TwosComplement)]
        public int awardStatus
        {
            get { return _awardStatus; }
            set { _awardStatus = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPVipWelfareRewardRet")]
    [System.Serializable]
    public class HPVipWelfareRewardRet : IExtensible
    {
        /// <summary>
        /// Required, so an awardStatus of 0 still costs two bytes on the wire.
        /// </summary>
        private int _awardStatus;
        [ProtoMember(1, IsRequired = true, Name = @"awardStatus", DataFormat = DataFormat.TwosComplement)]
        public int awardStatus
        {
            get { return _awardStatus; }
            set { _awardStatus = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"ExpeditionArmoryStage")]
    [System.Serializable]
    public class ExpeditionArmoryStage : IExtensible
    {
        /// <summary>
        /// All four members of a stage row are required ints. A row with stage 2 and the rest 0
        /// still takes eight bytes, four one-byte tags plus four one-byte values, before the list
        /// adds its own tag and length prefix.
        /// </summary>
        private int _stage;
        [ProtoMember(1, IsRequired = true, Name = @"stage", DataFormat = DataFormat.TwosComplement)]
        public int stage
        {
            get { return _stage; }
            set { _stage = value; }
        }
        private int _needExp;
        [ProtoMember(2, IsRequired = true, Name = @"needExp", DataFormat = DataFormat.TwosComplement)]
        public int needExp
        {
            get { return _needExp; }
            set { _needExp = value; }
        }
        private int _curExp;
        [ProtoMember(3, IsRequired = true, Name = @"curExp", DataFormat = DataFormat.TwosComplement)]
        public int curExp
        {
            get { return _curExp; }
            set { _curExp = value; }
        }
        private int _personalStageExp;
        [ProtoMember(4, IsRequired = true, Name = @"personalStageExp", DataFormat = DataFormat.TwosComplement)]
        public int personalStageExp
        {
            get { return _personalStageExp; }
            set { _personalStageExp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPExpeditionArmoryInfo")]
    [System.Serializable]
    public class HPExpeditionArmoryInfo : IExtensible
    {
        /// <summary>
        /// Default-1 version again: the initializer and DefaultValue must stay equal for an omitted
        /// version to read back correctly.
        /// </summary>
        private int _version = (int)1;
        [ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue((int)1)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPExpeditionArmoryInfoRet")]
    [System.Serializable]
    public class HPExpeditionArmoryInfoRet : IExtensible
    {
        /// <summary>
        /// The stage rows are field 2, while curStage is field 1 and leftTime is field 3. The list
        /// is never null and holds rows in the order they arrived.
        /// </summary>
        private readonly List<ExpeditionArmoryStage> _expeditionArmoryStage = new List<ExpeditionArmoryStage>();
        [ProtoMember(2, Name = @"expeditionArmoryStage", DataFormat = DataFormat.Default)]
        public List<ExpeditionArmoryStage> expeditionArmoryStage
        {
            get { return _expeditionArmoryStage; }
        }

        private int _curStage;
        [ProtoMember(1, IsRequired = true, Name = @"curStage", DataFormat = DataFormat.TwosComplement)]
        public int curStage
        {
            get { return _curStage; }
            set { _curStage = value; }
        }
        private int _leftTime;
        [ProtoMember(3, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPExpeditionArmoryItemUse")]
    [System.Serializable]
    public class HPExpeditionArmoryItemUse : IExtensible
    {
        /// <summary>
        /// id and count are both required and accept any int. A negative count would be encoded as
        /// a ten-byte varint like any other negative int.
        /// </summary>
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _count;
        [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"ExpeditionArmoryRankItem")]
    [System.Serializable]
    public class ExpeditionArmoryRankItem : IExtensible
    {
        /// <summary>
        /// playerId, exp and rank are required varints, written even at 0.
        /// </summary>
        private int _playerId;
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.TwosComplement)]
        public int playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private int _exp;
        [ProtoMember(2, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _rank;
        [ProtoMember(3, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// name is the only string in these contracts. It is not initialized, so a new instance
        /// holds null, and DataFormat.Default writes it as length-prefixed UTF-8.
        /// </summary>
        private string _name;
        [ProtoMember(4, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPExpeditionArmoryRanking")]
    [System.Serializable]
    public class HPExpeditionArmoryRanking : IExtensible
    {
        /// <summary>
        /// Has no members, so like HPSingleRechargeInfo it serializes to an empty payload unless
        /// unknown fields were kept.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    [ProtoContract(Name = @"HPExpeditionArmoryRankingRet")]
    [System.Serializable]
    public class HPExpeditionArmoryRankingRet : IExtensible
    {
        /// <summary>
        /// rankItem is field 3 although it is declared first; selfRank and selfTotalExp are fields
        /// 1 and 2. Entries stay in received order, and nothing in this contract sorts them by rank
        /// or removes repeated players.
        /// </summary>
        private readonly List<ExpeditionArmoryRankItem> _rankItem = new List<ExpeditionArmoryRankItem>();
        [ProtoMember(3, Name = @"rankItem", DataFormat = DataFormat.Default)]
        public List<ExpeditionArmoryRankItem> rankItem
        {
            get { return _rankItem; }
        }

        /// <summary>
        /// selfRank and selfTotalExp are required, so both are written even when 0.
        /// </summary>
        private int _selfRank;
        [ProtoMember(1, IsRequired = true, Name = @"selfRank", DataFormat = DataFormat.TwosComplement)]
        public int selfRank
        {
            get { return _selfRank; }
            set { _selfRank = value; }
        }
        private int _selfTotalExp;
        [ProtoMember(2, IsRequired = true, Name = @"selfTotalExp", DataFormat = DataFormat.TwosComplement)]
        public int selfTotalExp
        {
            get { return _selfTotalExp; }
            set { _selfTotalExp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#endregion

// Activity messages added to the ones above; same contract style.
namespace Activity
{
    [ProtoContract(Name = @"CrazyTurnExchange")]
    [System.Serializable]
    public class CrazyTurnExchange : IExtensible
    {
        private int _itemId;
        [ProtoMember(1, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"CrazyTurnExchangeRet")]
    [System.Serializable]
    public class CrazyTurnExchangeRet : IExtensible
    {
        private int _leftIntegration;
        [ProtoMember(1, IsRequired = true, Name = @"leftIntegration", DataFormat = DataFormat.TwosComplement)]
        public int leftIntegration
        {
            get { return _leftIntegration; }
            set { _leftIntegration = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"CrazyTurnGet")]
    [System.Serializable]
    public class CrazyTurnGet : IExtensible
    {
        private int _turnType;
        [ProtoMember(1, IsRequired = true, Name = @"turnType", DataFormat = DataFormat.TwosComplement)]
        public int turnType
        {
            get { return _turnType; }
            set { _turnType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"CrazyTurnGetRet")]
    [System.Serializable]
    public class CrazyTurnGetRet : IExtensible
    {
        private int _droppoint;
        [ProtoMember(1, IsRequired = true, Name = @"droppoint", DataFormat = DataFormat.TwosComplement)]
        public int droppoint
        {
            get { return _droppoint; }
            set { _droppoint = value; }
        }
        private CrazyTurntableInfo _info = null;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public CrazyTurntableInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
        private Reward.ShowItems _showItems = null;
        [ProtoMember(3, IsRequired = false, Name = @"showItems", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Reward.ShowItems showItems
        {
            get { return _showItems; }
            set { _showItems = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"CrazyTurntableInfo")]
    [System.Serializable]
    public class CrazyTurntableInfo : IExtensible
    {
        private int _leftTime;
        [ProtoMember(1, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private int _todayRachargeNum;
        [ProtoMember(2, IsRequired = true, Name = @"todayRachargeNum", DataFormat = DataFormat.TwosComplement)]
        public int todayRachargeNum
        {
            get { return _todayRachargeNum; }
            set { _todayRachargeNum = value; }
        }
        private int _hasTurnTimes;
        [ProtoMember(3, IsRequired = true, Name = @"hasTurnTimes", DataFormat = DataFormat.TwosComplement)]
        public int hasTurnTimes
        {
            get { return _hasTurnTimes; }
            set { _hasTurnTimes = value; }
        }
        private int _leftTurnTimes;
        [ProtoMember(4, IsRequired = true, Name = @"leftTurnTimes", DataFormat = DataFormat.TwosComplement)]
        public int leftTurnTimes
        {
            get { return _leftTurnTimes; }
            set { _leftTurnTimes = value; }
        }
        private int _leftIntegration;
        [ProtoMember(5, IsRequired = true, Name = @"leftIntegration", DataFormat = DataFormat.TwosComplement)]
        public int leftIntegration
        {
            get { return _leftIntegration; }
            set { _leftIntegration = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"DragonTreasureBuy")]
    [System.Serializable]
    public class DragonTreasureBuy : IExtensible
    {
        private int _buyTimes;
        [ProtoMember(1, IsRequired = true, Name = @"buyTimes", DataFormat = DataFormat.TwosComplement)]
        public int buyTimes
        {
            get { return _buyTimes; }
            set { _buyTimes = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"DragonTreasureBuyRet")]
    [System.Serializable]
    public class DragonTreasureBuyRet : IExtensible
    {
        private int _freenums;
        [ProtoMember(1, IsRequired = true, Name = @"freenums", DataFormat = DataFormat.TwosComplement)]
        public int freenums
        {
            get { return _freenums; }
            set { _freenums = value; }
        }
        private int _remainnums;
        [ProtoMember(2, IsRequired = true, Name = @"remainnums", DataFormat = DataFormat.TwosComplement)]
        public int remainnums
        {
            get { return _remainnums; }
            set { _remainnums = value; }
        }
        private string _treasureBox = "";
        [ProtoMember(3, IsRequired = false, Name = @"treasureBox", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string treasureBox
        {
            get { return _treasureBox; }
            set { _treasureBox = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"DragonTreasureInfo")]
    [System.Serializable]
    public class DragonTreasureInfo : IExtensible
    {
        private string _rewards = "";
        [ProtoMember(1, IsRequired = false, Name = @"rewards", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }
        private string _treasureBox = "";
        [ProtoMember(2, IsRequired = false, Name = @"treasureBox", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string treasureBox
        {
            get { return _treasureBox; }
            set { _treasureBox = value; }
        }
        private int _pushone;
        [ProtoMember(3, IsRequired = true, Name = @"pushone", DataFormat = DataFormat.TwosComplement)]
        public int pushone
        {
            get { return _pushone; }
            set { _pushone = value; }
        }
        private int _pushten;
        [ProtoMember(4, IsRequired = true, Name = @"pushten", DataFormat = DataFormat.TwosComplement)]
        public int pushten
        {
            get { return _pushten; }
            set { _pushten = value; }
        }
        private int _freenums;
        [ProtoMember(5, IsRequired = true, Name = @"freenums", DataFormat = DataFormat.TwosComplement)]
        public int freenums
        {
            get { return _freenums; }
            set { _freenums = value; }
        }
        private int _remainnums;
        [ProtoMember(6, IsRequired = true, Name = @"remainnums", DataFormat = DataFormat.TwosComplement)]
        public int remainnums
        {
            get { return _remainnums; }
            set { _remainnums = value; }
        }
        private int _leftTime;
        [ProtoMember(7, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPAccConsumeInfoRet")]
    [System.Serializable]
    public class HPAccConsumeInfoRet : IExtensible
    {
        private int _accConsumeGold;
        [ProtoMember(1, IsRequired = true, Name = @"accConsumeGold", DataFormat = DataFormat.TwosComplement)]
        public int accConsumeGold
        {
            get { return _accConsumeGold; }
            set { _accConsumeGold = value; }
        }
        private int _surplusTime;
        [ProtoMember(2, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private readonly List<int> _gotAwardCfgId = new List<int>();
        [ProtoMember(3, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public List<int> gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPAccLoginAwards")]
    [System.Serializable]
    public class HPAccLoginAwards : IExtensible
    {
        private int _rewwardDay;
        [ProtoMember(1, IsRequired = true, Name = @"rewwardDay", DataFormat = DataFormat.TwosComplement)]
        public int rewwardDay
        {
            get { return _rewwardDay; }
            set { _rewwardDay = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPAccLoginAwardsRet")]
    [System.Serializable]
    public class HPAccLoginAwardsRet : IExtensible
    {
        private int _leftTime;
        [ProtoMember(1, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private readonly List<int> _gotAwardCfgId = new List<int>();
        [ProtoMember(2, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public List<int> gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPAccLoginInfo")]
    [System.Serializable]
    public class HPAccLoginInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPAccLoginInfoRet")]
    [System.Serializable]
    public class HPAccLoginInfoRet : IExtensible
    {
        private int _loginDays;
        [ProtoMember(1, IsRequired = true, Name = @"loginDays", DataFormat = DataFormat.TwosComplement)]
        public int loginDays
        {
            get { return _loginDays; }
            set { _loginDays = value; }
        }
        private int _leftTime;
        [ProtoMember(2, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private readonly List<int> _gotAwardCfgId = new List<int>();
        [ProtoMember(3, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public List<int> gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPAccRechargeInfoRet")]
    [System.Serializable]
    public class HPAccRechargeInfoRet : IExtensible
    {
        private int _surplusTime;
        [ProtoMember(1, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private int _accRechargeGold;
        [ProtoMember(2, IsRequired = true, Name = @"accRechargeGold", DataFormat = DataFormat.TwosComplement)]
        public int accRechargeGold
        {
            get { return _accRechargeGold; }
            set { _accRechargeGold = value; }
        }
        private readonly List<int> _gotAwardCfgId = new List<int>();
        [ProtoMember(3, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public List<int> gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPContinueRechargeInfo")]
    [System.Serializable]
    public class HPContinueRechargeInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPContinueRechargeInfoRet")]
    [System.Serializable]
    public class HPContinueRechargeInfoRet : IExtensible
    {
        private int _continueRechargedays;
        [ProtoMember(1, IsRequired = true, Name = @"continueRechargedays", DataFormat = DataFormat.TwosComplement)]
        public int continueRechargedays
        {
            get { return _continueRechargedays; }
            set { _continueRechargedays = value; }
        }
        private int _surplusTime;
        [ProtoMember(2, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private readonly List<int> _gotAwardCfgId = new List<int>();
        [ProtoMember(3, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public List<int> gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGemPalaceCombine")]
    [System.Serializable]
    public class HPGemPalaceCombine : IExtensible
    {
        private int _upItemId;
        [ProtoMember(1, IsRequired = true, Name = @"upItemId", DataFormat = DataFormat.TwosComplement)]
        public int upItemId
        {
            get { return _upItemId; }
            set { _upItemId = value; }
        }
        private int _materialItemId;
        [ProtoMember(2, IsRequired = true, Name = @"materialItemId", DataFormat = DataFormat.TwosComplement)]
        public int materialItemId
        {
            get { return _materialItemId; }
            set { _materialItemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGemPalaceCombineRet")]
    [System.Serializable]
    public class HPGemPalaceCombineRet : IExtensible
    {
        private int _upItemId;
        [ProtoMember(1, IsRequired = true, Name = @"upItemId", DataFormat = DataFormat.TwosComplement)]
        public int upItemId
        {
            get { return _upItemId; }
            set { _upItemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGemPalaceRet")]
    [System.Serializable]
    public class HPGemPalaceRet : IExtensible
    {
        private int _leftTime;
        [ProtoMember(1, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGetAccConsumeAward")]
    [System.Serializable]
    public class HPGetAccConsumeAward : IExtensible
    {
        private int _awardCfgId;
        [ProtoMember(1, IsRequired = true, Name = @"awardCfgId", DataFormat = DataFormat.TwosComplement)]
        public int awardCfgId
        {
            get { return _awardCfgId; }
            set { _awardCfgId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGetAccConsumeAwardRet")]
    [System.Serializable]
    public class HPGetAccConsumeAwardRet : IExtensible
    {
        private int _gotAwardCfgId;
        [ProtoMember(1, IsRequired = true, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public int gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
            set { _gotAwardCfgId = value; }
        }
        private int _surplusTime;
        [ProtoMember(2, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGetAccRechargeAward")]
    [System.Serializable]
    public class HPGetAccRechargeAward : IExtensible
    {
        private int _awardCfgId;
        [ProtoMember(1, IsRequired = true, Name = @"awardCfgId", DataFormat = DataFormat.TwosComplement)]
        public int awardCfgId
        {
            get { return _awardCfgId; }
            set { _awardCfgId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGetAccRechargeAwardRet")]
    [System.Serializable]
    public class HPGetAccRechargeAwardRet : IExtensible
    {
        private int _gotAwardCfgId;
        [ProtoMember(1, IsRequired = true, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public int gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
            set { _gotAwardCfgId = value; }
        }
        private int _surplusTime;
        [ProtoMember(2, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGetActivityList")]
    [System.Serializable]
    public class HPGetActivityList : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGetContinueRechargeAward")]
    [System.Serializable]
    public class HPGetContinueRechargeAward : IExtensible
    {
        private int _awardCfgId;
        [ProtoMember(1, IsRequired = true, Name = @"awardCfgId", DataFormat = DataFormat.TwosComplement)]
        public int awardCfgId
        {
            get { return _awardCfgId; }
            set { _awardCfgId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPGetContinueRechargeAwardRet")]
    [System.Serializable]
    public class HPGetContinueRechargeAwardRet : IExtensible
    {
        private int _gotAwardCfgId;
        [ProtoMember(1, IsRequired = true, Name = @"gotAwardCfgId", DataFormat = DataFormat.TwosComplement)]
        public int gotAwardCfgId
        {
            get { return _gotAwardCfgId; }
            set { _gotAwardCfgId = value; }
        }
        private int _surplusTime;
        [ProtoMember(2, IsRequired = true, Name = @"surplusTime", DataFormat = DataFormat.TwosComplement)]
        public int surplusTime
        {
            get { return _surplusTime; }
            set { _surplusTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPOpenActivitySyncS")]
    [System.Serializable]
    public class HPOpenActivitySyncS : IExtensible
    {
        private readonly List<OpenActivity> _activity = new List<OpenActivity>();
        [ProtoMember(1, Name = @"activity", DataFormat = DataFormat.Default)]
        public List<OpenActivity> activity
        {
            get { return _activity; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"HPTimeLimitBuy")]
    [System.Serializable]
    public class HPTimeLimitBuy : IExtensible
    {
        private int _cfgId;
        [ProtoMember(1, IsRequired = true, Name = @"cfgId", DataFormat = DataFormat.TwosComplement)]
        public int cfgId
        {
            get { return _cfgId; }
            set { _cfgId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"NewServerRankReward")]
    [System.Serializable]
    public class NewServerRankReward : IExtensible
    {
        private int _leftTime;
        [ProtoMember(1, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private Arena.ArenaItemInfo _self = null;
        [ProtoMember(2, IsRequired = false, Name = @"self", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public Arena.ArenaItemInfo self
        {
            get { return _self; }
            set { _self = value; }
        }
        private readonly List<Arena.ArenaItemInfo> _rankInfo = new List<Arena.ArenaItemInfo>();
        [ProtoMember(3, Name = @"rankInfo", DataFormat = DataFormat.Default)]
        public List<Arena.ArenaItemInfo> rankInfo
        {
            get { return _rankInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"OpenActivity")]
    [System.Serializable]
    public class OpenActivity : IExtensible
    {
        private int _activityId;
        [ProtoMember(1, IsRequired = true, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
        public int activityId
        {
            get { return _activityId; }
            set { _activityId = value; }
        }
        private int _stageId;
        [ProtoMember(2, IsRequired = true, Name = @"stageId", DataFormat = DataFormat.TwosComplement)]
        public int stageId
        {
            get { return _stageId; }
            set { _stageId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"TimeLimitItem")]
    [System.Serializable]
    public class TimeLimitItem : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _desc = "";
        [ProtoMember(3, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private int _price;
        [ProtoMember(4, IsRequired = true, Name = @"price", DataFormat = DataFormat.TwosComplement)]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }
        private int _oldPrice;
        [ProtoMember(5, IsRequired = true, Name = @"oldPrice", DataFormat = DataFormat.TwosComplement)]
        public int oldPrice
        {
            get { return _oldPrice; }
            set { _oldPrice = value; }
        }
        private int _vipLimit;
        [ProtoMember(6, IsRequired = true, Name = @"vipLimit", DataFormat = DataFormat.TwosComplement)]
        public int vipLimit
        {
            get { return _vipLimit; }
            set { _vipLimit = value; }
        }
        private int _personalLimitType;
        [ProtoMember(7, IsRequired = true, Name = @"personalLimitType", DataFormat = DataFormat.TwosComplement)]
        public int personalLimitType
        {
            get { return _personalLimitType; }
            set { _personalLimitType = value; }
        }
        private int _personalLimit;
        [ProtoMember(8, IsRequired = true, Name = @"personalLimit", DataFormat = DataFormat.TwosComplement)]
        public int personalLimit
        {
            get { return _personalLimit; }
            set { _personalLimit = value; }
        }
        private int _buyTimes;
        [ProtoMember(9, IsRequired = true, Name = @"buyTimes", DataFormat = DataFormat.TwosComplement)]
        public int buyTimes
        {
            get { return _buyTimes; }
            set { _buyTimes = value; }
        }
        private int _leftBuyTimes;
        [ProtoMember(10, IsRequired = true, Name = @"leftBuyTimes", DataFormat = DataFormat.TwosComplement)]
        public int leftBuyTimes
        {
            get { return _leftBuyTimes; }
            set { _leftBuyTimes = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"TimeLimitPurchase")]
    [System.Serializable]
    public class TimeLimitPurchase : IExtensible
    {
        private int _leftTime;
        [ProtoMember(1, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private readonly List<TimeLimitItem> _timeLimitItems = new List<TimeLimitItem>();
        [ProtoMember(2, Name = @"timeLimitItems", DataFormat = DataFormat.Default)]
        public List<TimeLimitItem> timeLimitItems
        {
            get { return _timeLimitItems; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
