/*
 * Holds one pending limit order (price, quantity, frozen capital, owner, product and optional
 * stop-loss and stop-profit levels) as a protobuf-net message with tags 1 to 17;
 * LimitOrderInfoICollectionCx carries these in lists. Every property is a plain get/set with no
 * validation and no derived values, so checks such as stop levels against the limit price are left
 * to whoever fills the object. SkipConstructor means deserialized orders start from null and 0 for
 * anything not in the stream. IsRequired makes protobuf-net write numeric members even when they
 * are 0.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp {
    /// <summary>
    /// 限价订单
    /// </summary>
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic)]
    [Serializable]
    public class LimitOrderCx {
        private string _mLimitOdrGuid;
        private string _mLimitOdrNum;
        /// <summary>
        /// Direction code with no range check; TypeOfTradeName is a separate string and is not
        /// updated when this value changes.
        /// </summary>
        private int _mTypeOfTrade;
        private int _mQuantity;
        /// <summary>
        /// LimitPrice, StopLossPrice and StopProfitPrice are ints in the sender's price unit, and
        /// nothing here checks their order; a limit of 1000 with a stop loss of 1100 and a stop
        /// profit of 900 is stored unchanged.
        /// </summary>
        private int _mLimitPrice;
        /// <summary>
        /// FrozenCapital is a long amount stored as sent, not computed from LimitPrice and
        /// Quantity.
        /// </summary>
        private long _mFrozenCapital;
        private string _mUserGuid;
        private string _mOperatorIp;
        /// <summary>
        /// CreateTime is a long whose epoch and unit come from the sender.
        /// </summary>
        private long _mCreateTime;
        private int _mGoodsId;
        private string _mCommodityGuid;
        private string _mCommodityName;
        /// <summary>
        /// Flag held as an int; its summary lists only 1, and any other value is accepted and sent.
        /// </summary>
        private int _mStopLossAndProfitType;
        private string _mTypeOfTradeName;
        /// <summary>
        /// Stop levels are required members, so a level of 0 is written and reads back as 0; the
        /// class itself cannot tell an unset level from a real 0.
        /// </summary>
        private int _mStopLossPrice;
        private int _mStopProfitPrice;
        /// <summary>
        /// Command code held as an int with no range check; this class defines no values for it.
        /// </summary>
        private int _mDoAction;

        /// <summary>
        /// 限价单Guid
        /// </summary>
        [ProtoMember(1,IsRequired = true)]
        public string LimitOdrGuid{
            // protobuf-net serializes through these accessors, so logic added to a getter or
            // setter runs on every write and read of the message.
            get { return this._mLimitOdrGuid; }
            set { this._mLimitOdrGuid = value; }
        }
        /// <summary>
        /// 限价单单号
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string LimitOdrNum{
            get { return this._mLimitOdrNum; }
            set { this._mLimitOdrNum = value; }
        }
        /// <summary>
        /// 买卖方向
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int TypeOfTrade{
            get { return this._mTypeOfTrade; }
            set { _mTypeOfTrade = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int Quantity{
            get { return this._mQuantity; }
            set { _mQuantity = value; }
        }
        /// <summary>
        /// 限价
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int LimitPrice{
            get { return this._mLimitPrice; }
            set { _mLimitPrice = value; }
        }
        /// <summary>
        /// 冻结资金
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public long FrozenCapital{
            get { return this._mFrozenCapital; }
            set { this._mFrozenCapital = value; }
        }
        /// <summary>
        /// 用户Guid
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public string UserGuid{
            get { return this._mUserGuid; }
            set { this._mUserGuid = value; }
        }
        /// <summary>
        /// 操作者IP
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public string OperatorIp{
            get { return this._mOperatorIp;}
            set { this._mOperatorIp = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public long CreateTime{
            get { return this._mCreateTime; }
            set { this._mCreateTime = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public int GoodsId {
            get { return this._mGoodsId; }
            set { this._mGoodsId = value; }
        }
        /// <summary>
        /// 商品Guid
        /// </summary>
        [ProtoMember(11, IsRequired = true)]
        public string CommodityGuid{
            get { return this._mCommodityGuid; }
            set { this._mCommodityGuid = value; }
        }
        /// <summary>
        /// 商品名
        /// </summary>
        [ProtoMember(12, IsRequired = true)]
        public string CommodityName{
            get { return this._mCommodityName; }
            set { this._mCommodityName = value; }
        }
        /// <summary>
        /// 是否有无同时设置止盈止损
        /// 1 是
        /// </summary>
        [ProtoMember(13, IsRequired = true)]
        public int StopLossAndProfitType {
            get { return this._mStopLossAndProfitType; }
            set { this._mStopLossAndProfitType = value; }
        }
        /// <summary>
        /// 买卖方向名称字段
        /// </summary>
        [ProtoMember(14, IsRequired = true)]
        public string TypeOfTradeName{
            get { return this._mTypeOfTradeName; }
            set { this._mTypeOfTradeName = value; }
        }

        /// <summary>
        /// 止损点位
        /// </summary>
        [ProtoMember(15, IsRequired = true)]
        public int StopLossPrice{
            get { return this._mStopLossPrice; }
            set { this._mStopLossPrice = value; }
        }
        /// <summary>
        /// 止盈点位
        /// </summary>
        [ProtoMember(16, IsRequired = true)]
        public int StopProfitPrice{
            get { return this._mStopProfitPrice; }
            set { this._mStopProfitPrice = value; }
        }

        /// <summary>
        /// 操作指定指令
        /// </summary>
        [ProtoMember(17, IsRequired = true)]
        public int DoAction{
            get { return this._mDoAction; }
            set { this._mDoAction = value; }
        }
    }
}
