/*
 * Holds one limit order's data (commodity, user, trade type, quantity, limit, stop-loss and
 * stop-profit prices, validity, identifiers and operator address) as a plain settable object that
 * protobuf-net can serialize under fixed tags 1 to 15, and that also carries the Serializable
 * attribute. Each property only reads and writes its own backing field, so the class checks no
 * ranges and no relation between the prices.
 */
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Every member is marked IsRequired, so protobuf-net writes each one even when it holds its
    /// default, such as a zero price, and a reader sees that value rather than an absent field.
    /// </summary>
    [ProtoContract, System.Serializable]
    public class NetLimitOrder : IPlatformBase
    {
        /// <summary>
        /// Sets the hold-position price to zero. Every other field keeps its type default until it
        /// is assigned, so the string fields start as null.
        /// </summary>
        public NetLimitOrder()
        {
            LoHoldPositionPrice = 0;
        }

        private string _loCommodityGuid;

        /// <summary>
        /// Tag numbers form the wire contract. Changing or reusing one would make orders that were
        /// already serialized decode into the wrong property, so any new member needs a tag above
        /// 15.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string LoCommodityGuid
        {
            get { return _loCommodityGuid; }
            set { _loCommodityGuid = value; }
        }

        /// <summary>
        /// The trade type is stored as a raw int, and the setter accepts any value.
        /// </summary>
        private int _loTypeOfTrade;

        [ProtoMember(2, IsRequired = true)]
        public int LoTypeOfTrade
        {
            get { return _loTypeOfTrade; }
            set { _loTypeOfTrade = value; }
        }

        private decimal _loQuantity;

        [ProtoMember(3, IsRequired = true)]
        public decimal LoQuantity
        {
            get { return _loQuantity; }
            set { _loQuantity = value; }
        }

        private decimal _loHoldPositionPrice;

        [ProtoMember(4, IsRequired = true)]
        public decimal LoHoldPositionPrice
        {
            get { return _loHoldPositionPrice; }
            set { _loHoldPositionPrice = value; }
        }

        private decimal _loLimitPrice;

        [ProtoMember(5, IsRequired = true)]
        public decimal LoLimitPrice
        {
            get { return _loLimitPrice; }
            set { _loLimitPrice = value; }
        }

        private string _loUserGuid;

        [ProtoMember(6, IsRequired = true)]
        public string LoUserGuid
        {
            get { return _loUserGuid; }
            set { _loUserGuid = value; }
        }

        private decimal _loStopLossPrice;

        [ProtoMember(7, IsRequired = true)] 
        public decimal LoStopLossPrice
        {
            get { return _loStopLossPrice; }
            set { _loStopLossPrice = value; }
        }

        private decimal _loStopProfitPrice;

        [ProtoMember(8, IsRequired = true)]
        public decimal LoStopProfitPrice
        {
            get { return _loStopProfitPrice; }
            set { _loStopProfitPrice = value; }
        }

        private System.DateTime _loValidity;

        [ProtoMember(9, IsRequired = true)]
        public System.DateTime LoValidity
        {
            get { return _loValidity; }
            set { _loValidity = value; }
        }

        private string _loOperatorIp;

        [ProtoMember(10, IsRequired = true)]
        public string LoOperatorIp
        {
            get { return _loOperatorIp; }
            set { _loOperatorIp = value; }
        }

        private string _loLimitOrderNum;

        [ProtoMember(11, IsRequired = true)]
        public string LoLimitOrderNum
        {
            get { return _loLimitOrderNum; }
            set { _loLimitOrderNum = value; }
        }

        private string _loLimitOrderGuid;

        [ProtoMember(12, IsRequired = true)]
        public string LoLimitOrderGuid
        {
            get { return _loLimitOrderGuid; }
            set { _loLimitOrderGuid = value; }
        }

        private System.DateTime _loCreateTime;

        [ProtoMember(13, IsRequired = true)]
        public System.DateTime LoCreateTime
        {
            get { return _loCreateTime; }
            set { _loCreateTime = value; }
        }

        private string _symbolMessageId;

        [ProtoMember(14, IsRequired = true)]
        public string SymbolMessageId
        {
            get { return _symbolMessageId; }
            set { _symbolMessageId = value; }
        }

        /// <summary>
        /// This is a raw int like the trade type, and the setter accepts any value.
        /// </summary>
        private int _stopLossAndProfitType;

        [ProtoMember(15, IsRequired = true)]
        public int StopLossAndProfitType 
        {
            get { return _stopLossAndProfitType; }
            set { _stopLossAndProfitType = value; }
        }
    }
}
