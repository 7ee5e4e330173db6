/*
 * Describes one open position. Tags 1 and 2 hold the live price and profit, and tags 3 to 26 hold
 * the stored order: hash, GUID and number, commodity, trade type, quantity, open price,
 * commissions, overnight interest, occupied margin, user and operator details, creation time, stop
 * levels, trailing stop, save type, contract unit, spread and goods ID. Each serialized property
 * wraps one private field. The extra property imPriceExpandEx has no tag, so UseProtoMembersOnly
 * keeps it out of the protobuf payload. Deserialized instances skip the constructor, so after
 * protobuf-net builds an instance, only that property's create-on-read getter gives it a value.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    [Serializable]
    [ProtoBuf.ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    public sealed class Odr_PositionOrder : IIPlatformEntity, IPlatformBase
    {
        #region 属性
        /// <summary>
        /// The tag numbers, not this declaration order, decide where each value goes on the wire;
        /// that is how tags 1 and 2 can sit ahead of the stored order fields.
        /// </summary>
        private decimal _currentPrice;
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public decimal CurrentPrice
        {
            get { return _currentPrice; }
            set { _currentPrice = value; }
        }

        /// <summary>
        /// Has no ProtoMember, so protobuf-net never writes or reads it. The Serializable marking
        /// still makes the binary formatter include this field.
        /// </summary>
        private ImPriceExpandExt _imPriceExpandEx;

        public ImPriceExpandExt imPriceExpandEx
        {
            // If the field is null, a new ImPriceExpandExt is created and stored, so repeated
            // reads return the same object and assigning null lasts only until the next read.
            get
            {
                if (_imPriceExpandEx == null)
                {
                    _imPriceExpandEx = new ImPriceExpandExt();
                }
                return _imPriceExpandEx;
            }
            set { _imPriceExpandEx = value; }
        }

        /// <summary>
        /// This value is stored, not computed. Nothing in this class updates it from CurrentPrice,
        /// the quantity or the open price, so it holds whatever was last assigned or deserialized.
        /// </summary>
        private decimal _currentProfit;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public decimal CurrentProfit
        {
            get { return _currentProfit; }
            set { _currentProfit = value; }
        }


        /// <summary>
        /// Declared near the top but tagged 26, the last number used, because placement in the file
        /// does not change the wire layout.
        /// </summary>
        private int _mCol_Int_GoodsID;

        [ProtoBuf.ProtoMember(26, IsRequired = true)]
        public int Col_Int_GoodsID { get { return _mCol_Int_GoodsID; } set { _mCol_Int_GoodsID = value; } }

        /// <summary>
        /// The hash is tag 3 here but tag 1 in Odr_CloseOrder, so do not assume matching names
        /// share a tag between the order classes.
        /// </summary>
        private string _colNvaHashvalue;
        /// <summary>
        /// 持仓订单号HashKey
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string Col_Nva_HashValue
        {
            get { return _colNvaHashvalue; }
            set { _colNvaHashvalue = value; }
        }

        private string _colNvaPositionorderguid;
        /// <summary>
        /// 持仓订单GUID
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string Col_Nva_PositionOrderGUID { get { return _colNvaPositionorderguid; } set { _colNvaPositionorderguid = value; } }

        private string _colNvaPositionordernum;
        /// <summary>
        /// 持仓订单号
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string Col_Nva_PositionOrderNum { get { return _colNvaPositionordernum; } set { _colNvaPositionordernum = value; } }

        private string _colNvaComminfoCommodityname;
        /// <summary>
        /// 品种名称
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public string Col_Nva_CommInfo_CommodityName { get { return _colNvaComminfoCommodityname; } set { _colNvaComminfoCommodityname = value; } }

        private string _colNvaComminfoCommodityguid;
        /// <summary>
        /// 关联商品GUID
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public string Col_Nva_CommInfo_CommodityGUID { get { return _colNvaComminfoCommodityguid; } set { _colNvaComminfoCommodityguid = value; } }

        private string _colNvaTypeoftradename;
        /// <summary>
        /// 交易方式显示名称
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        public string Col_Nva_TypeOFTradeName { get { return _colNvaTypeoftradename; } set { _colNvaTypeoftradename = value; } }

        /// <summary>
        /// The numeric trade type pairs with its display name at tag 8, and the two are assigned
        /// independently.
        /// </summary>
        private int _colIntTypeoftrade;
        /// <summary>
        /// 交易方式
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int Col_Int_TypeOFTrade { get { return _colIntTypeoftrade; } set { _colIntTypeoftrade = value; } }

        /// <summary>
        /// Decimal, despite the Int in its name, so fractional quantities are kept exactly.
        /// </summary>
        private decimal _colIntQuantity;
        /// <summary>
        /// 持仓量
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public decimal Col_Int_Quantity { get { return _colIntQuantity; } set { _colIntQuantity = value; } }

        private decimal _colFloHoldpositionprice;
        /// <summary>
        /// 开仓价
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = true)]
        public decimal Col_Flo_HoldPositionPrice { get { return _colFloHoldpositionprice; } set { _colFloHoldpositionprice = value; } }

        private decimal _colDecOpencommission;
        /// <summary>
        /// 建仓手续费
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = true)]
        public decimal Col_Dec_OpenCommission { get { return _colDecOpencommission; } set { _colDecOpencommission = value; } }

        private decimal _colDecClosecommission;
        /// <summary>
        /// 平仓手续费
        /// </summary>
        [ProtoBuf.ProtoMember(13, IsRequired = true)]
        public decimal Col_Dec_CloseCommission { get { return _colDecClosecommission; } set { _colDecClosecommission = value; } }

        /// <summary>
        /// A single decimal here. Odr_PositionOrderOvernightInterest is a separate record type
        /// whose fields name a position order GUID and number alongside an interest amount.
        /// </summary>
        private decimal _colDecOvernightinterest;
        /// <summary>
        /// 隔夜利息
        /// </summary>
        [ProtoBuf.ProtoMember(14, IsRequired = true)]
        public decimal Col_Dec_OvernightInterest { get { return _colDecOvernightinterest; } set { _colDecOvernightinterest = value; } }

        /// <summary>
        /// The occupied margin of the open position. Odr_LimitOrder carries its margin separately
        /// as Col_Dec_FrozenCapital.
        /// </summary>
        private decimal _colDecOccupiedcapital;
        /// <summary>
        /// 占用保证金
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired = true)]
        public decimal Col_Dec_OccupiedCapital { get { return _colDecOccupiedcapital; } set { _colDecOccupiedcapital = value; } }

        private string _colNvaUserinfoUserguid;
        /// <summary>
        /// 关联用户GUID
        /// </summary>
        [ProtoBuf.ProtoMember(16, IsRequired = true)]
        public string Col_Nva_UserInfo_UserGUID { get { return _colNvaUserinfoUserguid; } set { _colNvaUserinfoUserguid = value; } }

        private string _colNvaOperatorguid;
        /// <summary>
        /// 操作者GUID
        /// </summary>
        [ProtoBuf.ProtoMember(17, IsRequired = true)]
        public string Col_Nva_OperatorGUID { get { return _colNvaOperatorguid; } set { _colNvaOperatorguid = value; } }

        private string _colNvaOperatorip;
        /// <summary>
        /// 操作者IP
        /// </summary>
        [ProtoBuf.ProtoMember(18, IsRequired = true)]
        public string Col_Nva_OperatorIP { get { return _colNvaOperatorip; } set { _colNvaOperatorip = value; } }

        private DateTime _colDatCreatetime;
        /// <summary>
        /// 创建时间
        /// </summary>
        [ProtoBuf.ProtoMember(19, IsRequired = true)]
        public DateTime Col_Dat_CreateTime { get { return _colDatCreatetime; } set { _colDatCreatetime = value; } }

        private decimal _colFloStoplossprice;
        /// <summary>
        /// 止损价格
        /// </summary>
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public decimal Col_Flo_StopLossPrice { get { return _colFloStoplossprice; } set { _colFloStoplossprice = value; } }

        private decimal _colFloStopprofitprice;
        /// <summary>
        /// 止赢价格
        /// </summary>
        [ProtoBuf.ProtoMember(21, IsRequired = true)]
        public decimal Col_Flo_StopProfitPrice { get { return _colFloStopprofitprice; } set { _colFloStopprofitprice = value; } }

        /// <summary>
        /// An int, not a decimal price like the stop levels at tags 20 and 21, and this class
        /// assigns it no unit.
        /// </summary>
        private int _colIntTrailingstop;
        /// <summary>
        /// 移动止损
        /// </summary>
        [ProtoBuf.ProtoMember(22, IsRequired = true)]
        public int Col_Int_TrailingStop { get { return _colIntTrailingstop; } set { _colIntTrailingstop = value; } }

        /// <summary>
        /// Plain ints here, while Odr_CloseOrder declares Col_Int_OrderSaveType and
        /// Col_Int_PosOdr_Spread as int?, so values copied from a close order need a null check.
        /// </summary>
        private int _colIntOrdersavetype;

        [ProtoBuf.ProtoMember(23, IsRequired = true)]
        public int Col_Int_OrderSaveType { get { return _colIntOrdersavetype; } set { _colIntOrdersavetype = value; } }

        /// <summary>
        /// Stored only; no calculation in this class uses the contract unit, so CurrentProfit is
        /// not derived from it here.
        /// </summary>
        private int _colIntPosodrContractunit;

        [ProtoBuf.ProtoMember(24, IsRequired = true)]
        public int Col_Int_PosOdr_ContractUnit { get { return _colIntPosodrContractunit; } set { _colIntPosodrContractunit = value; } }

        /// <summary>
        /// Defaults to 0 when unset, and that 0 is written because the member is marked IsRequired.
        /// </summary>
        private int _colIntPosodrSpread;

        [ProtoBuf.ProtoMember(25, IsRequired = true)]
        public int Col_Int_PosOdr_Spread { get { return _colIntPosodrSpread; } set { _colIntPosodrSpread = value; } }
        #endregion
    }
}
