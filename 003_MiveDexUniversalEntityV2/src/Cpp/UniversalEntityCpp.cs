/*
 * Defines protobuf-net message contracts as plain property bags over private fields, with logic in
 * only two places: PositionOrderInfoICollectionCx builds its list on first read, and
 * UserLoginDataCx seeds a status object in its constructor. Data moves by nesting. PositionOrderCx
 * travels alone in SavePosOdrResultCx and in lists inside SaveCloseOdrResultCx and
 * PositionOrderInfoICollectionCx. UserLoginDataCx bundles UserInfoCx, SystemConfigCx,
 * PolicyOptionsCx and the position wrapper with other contracts. The ProtoMember tag numbers, not
 * declaration order, fix the wire layout, so changing or reusing a tag breaks every peer reading
 * the message. Every contract here sets SkipConstructor=true, so deserialized objects get values
 * only from the wire.
 */
namespace MiveDex.UniversalEntityV2.Cpp
{
    using MiveDex.UniversalV2;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using ProtoBuf;

    /// <summary>
    /// Holds a server id, channel key, message id, a policy name and four delay values for opening
    /// and closing bid and ask orders. The delays are plain ints with no range check, so zero or
    /// negative values are stored and sent unchanged. Tags 1 to 8 follow declaration order.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic), Serializable]
    public class PolicyOptionsCx : IPlatformBase
    {
        /// <summary>
        /// [Serializable] formatters see these private fields by name, while protobuf-net reads the
        /// public properties below. Renaming a field therefore changes the first format but leaves
        /// the protobuf output as it is.
        /// </summary>
        private int _mServerId;
        private string _mChannelKey;
        private string _mMessageId;
        private int _mDelayOpenBidPosOdrSecond;
        private int _mDelayOpenAskPosOdrSecond;
        private int _mDelayCloseBidCloseOdrSecond;
        private int _mDelayCloseAskCloseOdrSecond;
        private string _mPolicyOptName;

        /// <summary>
        /// IsRequired=true makes protobuf-net write the value even when it equals the default, so a
        /// ServerId of 0 still goes on the wire instead of being dropped.
        /// </summary>
        [ProtoMember(1, IsRequired=true)]
        public int ServerId
        {
            get
            {
                return this._mServerId;
            }
            set
            {
                this._mServerId = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public string ChannelKey
        {
            get
            {
                return this._mChannelKey;
            }
            set
            {
                this._mChannelKey = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }

        /// <summary>
        /// The four delays take tags 4 to 7 in the order open-bid, open-ask, close-bid, close-ask.
        /// All four are ints, so a peer that mixed up two of these tags would read the wrong delay
        /// without any error.
        /// </summary>
        [ProtoMember(4, IsRequired=true)]
        public int DelayOpenBidPosOdrSecond
        {
            get
            {
                return this._mDelayOpenBidPosOdrSecond;
            }
            set
            {
                this._mDelayOpenBidPosOdrSecond = value;
            }
        }

        [ProtoMember(5, IsRequired=true)]
        public int DelayOpenAskPosOdrSecond
        {
            get
            {
                return this._mDelayOpenAskPosOdrSecond;
            }
            set
            {
                this._mDelayOpenAskPosOdrSecond = value;
            }
        }

        [ProtoMember(6, IsRequired=true)]
        public int DelayCloseBidCloseOdrSecond
        {
            get
            {
                return this._mDelayCloseBidCloseOdrSecond;
            }
            set
            {
                this._mDelayCloseBidCloseOdrSecond = value;
            }
        }

        [ProtoMember(7, IsRequired=true)]
        public int DelayCloseAskCloseOdrSecond
        {
            get
            {
                return this._mDelayCloseAskCloseOdrSecond;
            }
            set
            {
                this._mDelayCloseAskCloseOdrSecond = value;
            }
        }

        /// <summary>
        /// A null name has no value to write. A reader that gets no tag 8 keeps the field unset,
        /// because the constructor is skipped.
        /// </summary>
        [ProtoMember(8, IsRequired=true)]
        public string PolicyOptName
        {
            get
            {
                return this._mPolicyOptName;
            }
            set
            {
                this._mPolicyOptName = value;
            }
        }
    }

    /// <summary>
    /// Describes one position order as plain data: identifiers, trade type and its name, quantity,
    /// prices as ints, money amounts and a create time as longs. Unlike the other classes in this
    /// file it does not implement IPlatformBase, and here it appears only nested in other messages.
    /// Tags run 1 to 20, each used once, but they are assigned out of declaration order. For
    /// example, ContractUnit is declared first yet holds 0x12 (18), and PositionOrderGuid holds 1.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic), Serializable]
    public class PositionOrderCx
    {
        /// <summary>
        /// Field order here has no effect on the protobuf layout. Only the tag on each property
        /// counts, so reordering fields or properties changes nothing on the wire.
        /// </summary>
        private int _mContractUnit;
        private long _mCreateTime;
        private string _mCommodityName;
        private int _mCurrentPrice;
        private int _mDoAction;
        private int _mGoodsId;
        private int _mHoldPositionPrice;
        private long _mOccupiedCapital;
        private long _mOpenCommission;
        private string _mOperatorIp;
        private long _mOvernightInterest;
        private string _mCommodityGuid;
        private string _mPositionOrderGuid;
        private string _mPositionOrderNumStirng;
        private int _mQuantity;
        private int _mStopLossPrice;
        private int _mStopProfitPrice;
        private string _mTypeOfTradeName;
        private int _mTypeOfTrade;
        private string _mUserGuid;

        /// <summary>
        /// 0x12 is simply tag 18. The hexadecimal tags in this class, 0x10 to 0x13, are 16 to 19
        /// and would encode the same if written in decimal.
        /// </summary>
        [ProtoMember(0x12, IsRequired=true)]
        public int ContractUnit
        {
            get
            {
                return this._mContractUnit;
            }
            set
            {
                this._mContractUnit = value;
            }
        }

        /// <summary>
        /// CreateTime is a long with no conversion here. Whatever unit the writer puts in is what
        /// the reader gets back.
        /// </summary>
        [ProtoMember(14, IsRequired=true)]
        public long CreateTime
        {
            get
            {
                return this._mCreateTime;
            }
            set
            {
                this._mCreateTime = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string CommodityName
        {
            get
            {
                return this._mCommodityName;
            }
            set
            {
                this._mCommodityName = value;
            }
        }

        /// <summary>
        /// CurrentPrice, HoldPositionPrice, StopLossPrice and StopProfitPrice are ints, while
        /// OccupiedCapital, OpenCommission and OvernightInterest are longs. This class applies no
        /// scaling to any of them, so both ends must agree on the units themselves.
        /// </summary>
        [ProtoMember(0x13, IsRequired=true)]
        public int CurrentPrice
        {
            get
            {
                return this._mCurrentPrice;
            }
            set
            {
                this._mCurrentPrice = value;
            }
        }

        /// <summary>
        /// DoAction is a bare int at tag 20 with no enum or range check, so any value round-trips
        /// unchanged.
        /// </summary>
        [ProtoMember(20, IsRequired=true)]
        public int DoAction
        {
            get
            {
                return this._mDoAction;
            }
            set
            {
                this._mDoAction = value;
            }
        }

        [ProtoMember(0x11, IsRequired=true)]
        public int GoodsId
        {
            get
            {
                return this._mGoodsId;
            }
            set
            {
                this._mGoodsId = value;
            }
        }

        [ProtoMember(8, IsRequired=true)]
        public int HoldPositionPrice
        {
            get
            {
                return this._mHoldPositionPrice;
            }
            set
            {
                this._mHoldPositionPrice = value;
            }
        }

        [ProtoMember(11, IsRequired=true)]
        public long OccupiedCapital
        {
            get
            {
                return this._mOccupiedCapital;
            }
            set
            {
                this._mOccupiedCapital = value;
            }
        }

        [ProtoMember(9, IsRequired=true)]
        public long OpenCommission
        {
            get
            {
                return this._mOpenCommission;
            }
            set
            {
                this._mOpenCommission = value;
            }
        }

        [ProtoMember(13, IsRequired=true)]
        public string OperatorIp
        {
            get
            {
                return this._mOperatorIp;
            }
            set
            {
                this._mOperatorIp = value;
            }
        }

        [ProtoMember(10, IsRequired=true)]
        public long OvernightInterest
        {
            get
            {
                return this._mOvernightInterest;
            }
            set
            {
                this._mOvernightInterest = value;
            }
        }

        [ProtoMember(4, IsRequired=true)]
        public string CommodityGuid
        {
            get
            {
                return this._mCommodityGuid;
            }
            set
            {
                this._mCommodityGuid = value;
            }
        }

        /// <summary>
        /// PositionOrderGuid at tag 1 and PositionOrderNum at tag 2 are separate strings. Nothing
        /// here keeps them consistent or checks that either is non-null.
        /// </summary>
        [ProtoMember(1, IsRequired=true)]
        public string PositionOrderGuid
        {
            get
            {
                return this._mPositionOrderGuid;
            }
            set
            {
                this._mPositionOrderGuid = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public string PositionOrderNum
        {
            get
            {
                return this._mPositionOrderNumStirng;
            }
            set
            {
                this._mPositionOrderNumStirng = value;
            }
        }

        [ProtoMember(7, IsRequired=true)]
        public int Quantity
        {
            get
            {
                return this._mQuantity;
            }
            set
            {
                this._mQuantity = value;
            }
        }

        /// <summary>
        /// Stop-loss and stop-profit are not checked against CurrentPrice or against each other.
        /// Any pair of ints, zero included, serializes without complaint.
        /// </summary>
        [ProtoMember(15, IsRequired=true)]
        public int StopLossPrice
        {
            get
            {
                return this._mStopLossPrice;
            }
            set
            {
                this._mStopLossPrice = value;
            }
        }

        [ProtoMember(0x10, IsRequired=true)]
        public int StopProfitPrice
        {
            get
            {
                return this._mStopProfitPrice;
            }
            set
            {
                this._mStopProfitPrice = value;
            }
        }

        /// <summary>
        /// TypeOfTradeName (tag 5) and TypeOfTrade (tag 6) are stored independently. Setting one
        /// does not update the other, so a sender must fill both to keep them in step.
        /// </summary>
        [ProtoMember(5, IsRequired=true)]
        public string TypeOfTradeName
        {
            get
            {
                return this._mTypeOfTradeName;
            }
            set
            {
                this._mTypeOfTradeName = value;
            }
        }

        [ProtoMember(6, IsRequired=true)]
        public int TypeOfTrade
        {
            get
            {
                return this._mTypeOfTrade;
            }
            set
            {
                this._mTypeOfTrade = value;
            }
        }

        [ProtoMember(12, IsRequired=true)]
        public string UserGuid
        {
            get
            {
                return this._mUserGuid;
            }
            set
            {
                this._mUserGuid = value;
            }
        }
    }

    /// <summary>
    /// Wraps a list of PositionOrderCx with a server id, channel key, a name and a message id.
    /// MessageId sits at tag 5 here, not tag 3 as in most other contracts in this file, so tags
    /// cannot be copied between classes by position.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic), Serializable]
    public class PositionOrderInfoICollectionCx : IPlatformBase
    {
        private int _mServerId;
        private string _mChannelKey;
        private string _mUnityName;
        private IList<PositionOrderCx> _mPosOdrInfoList;
        private string _mMessageId;

        [ProtoMember(1, IsRequired=true)]
        public int ServerId
        {
            get
            {
                return this._mServerId;
            }
            set
            {
                this._mServerId = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public string ChannelKey
        {
            get
            {
                return this._mChannelKey;
            }
            set
            {
                this._mChannelKey = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string UnityName
        {
            get
            {
                return this._mUnityName;
            }
            set
            {
                this._mUnityName = value;
            }
        }

        /// <summary>
        /// The getter creates and stores an empty List on first read, so it never returns null,
        /// even when the skipped constructor left the field unset. protobuf-net can therefore add
        /// decoded items straight into it. Assigning null is allowed, but the next read replaces it
        /// with a new empty list.
        /// </summary>
        [ProtoMember(4, IsRequired=true)]
        public IList<PositionOrderCx> PosOdrInfoList
        {
            get
            {
                return this._mPosOdrInfoList ?? (this._mPosOdrInfoList = new List<PositionOrderCx>());
            }
            set
            {
                this._mPosOdrInfoList = value;
            }
        }

        [ProtoMember(5, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }
    }

    /// <summary>
    /// Carries the fields of a login request at tags 1 to 8 in declaration order. It does not set
    /// ImplicitFields, which changes nothing today because every public property has an explicit
    /// ProtoMember.
    /// </summary>
    [ProtoContract(SkipConstructor=true), Serializable]
    public class RequestUserLoginInfoCx : IPlatformBase
    {
        private int _mServerId;
        private string _mChannelKey;
        private string _mUserId;
        private string _mUserPwd;
        private string _mClientVersion;
        private string _mClientPcInfo;
        private int _mClientSoftWareType;
        private int _mClientConnectioType;

        [ProtoMember(1, IsRequired=true)]
        public int ServerId
        {
            get
            {
                return this._mServerId;
            }
            set
            {
                this._mServerId = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public string ChannelKey
        {
            get
            {
                return this._mChannelKey;
            }
            set
            {
                this._mChannelKey = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string UserId
        {
            get
            {
                return this._mUserId;
            }
            set
            {
                this._mUserId = value;
            }
        }

        [ProtoMember(4, IsRequired=true)]
        public string UserPwd
        {
            get
            {
                return this._mUserPwd;
            }
            set
            {
                this._mUserPwd = value;
            }
        }

        [ProtoMember(5, IsRequired=true)]
        public string ClientVersion
        {
            get
            {
                return this._mClientVersion;
            }
            set
            {
                this._mClientVersion = value;
            }
        }

        [ProtoMember(6, IsRequired=true)]
        public string ClientPcInfo
        {
            get
            {
                return this._mClientPcInfo;
            }
            set
            {
                this._mClientPcInfo = value;
            }
        }

        /// <summary>
        /// ClientSoftWareType and ClientConnectionType are plain ints with no enum or validation.
        /// Any value the caller sets is sent as is.
        /// </summary>
        [ProtoMember(7, IsRequired=true)]
        public int ClientSoftWareType
        {
            get
            {
                return this._mClientSoftWareType;
            }
            set
            {
                this._mClientSoftWareType = value;
            }
        }

        [ProtoMember(8, IsRequired=true)]
        public int ClientConnectionType
        {
            get
            {
                return this._mClientConnectioType;
            }
            set
            {
                this._mClientConnectioType = value;
            }
        }
    }

    /// <summary>
    /// Result contract holding a status, account info, and lists of close orders and position
    /// orders. UseProtoMembersOnly=true limits protobuf-net to members marked ProtoMember, so a new
    /// public property without a tag stays off the wire.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic, UseProtoMembersOnly=true), Serializable]
    public sealed class SaveCloseOdrResultCx : IMessageNet, IPlatformBase
    {
        private int _mServerId;
        private string _mChannelKey;
        private string _mMessageId;
        private CommonStatusCx _mCommonStatusCxObj;
        private AccountInfoCx _mAccountInfoCxObj;
        private IList<PositionOrderCx> _mPositionOrderCxList;
        private IList<CloseOrderCx> _mCloseOrderCxList;

        [ProtoMember(1, IsRequired=true)]
        public int ServerId
        {
            get
            {
                return this._mServerId;
            }
            set
            {
                this._mServerId = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public string ChannelKey
        {
            get
            {
                return this._mChannelKey;
            }
            set
            {
                this._mChannelKey = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }

        [ProtoMember(4, IsRequired=true)]
        public CommonStatusCx CommonStatusCxObj
        {
            get
            {
                return this._mCommonStatusCxObj;
            }
            set
            {
                this._mCommonStatusCxObj = value;
            }
        }

        [ProtoMember(5, IsRequired=true)]
        public AccountInfoCx AccountInfoCxObj
        {
            get
            {
                return this._mAccountInfoCxObj;
            }
            set
            {
                this._mAccountInfoCxObj = value;
            }
        }

        /// <summary>
        /// The two lists are declared in reverse tag order. PositionOrderCxList is tag 7 and
        /// CloseOrderCxList is tag 6, so close orders come first on the wire. Neither getter
        /// creates a list, so a received message with no items for a list can leave that property
        /// null, and readers must check before iterating.
        /// </summary>
        [ProtoMember(7, IsRequired=true)]
        public IList<PositionOrderCx> PositionOrderCxList
        {
            get
            {
                return this._mPositionOrderCxList;
            }
            set
            {
                this._mPositionOrderCxList = value;
            }
        }

        [ProtoMember(6, IsRequired=true)]
        public IList<CloseOrderCx> CloseOrderCxList
        {
            get
            {
                return this._mCloseOrderCxList;
            }
            set
            {
                this._mCloseOrderCxList = value;
            }
        }
    }

    /// <summary>
    /// Same shape as SavePosOdrResultCx, with a LimitOrderCx in place of a position order, but
    /// every member has IsRequired=false. Default values such as ServerId 0 or a null MessageId are
    /// left off the wire, and the reader ends up with the type's default.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic, UseProtoMembersOnly=true), Serializable]
    public sealed class SaveLimitOdrResultCx : IMessageNet, IPlatformBase
    {
        private int _mServerId;
        private string _mChannelKey;
        private string _mMessageId;
        private CommonStatusCx _mCommonStatusCxObj;
        private AccountInfoCx _mAccountInfoCxObj;
        private LimitOrderCx _mLimitOrderCxObj;

        [ProtoMember(1, IsRequired=false)]
        public int ServerId
        {
            get
            {
                return this._mServerId;
            }
            set
            {
                this._mServerId = value;
            }
        }

        [ProtoMember(2, IsRequired=false)]
        public string ChannelKey
        {
            get
            {
                return this._mChannelKey;
            }
            set
            {
                this._mChannelKey = value;
            }
        }

        [ProtoMember(3, IsRequired=false)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }

        [ProtoMember(4, IsRequired=false)]
        public CommonStatusCx CommonStatusCxObj
        {
            get
            {
                return this._mCommonStatusCxObj;
            }
            set
            {
                this._mCommonStatusCxObj = value;
            }
        }

        [ProtoMember(5, IsRequired=false)]
        public AccountInfoCx AccountInfoCxObj
        {
            get
            {
                return this._mAccountInfoCxObj;
            }
            set
            {
                this._mAccountInfoCxObj = value;
            }
        }

        [ProtoMember(6, IsRequired=false)]
        public LimitOrderCx LimitOrderCxObj
        {
            get
            {
                return this._mLimitOrderCxObj;
            }
            set
            {
                this._mLimitOrderCxObj = value;
            }
        }
    }

    /// <summary>
    /// Mixes requirement flags. Tags 1 to 3 (ServerId, ChannelKey, MessageId) are required, so a
    /// ServerId of 0 is still written. Tags 4 to 6 are optional, so a null status, account or order
    /// object is simply absent and arrives as null.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic, UseProtoMembersOnly=true), Serializable]
    public sealed class SavePosOdrResultCx : IMessageNet, IPlatformBase
    {
        private int _mServerId;
        private string _mChannelKey;
        private string _mMessageId;
        private CommonStatusCx _mCommonStatusCxObj;
        private AccountInfoCx _mAccountInfoCxObj;
        private PositionOrderCx _mPositionOrderCxObj;

        [ProtoMember(1, IsRequired=true)]
        public int ServerId
        {
            get
            {
                return this._mServerId;
            }
            set
            {
                this._mServerId = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public string ChannelKey
        {
            get
            {
                return this._mChannelKey;
            }
            set
            {
                this._mChannelKey = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }

        [ProtoMember(4, IsRequired=false)]
        public CommonStatusCx CommonStatusCxObj
        {
            get
            {
                return this._mCommonStatusCxObj;
            }
            set
            {
                this._mCommonStatusCxObj = value;
            }
        }

        [ProtoMember(5, IsRequired=false)]
        public AccountInfoCx AccountInfoCxObj
        {
            get
            {
                return this._mAccountInfoCxObj;
            }
            set
            {
                this._mAccountInfoCxObj = value;
            }
        }

        [ProtoMember(6, IsRequired=false)]
        public PositionOrderCx PositionOrderCxObj
        {
            get
            {
                return this._mPositionOrderCxObj;
            }
            set
            {
                this._mPositionOrderCxObj = value;
            }
        }
    }

    /// <summary>
    /// Unlike the other IPlatformBase classes in this file, it has no ServerId or ChannelKey. It
    /// carries a platform name, a default GoodsId, a message id and an int PointOfCurrency, all
    /// required, at tags 1 to 4.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic), Serializable]
    public class SystemConfigCx : IPlatformBase
    {
        private string _mPlatformName;
        private int _mDefaultGoodsId;
        private string _mMessageId;
        private int _mPointOfCurrency;

        [ProtoMember(1, IsRequired=true)]
        public string PlatformName
        {
            get
            {
                return this._mPlatformName;
            }
            set
            {
                this._mPlatformName = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public int DefaultGoodsId
        {
            get
            {
                return this._mDefaultGoodsId;
            }
            set
            {
                this._mDefaultGoodsId = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }

        [ProtoMember(4, IsRequired=true)]
        public int PointOfCurrency
        {
            get
            {
                return this._mPointOfCurrency;
            }
            set
            {
                this._mPointOfCurrency = value;
            }
        }
    }

    /// <summary>
    /// Tags do not follow declaration order. UserLastLoginTime is declared last but holds tag 7,
    /// between UserLastLoginIp (6) and Angency (8), and MessageId is 9. Renumbering to match the
    /// declarations would break reading of anything already written with these tags.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic), Serializable]
    public class UserInfoCx : IPlatformBase
    {
        private int _mServerId;
        private string _mChannelKey;
        private string _mUserGuid;
        private string _mUserId;
        private string _mUserName;
        private string _mUserLastLoginIp;
        private string _mAngency;
        private string _mMessageId;
        private long _mUserLastLoginTime;

        [ProtoMember(1, IsRequired=true)]
        public int ServerId
        {
            get
            {
                return this._mServerId;
            }
            set
            {
                this._mServerId = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public string ChannelKey
        {
            get
            {
                return this._mChannelKey;
            }
            set
            {
                this._mChannelKey = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string UserGuid
        {
            get
            {
                return this._mUserGuid;
            }
            set
            {
                this._mUserGuid = value;
            }
        }

        [ProtoMember(4, IsRequired=true)]
        public string UserId
        {
            get
            {
                return this._mUserId;
            }
            set
            {
                this._mUserId = value;
            }
        }

        [ProtoMember(5, IsRequired=true)]
        public string UserName
        {
            get
            {
                return this._mUserName;
            }
            set
            {
                this._mUserName = value;
            }
        }

        [ProtoMember(6, IsRequired=true)]
        public string UserLastLoginIp
        {
            get
            {
                return this._mUserLastLoginIp;
            }
            set
            {
                this._mUserLastLoginIp = value;
            }
        }

        [ProtoMember(8, IsRequired=true)]
        public string Angency
        {
            get
            {
                return this._mAngency;
            }
            set
            {
                this._mAngency = value;
            }
        }

        [ProtoMember(9, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }

        /// <summary>
        /// UserLastLoginTime is a long stored without conversion, so its unit is whatever the
        /// writer used.
        /// </summary>
        [ProtoMember(7, IsRequired=true)]
        public long UserLastLoginTime
        {
            get
            {
                return this._mUserLastLoginTime;
            }
            set
            {
                this._mUserLastLoginTime = value;
            }
        }
    }

    /// <summary>
    /// Bundles a status, account, user, system config, policy options and several collection
    /// wrappers into one message, at tags 1 to 16 in declaration order. It does not set
    /// UseProtoMembersOnly, but every public property carries a ProtoMember, so ImplicitFields adds
    /// no extra members.
    /// </summary>
    [ProtoContract(SkipConstructor=true, ImplicitFields=ImplicitFields.AllPublic), Serializable]
    public class UserLoginDataCx : IMessageNet, IPlatformBase
    {
        private int _mServerId;
        private string _mChannelKey;
        private string _mMessageId;
        private CommonStatusCx _mCommonStatusCxObj;
        private GoodsConfigInfoICollectionCx _mGoodsConfigInfoICollectionCxList;
        private CommodityInfoICollectionCx _mCommodityInfoICollectionCxList;
        private BankListInfoICollectionCx _mBankListInfoICollectionCx;
        private AccountInfoCx _mAccountInfoCx;
        private UserInfoCx _mUserInfoCx;
        private SystemConfigCx _mSystemConfigCx;
        private PolicyOptionsCx _mPolicyOptionsCx;
        private NoticeInfoICollectionCx _mNoticeInfoICollectionCxList;
        private PositionOrderInfoICollectionCx _mPositionOrderInfoICollectionCx;
        private LimitOrderInfoICollectionCx _mLimitOrderInfoICollectionCx;
        private CloseOrderInfoICollectionCx _mCloseOrderInfoICollectionCxObjCx;
        private ImmediatelyPriceICollectionCx _mImmediatelyPriceICollectionCx;

        /// <summary>
        /// Seeds a new status object with StatusCode 0x194 and MessageCategoryType 0, so a message
        /// built with new starts in that state until the caller overwrites it. SkipConstructor=true
        /// stops protobuf-net from running this constructor when reading. A received message's
        /// CommonStatusCxObj therefore comes only from tag 4 and is null if that tag is missing.
        /// </summary>
        public UserLoginDataCx()
        {
            this.CommonStatusCxObj = new CommonStatusCx();
            this.CommonStatusCxObj.StatusCode = 0x194;
            this.CommonStatusCxObj.MessageCategoryType = 0;
        }

        [ProtoMember(1, IsRequired=true)]
        public int ServerId
        {
            get
            {
                return this._mServerId;
            }
            set
            {
                this._mServerId = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public string ChannelKey
        {
            get
            {
                return this._mChannelKey;
            }
            set
            {
                this._mChannelKey = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }

        [ProtoMember(4, IsRequired=true)]
        public CommonStatusCx CommonStatusCxObj
        {
            get
            {
                return this._mCommonStatusCxObj;
            }
            set
            {
                this._mCommonStatusCxObj = value;
            }
        }

        [ProtoMember(5, IsRequired=true)]
        public GoodsConfigInfoICollectionCx GoodsConfigInfoICollectionCxList
        {
            get
            {
                return this._mGoodsConfigInfoICollectionCxList;
            }
            set
            {
                this._mGoodsConfigInfoICollectionCxList = value;
            }
        }

        [ProtoMember(6, IsRequired=true)]
        public CommodityInfoICollectionCx CommodityInfoICollectionCxList
        {
            get
            {
                return this._mCommodityInfoICollectionCxList;
            }
            set
            {
                this._mCommodityInfoICollectionCxList = value;
            }
        }

        [ProtoMember(7, IsRequired=true)]
        public BankListInfoICollectionCx BankListInfoICollectionCxList
        {
            get
            {
                return this._mBankListInfoICollectionCx;
            }
            set
            {
                this._mBankListInfoICollectionCx = value;
            }
        }

        [ProtoMember(8, IsRequired=true)]
        public AccountInfoCx AccountInfoCxObj
        {
            get
            {
                return this._mAccountInfoCx;
            }
            set
            {
                this._mAccountInfoCx = value;
            }
        }

        [ProtoMember(9, IsRequired=true)]
        public UserInfoCx UserInfoCxObj
        {
            get
            {
                return this._mUserInfoCx;
            }
            set
            {
                this._mUserInfoCx = value;
            }
        }

        [ProtoMember(10, IsRequired=true)]
        public SystemConfigCx SystemConfigCxObj
        {
            get
            {
                return this._mSystemConfigCx;
            }
            set
            {
                this._mSystemConfigCx = value;
            }
        }

        [ProtoMember(11, IsRequired=true)]
        public PolicyOptionsCx PolicyOptionsCxObj
        {
            get
            {
                return this._mPolicyOptionsCx;
            }
            set
            {
                this._mPolicyOptionsCx = value;
            }
        }

        [ProtoMember(12, IsRequired=true)]
        public NoticeInfoICollectionCx NoticeInfoICollectionCxList
        {
            get
            {
                return this._mNoticeInfoICollectionCxList;
            }
            set
            {
                this._mNoticeInfoICollectionCxList = value;
            }
        }

        /// <summary>
        /// Position orders arrive here inside PositionOrderInfoICollectionCx. That wrapper's list
        /// getter never returns null, but the wrapper itself can be null if tag 13 was absent.
        /// </summary>
        [ProtoMember(13, IsRequired=true)]
        public PositionOrderInfoICollectionCx PositionOrderInfoICollectionCxList
        {
            get
            {
                return this._mPositionOrderInfoICollectionCx;
            }
            set
            {
                this._mPositionOrderInfoICollectionCx = value;
            }
        }

        [ProtoMember(14, IsRequired=true)]
        public LimitOrderInfoICollectionCx LimitOrderInfoICollectionCxList
        {
            get
            {
                return this._mLimitOrderInfoICollectionCx;
            }
            set
            {
                this._mLimitOrderInfoICollectionCx = value;
            }
        }

        [ProtoMember(15, IsRequired=true)]
        public CloseOrderInfoICollectionCx CloseOrderInfoICollectionCxList
        {
            get
            {
                return this._mCloseOrderInfoICollectionCxObjCx;
            }
            set
            {
                this._mCloseOrderInfoICollectionCxObjCx = value;
            }
        }

        /// <summary>
        /// 0x10 is tag 16, the highest in this class, so a new member needs 17 or above to avoid
        /// clashing with an existing field.
        /// </summary>
        [ProtoMember(0x10, IsRequired=true)]
        public ImmediatelyPriceICollectionCx ImmediatelyPriceICollectionCxList
        {
            get
            {
                return this._mImmediatelyPriceICollectionCx;
            }
            set
            {
                this._mImmediatelyPriceICollectionCx = value;
            }
        }
    }
}
