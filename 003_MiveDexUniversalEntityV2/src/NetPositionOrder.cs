/*
 * Carries one position order as plain data. It holds ids for the message, user and commodity, a
 * price, time and quantity, the trade type, stop levels and the sender's IP. It has no logic; only
 * the ProtoMember properties are serialized, under tags 1 and 3 to 11.
 */
using ProtoBuf;
using MiveDex.UniversalV2;
using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// UseProtoMembersOnly keeps members without ProtoMember off the wire. Every tagged property is
    /// IsRequired, so value types are written even at zero.
    /// </summary>
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    [Serializable()]
    public class NetPositionOrder: IPlatformBase
    {

		private string _symbolMessageId;
		private string _userGuid;
		private string _commodityGuid;
		private Decimal _mHoldPositionPrice;
		private DateTime _mQuoteTime;
		private Decimal _mQuantity;
		private int _mTypeOfTrade;//0:自主交易  1：跟随交易
		private Decimal _mStopLossPrice;//止损
		private Decimal _mStopProfitPrice;//止盈
        
        /// <summary>
        /// 标记位
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string SymbolMessageId
        {
            get { return _symbolMessageId; }
            set { _symbolMessageId = value; }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        /// <summary>
        /// 产品GUID
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public string CommodityGuid
        {
            get { return _commodityGuid; }
            set { _commodityGuid = value; }
        }

        /// <summary>
        /// 持仓价格
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public Decimal HoldPositionPrice
        {
            get { return _mHoldPositionPrice; }
            set { _mHoldPositionPrice = value; }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public DateTime QuoteTime
        {
            get { return _mQuoteTime; }
            set { _mQuoteTime = value; }
        }

        /// <summary>
        /// 持仓数量 
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public Decimal HoldQuantity
        {
            get { return _mQuantity; }
            set { _mQuantity = value; }
        }

        /// <summary>
        /// 下单类型  0:自主交易  1：跟随交易
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public int TypeOfTrade
        {
            get { return _mTypeOfTrade; }
            set { _mTypeOfTrade = value; }
        }

        /// <summary>
        /// 止损价格
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public Decimal StopLossPrice
        {
            get { return _mStopLossPrice; }
            set { _mStopLossPrice = value; }
        }

        /// <summary>
        /// 止盈价格
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public Decimal StopProfitPrice
        {
            get { return _mStopProfitPrice; }
            set { _mStopProfitPrice = value; }
        }

        /// <summary>
        /// The empty-string initializer applies only to objects created with new. Field
        /// initializers run inside the constructor, which deserialization skips here.
        /// </summary>
        private string _mIpAddress = string.Empty;
        [ProtoMember(11, IsRequired = true)]
        public string UserIpAddress
        {
            get { return _mIpAddress; }
            set { _mIpAddress = value; }
        }
    }
}
