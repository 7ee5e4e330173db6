/*
 * Holds one closed-position record as a plain protobuf-net message with tags 1 to 21;
 * CloseOrderInfoICollectionCx carries these records in its list. Every property is a bare get/set
 * over a private field, with no checks and no derived values, so any link between fields (such as
 * profit against the two prices) is up to the sender. SkipConstructor means deserialization
 * creates the object without running a constructor, so members missing from the stream stay null
 * or 0. IsRequired on every member makes protobuf-net write numeric fields even when they are 0.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp{
    /// <summary>
    /// 平仓单
    /// </summary>
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic)]
    [Serializable]
    public class CloseOrderCx {
        /// <summary>
        /// The ProtoMember numbers, not the order of fields or properties, set the wire layout, so
        /// changing a number breaks reading by any peer that still uses the old one.
        /// </summary>
        private string _mCloseOrderGuid;
        private string _mCloseOrderNum;
        private string _mCommodityGuid;
        /// <summary>
        /// CommodityName travels with CommodityGuid and GoodsId, and nothing in this class keeps
        /// the three consistent with each other.
        /// </summary>
        private string _mCommodityName;
        /// <summary>
        /// Direction code with no range check; TypeOfTradeName is a separate string and is not
        /// updated when this value changes.
        /// </summary>
        private int _mTypeOfTrade;
        private int _mQuantity;
        /// <summary>
        /// Both prices are ints in whatever unit the sender uses, stored without scaling; for a
        /// close at 1050 against a hold price of 1000, the difference of 50 is in that same unit.
        /// </summary>
        private int _mClosePrice;
        private int _mHoldPositionPrice;
        /// <summary>
        /// Timestamps are longs stored as given; their epoch and unit come from the writing side.
        /// </summary>
        private long _mPositionOrderCreateTime;
        private long _mOpenCommission;
        /// <summary>
        /// OpenCommission, CloseCommission and OvernightInterest are kept separately, and this
        /// class never adds them into ProfitAndLoss.
        /// </summary>
        private long _mCloseCommission;
        private long _mOvernightInterest;
        /// <summary>
        /// ProfitAndLoss is stored as sent, not computed from the prices, Quantity or fees, so a
        /// later change to those fields leaves it unchanged.
        /// </summary>
        private long _mProfitAndLoss;
        private string _mUserGuid;
        private string _mOperatorIp;
        private long _mCreateTime;
        /// <summary>
        /// Stage code kept as a plain int rather than an enum, so the compiler cannot catch a wrong
        /// number.
        /// </summary>
        private int _mOrderSaveType;
        /// <summary>
        /// GoodsId is a numeric product key held beside the string CommodityGuid; the caller must
        /// set both to match.
        /// </summary>
        private int _mGoodsId;
        /// <summary>
        /// Flag documented as 1 or 0, but stored as an int, so other values are accepted and sent.
        /// </summary>
        private int _mStopLossAndProfitType;
        /// <summary>
        /// Reason code for entering the closed table; any int is accepted.
        /// </summary>
        private int _mDoAction;
        private string _mTypeOfTradeName;

        /// <summary>
        /// 平仓单ID
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string CloseOrderGuid{
            // protobuf-net reads and writes through these property accessors, so any logic added
            // to a getter or setter runs on every serialization and deserialization.
            get { return this._mCloseOrderGuid; }
            set { this._mCloseOrderGuid = value; }
        }
        /// <summary>
        /// 平仓单单号
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string CloseOrderNum{
            get { return this._mCloseOrderNum; }
            set { this._mCloseOrderNum = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string CommodityGuid{
            get { return this._mCommodityGuid; }
            set { this._mCommodityGuid = value; }
        }
        /// <summary>
        /// 商品名
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public string CommodityName{
            get { return this._mCommodityName; }
            set { this._mCommodityName = value; }
        }

        /// <summary>
        /// 买卖方向
        /// 1 买涨
        /// 2 买跌
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int TypeOfTrade{
            get { return this._mTypeOfTrade; }
            set { this._mTypeOfTrade = value; }
        }
        /// <summary>
        /// 委托数量
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public int Quantity{
            get { return this._mQuantity; }
            set { this._mQuantity = value; }
        }
        /// <summary>
        /// 平仓价格
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public int ClosePrice{
            get { return this._mClosePrice; }
            set { this._mClosePrice = value; }
        }
        /// <summary>
        /// 建仓价格
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public int HoldPositionPrice{
            get { return this._mHoldPositionPrice; }
            set { this._mHoldPositionPrice = value; }
        }
        /// <summary>
        /// 持仓时间
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public long PositionOrderCreateTime {
            get { return this._mPositionOrderCreateTime; }
            set { this._mPositionOrderCreateTime = value; }
        }
        /// <summary>
        /// 开仓手续费
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public long OpenCommission{
            get { return this._mOpenCommission; }
            set { this._mOpenCommission = value; }
        }
        /// <summary>
        /// 平仓手续费
        /// </summary>
        [ProtoMember(11, IsRequired = true)]
        public long CloseCommission{
            get { return this._mCloseCommission; }
            set { this._mCloseCommission = value; }
        }
        /// <summary>
        /// 过夜利息
        /// </summary>
        [ProtoMember(12, IsRequired = true)]
        public long OvernightInterest{
            get { return this._mOvernightInterest; }
            set { this._mOvernightInterest = value; }
        }
        /// <summary>
        /// 盈亏
        /// </summary>
        [ProtoMember(13, IsRequired = true)]
        public long ProfitAndLoss{
            get { return this._mProfitAndLoss; }
            set { this._mProfitAndLoss = value; }
        }
        /// <summary>
        /// 用户标识
        /// </summary>
        [ProtoMember(14, IsRequired = true)]
        public string UserGuid{
            get { return this._mUserGuid; }
            set { this._mUserGuid = value; }
        }
        /// <summary>
        /// 操作者IP
        /// </summary>
        [ProtoMember(15, IsRequired = true)]
        public string OperatorIp{
            get { return this._mOperatorIp; }
            set { this._mOperatorIp = value; }
        }
        /// <summary>
        /// 订单创建时间
        /// </summary>
        [ProtoMember(16, IsRequired = true)]
        public long CreateTime{
            get { return this._mCreateTime; }
            set { this._mCreateTime = value; }
        }
        /// <summary>
        /// 订单的保存类型
        /// 0 未开仓
        /// 1 已开仓
        /// 2 已平仓
        /// </summary>
        [ProtoMember(17, IsRequired = true)]
        public int OrderSaveType{
            get { return this._mOrderSaveType; }
            set { this._mOrderSaveType = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        [ProtoMember(18, IsRequired = true)]
        public int GoodsId{
            get { return this._mGoodsId; }
            set { this._mGoodsId = value; }
        }
        /// <summary>
        /// 是否有无同时设置止盈止损
        /// 1 是
        /// 0 否
        /// </summary>
        [ProtoMember(19, IsRequired = true)]
        public int StopLossAndProfitType{
            get { return this._mStopLossAndProfitType; }
            set { this._mStopLossAndProfitType = value; }
        }

        /// <summary>
        /// 是主动平仓
        /// 进入平仓表的原因
        /// 3 主动平仓
        /// 4 过夜平仓
        /// </summary>
        [ProtoMember(20, IsRequired =true)]
        public int DoAction{
            get { return this._mDoAction; }
            set { this._mDoAction = value; }
        }

        /// <summary>
        /// 买卖方向名称字段
        /// </summary>
        [ProtoMember(21, IsRequired = true)]
        public string TypeOfTradeName{
            get { return this._mTypeOfTradeName; }
            set { this._mTypeOfTradeName = value; }
        }
    }
}
