/*
 * Holds one stop-loss and stop-profit history entry for a position order: the order and commodity,
 * direction and quantity, fees, interest and margin, the stop prices, who created the entry and
 * who last changed it, and a hash with its salt. Each property passes straight through to its
 * backing field. With no ProtoMember attributes, protobuf-net numbers the public properties by
 * sorted name, so the four Col_Dat_ properties take tags 1 to 4 and the four Col_Dec_ ones take
 * tags 5 to 8. Any rename, insertion or removal moves the tags that come after it.
 */
using System;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// Because the constructor is skipped on deserialization, nullable fields missing from the
    /// stream stay null, while the others stay at 0, null or DateTime.MinValue.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true, ImplicitFields = global::ProtoBuf.ImplicitFields.AllPublic)]
    public class Odr_StopProfitAndLossHistory : global::MiveDex.UniversalEntityV2.IIPlatformEntity, global::MiveDex.UniversalV2.IPlatformBase
    {
        /// <summary>
        /// This class does not generate the row GUID, so a new instance holds null here until a
        /// caller assigns it.
        /// </summary>
        private global::System.String _col_Nva_StopProfitAndLossHistoryGUID;
        /// <summary>
        /// Both the order GUID and the order number are kept, and nothing here checks that they
        /// refer to the same order.
        /// </summary>
        private global::System.String _col_Nva_PositionOrderGUID;
        private global::System.String _col_Nva_PositionOrderNum;
        private global::System.String _col_Nva_CommInfo_CommodityName;
        private global::System.String _col_Nva_CommInfo_CommodityGUID;
        private global::System.String _col_Nva_TypeOFTradeName;
        /// <summary>
        /// The numeric direction and the trade-type name above are separate values that this class
        /// does not keep in step.
        /// </summary>
        private global::System.Int32 _col_Int_TypeOFTrade;
        /// <summary>
        /// This is stored as a Single, so a fractional quantity such as 0.5 fits.
        /// </summary>
        private global::System.Single _col_Int_Quantity;
        private global::System.Single _col_Flo_HoldPositionPrice;
        /// <summary>
        /// The money amounts are decimal, so base-10 values like 0.1 + 0.2 add to exactly 0.3.
        /// Mixing them with the Single prices needs an explicit cast in either direction.
        /// </summary>
        private global::System.Decimal _col_Dec_OpenCommission;
        private global::System.Decimal _col_Dec_CloseCommission;
        private global::System.Decimal _col_Dec_OvernightInterest;
        private global::System.Decimal _col_Dec_OccupiedCapital;
        /// <summary>
        /// The member the order belongs to and the operator who acted are separate fields and may
        /// hold different GUIDs.
        /// </summary>
        private global::System.String _col_Nva_UserInfo_UserGUID;
        private global::System.String _col_Nva_OperatorGUID;
        /// <summary>
        /// The IP is kept as text, with no format checked.
        /// </summary>
        private global::System.String _col_Nva_OperatorIP;
        /// <summary>
        /// This time is non-nullable, so a record that never had it set reads DateTime.MinValue.
        /// </summary>
        private global::System.DateTime _col_Dat_CreateTime;
        /// <summary>
        /// Because 0 is also the float default, a record built without setting these prices reads
        /// as not set with no extra step.
        /// </summary>
        private global::System.Single _col_Flo_StopLossPrice;
        private global::System.Single _col_Flo_StopProfitPrice;
        /// <summary>
        /// Only 1 and -1 are described, but an int defaults to 0, so a record whose value was never
        /// set holds 0, which is neither.
        /// </summary>
        private global::System.Int32 _col_Int_TrailingStop;
        /// <summary>
        /// The same holds here: only 1 and 2 are described, and an unset record holds 0.
        /// </summary>
        private global::System.Int32 _col_Int_OrderSaveType;
        /// <summary>
        /// The contract unit and spread are copied in as integers, and this class does not apply
        /// them to any price.
        /// </summary>
        private global::System.Int32 _col_Int_PosOdr_ContractUnit;
        private global::System.Int32 _col_Int_PosOdr_Spread;
        /// <summary>
        /// This class defines no values for this int, so its meaning rests with the code that
        /// writes and reads it.
        /// </summary>
        private global::System.Int32 _col_Int_IsProfitOrLossRecordType;
        /// <summary>
        /// The hash and salt are only stored: nothing here computes or checks them, so editing
        /// another field leaves them unchanged.
        /// </summary>
        private global::System.String _col_Nva_HashValue;
        private global::System.String _col_Nva_Salt;
        /// <summary>
        /// Null means no changed value is recorded. Protobuf-net writes nothing for null, and with
        /// the constructor skipped the field arrives as null again.
        /// </summary>
        private global::System.Nullable<global::System.Single> _col_Flo_UpdateProfitPrice;
        private global::System.Nullable<global::System.Single> _col_Flo_UpdateLossPrice;
        private global::System.String _col_Nva_UpdateUserGUID;
        private global::System.String _col_Nva_UpdateUserIP;
        /// <summary>
        /// Unlike Col_Dat_UpdateCreateTime this is not nullable, so a row that was never changed
        /// carries DateTime.MinValue here while the other field reads null.
        /// </summary>
        private global::System.DateTime _col_Dat_UpdateSymbolTime;
        /// <summary>
        /// The price and the time are both nullable, and null means no value was recorded.
        /// </summary>
        private global::System.Nullable<global::System.Single> _col_Flo_FirstHoldPosPrice;
        private global::System.Nullable<global:: System.DateTime> _col_Dat_FirstHoldPosTime;
        private global::System.Nullable<global:: System.DateTime> _col_Dat_UpdateCreateTime;

        /// <summary>
        /// 订单停损停盈GUID
        /// </summary>
        public global::System.String Col_Nva_StopProfitAndLossHistoryGUID
        {
            get { return this._col_Nva_StopProfitAndLossHistoryGUID; }
            set { this._col_Nva_StopProfitAndLossHistoryGUID = value; }
        }

        /// <summary>
        /// 原持仓单GUID
        /// </summary>
        public global::System.String Col_Nva_PositionOrderGUID
        {
            get { return this._col_Nva_PositionOrderGUID; }
            set { this._col_Nva_PositionOrderGUID = value; }
        }

        /// <summary>
        /// 订单编号
        /// </summary>
        public global::System.String Col_Nva_PositionOrderNum
        {
            get { return this._col_Nva_PositionOrderNum; }
            set { this._col_Nva_PositionOrderNum = value; }
        }

        /// <summary>
        /// 品种名称
        /// </summary>
        public global::System.String Col_Nva_CommInfo_CommodityName
        {
            get { return this._col_Nva_CommInfo_CommodityName; }
            set { this._col_Nva_CommInfo_CommodityName = value; }
        }

        /// <summary>
        /// 品种GUID
        /// </summary>
        public global::System.String Col_Nva_CommInfo_CommodityGUID
        {
            get { return this._col_Nva_CommInfo_CommodityGUID; }
            set { this._col_Nva_CommInfo_CommodityGUID = value; }
        }

        /// <summary>
        /// 交易类型名称
        /// </summary>
        public global::System.String Col_Nva_TypeOFTradeName
        {
            get { return this._col_Nva_TypeOFTradeName; }
            set { this._col_Nva_TypeOFTradeName = value; }
        }

        /// <summary>
        /// 交易方向
        /// </summary>
        public global::System.Int32 Col_Int_TypeOFTrade
        {
            get { return this._col_Int_TypeOFTrade; }
            set { this._col_Int_TypeOFTrade = value; }
        }

        /// <summary>
        /// 实际合约张数
        /// </summary>
        public global::System.Single Col_Int_Quantity
        {
            get { return this._col_Int_Quantity; }
            set { this._col_Int_Quantity = value; }
        }

        /// <summary>
        /// 建仓价
        /// </summary>
        public global::System.Single Col_Flo_HoldPositionPrice
        {
            get { return this._col_Flo_HoldPositionPrice; }
            set { this._col_Flo_HoldPositionPrice = value; }
        }

        /// <summary>
        /// 开仓手续费
        /// </summary>
        public global::System.Decimal Col_Dec_OpenCommission
        {
            get { return this._col_Dec_OpenCommission; }
            set { this._col_Dec_OpenCommission = value; }
        }

        /// <summary>
        /// 平仓手续费
        /// </summary>
        public global::System.Decimal Col_Dec_CloseCommission
        {
            get { return this._col_Dec_CloseCommission; }
            set { this._col_Dec_CloseCommission = value; }
        }

        /// <summary>
        /// 隔夜利息
        /// </summary>
        public global::System.Decimal Col_Dec_OvernightInterest
        {
            get { return this._col_Dec_OvernightInterest; }
            set { this._col_Dec_OvernightInterest = value; }
        }

        /// <summary>
        /// 占用保证金
        /// </summary>
        public global::System.Decimal Col_Dec_OccupiedCapital
        {
            get { return this._col_Dec_OccupiedCapital; }
            set { this._col_Dec_OccupiedCapital = value; }
        }

        /// <summary>
        /// 会员GUID
        /// </summary>
        public global::System.String Col_Nva_UserInfo_UserGUID
        {
            get { return this._col_Nva_UserInfo_UserGUID; }
            set { this._col_Nva_UserInfo_UserGUID = value; }
        }

        /// <summary>
        /// 操作人GUID
        /// </summary>
        public global::System.String Col_Nva_OperatorGUID
        {
            get { return this._col_Nva_OperatorGUID; }
            set { this._col_Nva_OperatorGUID = value; }
        }

        /// <summary>
        /// 操作者IP
        /// </summary>
        public global::System.String Col_Nva_OperatorIP
        {
            get { return this._col_Nva_OperatorIP; }
            set { this._col_Nva_OperatorIP = value; }
        }

        /// <summary>
        /// 订单创建时间
        /// </summary>
        public global::System.DateTime Col_Dat_CreateTime
        {
            get { return this._col_Dat_CreateTime; }
            set { this._col_Dat_CreateTime = value; }
        }

        /// <summary>
        /// 设置停损价格 =0:表示没设置
        /// </summary>
        public global::System.Single Col_Flo_StopLossPrice
        {
            get { return this._col_Flo_StopLossPrice; }
            set { this._col_Flo_StopLossPrice = value; }
        }

        /// <summary>
        /// 设置停盈价格 =0:表示没设置
        /// </summary>
        public global::System.Single Col_Flo_StopProfitPrice
        {
            get { return this._col_Flo_StopProfitPrice; }
            set { this._col_Flo_StopProfitPrice = value; }
        }

        /// <summary>
        /// 是否有移动止损 =1:有效 =-1:无效
        /// </summary>
        public global::System.Int32 Col_Int_TrailingStop
        {
            get { return this._col_Int_TrailingStop; }
            set { this._col_Int_TrailingStop = value; }
        }

        /// <summary>
        /// 订单保存类型：`1：行情成交 `2：持仓单
        /// </summary>
        public global::System.Int32 Col_Int_OrderSaveType
        {
            get { return this._col_Int_OrderSaveType; }
            set { this._col_Int_OrderSaveType = value; }
        }

        /// <summary>
        /// 交易单位
        /// </summary>
        public global::System.Int32 Col_Int_PosOdr_ContractUnit
        {
            get { return this._col_Int_PosOdr_ContractUnit; }
            set { this._col_Int_PosOdr_ContractUnit = value; }
        }

        /// <summary>
        /// 点差
        /// </summary>
        public global::System.Int32 Col_Int_PosOdr_Spread
        {
            get { return this._col_Int_PosOdr_Spread; }
            set { this._col_Int_PosOdr_Spread = value; }
        }

        /// <summary>
        /// 修改盈亏类型(允许盈利还是允许亏损)
        /// </summary>
        public global::System.Int32 Col_Int_IsProfitOrLossRecordType
        {
            get { return this._col_Int_IsProfitOrLossRecordType; }
            set { this._col_Int_IsProfitOrLossRecordType = value; }
        }

        /// <summary>
        /// Hash校验值
        /// </summary>
        public global::System.String Col_Nva_HashValue
        {
            get { return this._col_Nva_HashValue; }
            set { this._col_Nva_HashValue = value; }
        }

        /// <summary>
        /// 随机值
        /// </summary>
        public global::System.String Col_Nva_Salt
        {
            get { return this._col_Nva_Salt; }
            set { this._col_Nva_Salt = value; }
        }

        /// <summary>
        /// 更改为盈利的值
        /// </summary>
        public global::System.Nullable<global::System.Single> Col_Flo_UpdateProfitPrice
        {
            get { return this._col_Flo_UpdateProfitPrice; }
            set { this._col_Flo_UpdateProfitPrice = value; }
        }

        /// <summary>
        /// 更改为亏损的值
        /// </summary>
        public global::System.Nullable<global::System.Single> Col_Flo_UpdateLossPrice
        {
            get { return this._col_Flo_UpdateLossPrice; }
            set { this._col_Flo_UpdateLossPrice = value; }
        }

        /// <summary>
        /// 修改人GUID
        /// </summary>
        public global::System.String Col_Nva_UpdateUserGUID
        {
            get { return this._col_Nva_UpdateUserGUID; }
            set { this._col_Nva_UpdateUserGUID = value; }
        }

        /// <summary>
        /// 修改人IP
        /// </summary>
        public global::System.String Col_Nva_UpdateUserIP
        {
            get { return this._col_Nva_UpdateUserIP; }
            set { this._col_Nva_UpdateUserIP = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public global::System.DateTime Col_Dat_UpdateSymbolTime
        {
            get { return this._col_Dat_UpdateSymbolTime; }
            set { this._col_Dat_UpdateSymbolTime = value; }
        }

        /// <summary>
        /// 最近一次建仓价格
        /// </summary>
        public global::System.Nullable<global::System.Single> Col_Flo_FirstHoldPosPrice
        {
            get { return this._col_Flo_FirstHoldPosPrice; }
            set { this._col_Flo_FirstHoldPosPrice = value; }
        }

        /// <summary>
        /// 最近一次建仓时间
        /// </summary>
        public global::System.Nullable<global:: System.DateTime> Col_Dat_FirstHoldPosTime
        {
            get { return this._col_Dat_FirstHoldPosTime; }
            set { this._col_Dat_FirstHoldPosTime = value; }
        }

        /// <summary>
        /// 修改订单的最后操作时间
        /// </summary>
        public global::System.Nullable<global:: System.DateTime> Col_Dat_UpdateCreateTime
        {
            get { return this._col_Dat_UpdateCreateTime; }
            set { this._col_Dat_UpdateCreateTime = value; }
        }
    }
}
