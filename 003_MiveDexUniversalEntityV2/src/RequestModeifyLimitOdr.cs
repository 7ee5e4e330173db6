/*
 * Carries a request to change a pending order. It identifies the order and user and holds the
 * client address, the new limit price, the current order price, new stop-loss and take-profit
 * levels, and which of them to change, plus an action, time and marker id. It holds no logic:
 * protobuf-net maps the tagged properties, and the constructor's defaults apply only to objects
 * created with new.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Because of SkipConstructor, a deserialized request keeps whatever Action the message carries
    /// rather than Notify. Only the ProtoMember properties go on the wire, because no implicit
    /// fields are enabled.
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    [Serializable()]
    public sealed class RequestModeifyLimitOdr : IIPlatformEntity
    {
        private string _limitOdrGuid;
        /// <summary>
        /// 挂单订单GUID
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string LimitOdrGuid
        {
            get
            {
                return _limitOdrGuid;
            }
            set
            {
                _limitOdrGuid = value;
            }
        }

        private string _clientIp;
        /// <summary>
        /// 客户端地址
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string ClientIp
        {
            get
            {
                return _clientIp;
            }
            set
            {
                _clientIp = value;
            }
        }

        private string _userGuid;
        [ProtoMember(3, IsRequired = true)]
        public string UserGuid
        {
            get
            {
                return _userGuid;
            }
            set
            {
                _userGuid = value;
            }
        }

        private Decimal _modifyLimitPrice;
        /// <summary>
        /// 修改价格
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public decimal ModifyLimitPrice
        {
            get
            {
                return _modifyLimitPrice;
            }
            set
            {
                _modifyLimitPrice = value;
            }
        }


        private DataAction _action;
        /// <summary>
        /// 行为
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public DataAction Action
        {
            get { return _action; }
            set { _action = value; }
        }
        private DateTime _symbolTime;
        /// <summary>
        /// 修改价格状态变化时间
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public DateTime SymbolTime
        {
            get { return _symbolTime; }
            set { _symbolTime = value; }
        }

        private string _symbolMessageId;
        /// <summary>
        /// 标记位
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public string SymbolMessageId
        {
            get { return _symbolMessageId; }
            set { _symbolMessageId = value; }
        }

        private decimal _currentHoldPositionPrice;
        /// <summary>
        /// 下单价格
        /// </summary>
        [ProtoMember(9, IsRequired = true)] 
        public decimal CurrentHoldPositionPrice
        {
            get { return _currentHoldPositionPrice; }
            set { _currentHoldPositionPrice = value; }
        }


        private int _stopLossAndProfitType;//0:止损及止盈都修改 1：只更改止损 2：只更改止盈
        /// <summary>
        /// Selects which of StopLossPrice and StopProfitPrice apply, using the codes in the comment
        /// above. Both prices are still sent whatever the code is.
        /// </summary>
        [ProtoMember(11, IsRequired = true)]public int StopLossAndProfitType { get { return _stopLossAndProfitType; } set { _stopLossAndProfitType = value; } }

        private decimal _stopLossPrice;
        [ProtoMember(12, IsRequired = true)]public decimal StopLossPrice { get { return _stopLossPrice; } set { _stopLossPrice = value; } }

        private decimal _stopProfitPrice;
        [ProtoMember(13, IsRequired = true)]public decimal StopProfitPrice { get { return _stopProfitPrice; } set { _stopProfitPrice = value; } }

        /// <summary>
        /// Sets Action to Notify and both stop prices to 0. Zero is already the decimal default, so
        /// those two lines only make the starting values explicit.
        /// </summary>
        public RequestModeifyLimitOdr() {
            Action = DataAction.Notify;

            StopLossPrice = new Decimal(0);
            StopProfitPrice = new Decimal(0);
        }
    }
}
