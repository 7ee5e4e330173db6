/*
 * Holds a settled position order: commodity, order identifiers, opening and closing prices and
 * times, profit and loss, a hash value with its salt, and the operator. It has no logic, and each
 * property reads and writes its own backing field. No member has a ProtoMember attribute, so
 * ImplicitFields.AllPublic has protobuf-net number the public properties by sorted name. The two
 * CommInfo properties take tags 1 and 2, and Col_Settlement_Guid takes tag 3. Adding, removing or
 * renaming a property shifts the tags of every property that sorts after it, and data written with
 * the old numbering no longer lines up.
 */
using System;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// SkipConstructor makes protobuf-net create instances without running a constructor, so each
    /// field starts at its type default and keeps it unless the stream carries a value.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true, ImplicitFields = global::ProtoBuf.ImplicitFields.AllPublic)]
    public class Odr_PositionOrderSettlementHistory : global::MiveDex.UniversalEntityV2.IIPlatformEntity, global::MiveDex.UniversalV2.IPlatformBase
    {
        private global::System.String _col_Settlement_Guid;
        private global::System.String _col_Settlement_CommInfo_CommodityName;
        private global::System.String _col_Settlement_CommInfo_CommodityGUID;
        private global::System.String _col_Settlement_PosOdrGuid;
        private global::System.String _col_Settlement_PosOdrNumber;
        /// <summary>
        /// Prices are Single, which holds about seven significant digits, so a value like 1234.5678
        /// is stored as the nearest float rather than exactly.
        /// </summary>
        private global::System.Single _col_Settlement_PosHoldPositionPrice;
        /// <summary>
        /// The trade-type name and the numeric direction in the next field are stored separately,
        /// and nothing in this class keeps them consistent, so whoever fills the record sets both.
        /// </summary>
        private global::System.String _col_Settlement_PosTypeOfTradeName;
        private global::System.Int32 _col_Settlement_PosOderTypeOfTrade;
        /// <summary>
        /// The quantity is kept as a string, not a number, so any arithmetic on it needs the caller
        /// to parse it first.
        /// </summary>
        private global::System.String _col_Settlement_PosQuantity;
        private global::System.Single _col_Settlement_PosFirstHoldPosPrice;
        /// <summary>
        /// Both DateTime fields are non-nullable, so a record where they were never set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        private global::System.DateTime _col_Settlement_PosFirstHoldPosTime;
        private global::System.DateTime _col_Settlement_SettlementDateTime;
        private global::System.Single _col_Settlement_SettlementPrice;
        private global::System.Single _col_Settlement_SettlementProfitAndLoss;
        /// <summary>
        /// The hash and salt are only stored here: this class neither computes nor checks them, so
        /// changing any other field leaves them as they were.
        /// </summary>
        private global::System.String _col_Settlement_Nva_HashValue;
        private global::System.String _col_Settlement_Nva_Salt;
        /// <summary>
        /// The operator GUID is a plain string like the other identifiers, and no format is
        /// enforced on it.
        /// </summary>
        private global::System.String _col_Settlement_UserGuid;

        /// <summary>
        /// 基础表GUID
        /// </summary>
        public global::System.String Col_Settlement_Guid
        {
            get { return this._col_Settlement_Guid; }
            set { this._col_Settlement_Guid = value; }
        }

        /// <summary>
        /// 品种名称
        /// </summary>
        public global::System.String Col_Settlement_CommInfo_CommodityName
        {
            get { return this._col_Settlement_CommInfo_CommodityName; }
            set { this._col_Settlement_CommInfo_CommodityName = value; }
        }

        /// <summary>
        /// 品种GUID
        /// </summary>
        public global::System.String Col_Settlement_CommInfo_CommodityGUID
        {
            get { return this._col_Settlement_CommInfo_CommodityGUID; }
            set { this._col_Settlement_CommInfo_CommodityGUID = value; }
        }

        /// <summary>
        /// 订单GUID
        /// </summary>
        public global::System.String Col_Settlement_PosOdrGuid
        {
            get { return this._col_Settlement_PosOdrGuid; }
            set { this._col_Settlement_PosOdrGuid = value; }
        }

        /// <summary>
        /// 订单ID
        /// </summary>
        public global::System.String Col_Settlement_PosOdrNumber
        {
            get { return this._col_Settlement_PosOdrNumber; }
            set { this._col_Settlement_PosOdrNumber = value; }
        }

        /// <summary>
        /// 建仓价
        /// </summary>
        public global::System.Single Col_Settlement_PosHoldPositionPrice
        {
            get { return this._col_Settlement_PosHoldPositionPrice; }
            set { this._col_Settlement_PosHoldPositionPrice = value; }
        }
        
        /// <summary>
        /// 交易类型名称
        /// </summary>
        public global::System.String Col_Settlement_PosTypeOfTradeName
        {
            get { return this._col_Settlement_PosTypeOfTradeName; }
            set { this._col_Settlement_PosTypeOfTradeName = value; }
        }

        /// <summary>
        /// 订单方向
        /// </summary>
        public global::System.Int32 Col_Settlement_PosOderTypeOfTrade
        {
            get { return this._col_Settlement_PosOderTypeOfTrade; }
            set { this._col_Settlement_PosOderTypeOfTrade = value; }
        }

        /// <summary>
        /// 实际合约张数
        /// </summary>
        public global::System.String Col_Settlement_PosQuantity
        {
            get { return this._col_Settlement_PosQuantity; }
            set { this._col_Settlement_PosQuantity = value; }
        }

        /// <summary>
        /// 第一次建仓价格
        /// </summary>
        public global::System.Single Col_Settlement_PosFirstHoldPosPrice
        {
            get { return this._col_Settlement_PosFirstHoldPosPrice; }
            set { this._col_Settlement_PosFirstHoldPosPrice = value; }
        }

        /// <summary>
        /// 第一次建仓时间
        /// </summary>
        public global::System.DateTime Col_Settlement_PosFirstHoldPosTime
        {
            get { return this._col_Settlement_PosFirstHoldPosTime; }
            set { this._col_Settlement_PosFirstHoldPosTime = value; }
        }

        /// <summary>
        /// 平仓日期
        /// </summary>
        public global::System.DateTime Col_Settlement_SettlementDateTime
        {
            get { return this._col_Settlement_SettlementDateTime; }
            set { this._col_Settlement_SettlementDateTime = value; }
        }

        /// <summary>
        /// 平仓价
        /// </summary>
        public global::System.Single Col_Settlement_SettlementPrice
        {
            get { return this._col_Settlement_SettlementPrice; }
            set { this._col_Settlement_SettlementPrice = value; }
        }

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public global::System.Single Col_Settlement_SettlementProfitAndLoss
        {
            get { return this._col_Settlement_SettlementProfitAndLoss; }
            set { this._col_Settlement_SettlementProfitAndLoss = value; }
        }

        /// <summary>
        /// Hash校验值
        /// </summary>
        public global::System.String Col_Settlement_Nva_HashValue
        {
            get { return this._col_Settlement_Nva_HashValue; }
            set { this._col_Settlement_Nva_HashValue = value; }
        }

        /// <summary>
        /// 随机值
        /// </summary>
        public global::System.String Col_Settlement_Nva_Salt
        {
            get { return this._col_Settlement_Nva_Salt; }
            set { this._col_Settlement_Nva_Salt = value; }
        }

        /// <summary>
        /// 操作人GUID
        /// </summary>
        public global::System.String Col_Settlement_UserGuid
        {
            get { return this._col_Settlement_UserGuid; }
            set { this._col_Settlement_UserGuid = value; }
        }
    }
}
