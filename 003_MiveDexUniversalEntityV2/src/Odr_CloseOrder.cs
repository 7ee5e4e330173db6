/*
 * Holds the record of one closed order: its identifiers, commodity, trade type, quantity, prices,
 * commissions, overnight interest, profit and loss, user and operator details, times, and a link
 * to the position order it closed. Each property wraps one private field and carries a
 * protobuf-net tag. UseProtoMembersOnly limits serialization to those tagged members, and
 * SkipConstructor means deserialized instances are created without running a constructor.
 * IsRequired makes protobuf-net write every member even when it holds its default, so zero amounts
 * and MinValue times are still written.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    [Serializable]
    [ProtoBuf.ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    public sealed class Odr_CloseOrder : IIPlatformEntity, IPlatformBase
    {
        #region 属性
        /// <summary>
        /// The hash is tag 1 here, while Odr_PositionOrder uses tag 3 for its member of the same
        /// name. Tag numbers are set per class, so members with equal names need not share a
        /// number.
        /// </summary>
        private string _colNvaHashvalue;
        /// <summary>
        /// 哈希值字符
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string Col_Nva_HashValue { get { return _colNvaHashvalue; } set { _colNvaHashvalue = value; } }

        private string _colNvaCloseorderguid;
        /// <summary>
        /// 平仓订单GUID
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string Col_Nva_CloseOrderGUID { get { return _colNvaCloseorderguid; } set { _colNvaCloseorderguid = value; } }

        private string _colNvaCloseordernum;
        /// <summary>
        /// 平仓订单号
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string Col_Nva_CloseOrderNum { get { return _colNvaCloseordernum; } set { _colNvaCloseordernum = value; } }

        private string _colNvaComminfoCommodityguid;
        /// <summary>
        /// 关联商品GUID
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string Col_Nva_CommInfo_CommodityGUID { get { return _colNvaComminfoCommodityguid; } set { _colNvaComminfoCommodityguid = value; } }

        private string _colNvaComminfoCommodityname;
        /// <summary>
        /// 品种名称
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string Col_Nva_CommInfo_CommodityName { get { return _colNvaComminfoCommodityname; } set { _colNvaComminfoCommodityname = value; } }

        /// <summary>
        /// Stored apart from the display name at tag 7, and nothing in this class keeps the two
        /// consistent, so each must be set on its own.
        /// </summary>
        private int _colIntTypeoftrade;
        /// <summary>
        /// 交易方式
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int Col_Int_TypeOFTrade { get { return _colIntTypeoftrade; } set { _colIntTypeoftrade = value; } }

        private string _colNvaTypeoftradename;
        /// <summary>
        /// 交易方式名称
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public string Col_Nva_TypeOFTradeName { get { return _colNvaTypeoftradename; } set { _colNvaTypeoftradename = value; } }

        /// <summary>
        /// The type is decimal despite the Int in the name, so fractional quantities survive. The
        /// wire format depends on tag 8, not on the name.
        /// </summary>
        private decimal _colIntQuantity;
        /// <summary>
        /// 平仓量
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        public decimal Col_Int_Quantity { get { return _colIntQuantity; } set { _colIntQuantity = value; } }

        /// <summary>
        /// Nullable, unlike the other prices in this class, so code that reads it must handle the
        /// no-value case as well as 0.
        /// </summary>
        private decimal? _colFloCloseprice;
        /// <summary>
        /// 平仓价
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        public decimal? Col_Flo_ClosePrice { get { return _colFloCloseprice; } set { _colFloCloseprice = value; } }

        private decimal _colDecOpencommission;
        /// <summary>
        /// 建仓手续费
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public decimal Col_Dec_OpenCommission { get { return _colDecOpencommission; } set { _colDecOpencommission = value; } }

        private decimal _colDecClosecommission;
        /// <summary>
        /// 平仓手续费
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = true)]
        public decimal Col_Dec_CloseCommission { get { return _colDecClosecommission; } set { _colDecClosecommission = value; } }

        /// <summary>
        /// When never set it stays 0, and because of IsRequired that 0 is still serialized.
        /// </summary>
        private decimal _colDecOvernightinterest;
        /// <summary>
        /// 隔夜利息
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = true)]
        public decimal Col_Dec_OvernightInterest { get { return _colDecOvernightinterest; } set { _colDecOvernightinterest = value; } }

        /// <summary>
        /// No member of this class uses tag 13, so the numbering goes from 12 to 14 here.
        /// protobuf-net tells fields apart by these numbers, so any new member needs a number that
        /// no other member uses.
        /// </summary>
        private decimal _colFloProfitandloss;
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        [ProtoBuf.ProtoMember(14, IsRequired = true)]
        public decimal Col_Flo_ProfitAndLoss { get { return _colFloProfitandloss; } set { _colFloProfitandloss = value; } }

        private string _colNvaUserguid;
        /// <summary>
        /// 用户GUID
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired = true)]
        public string Col_Nva_UserGUID { get { return _colNvaUserguid; } set { _colNvaUserguid = value; } }

        private string _colNvaOperatorguid;
        /// <summary>
        /// 操作者GUID
        /// </summary>
        [ProtoBuf.ProtoMember(16, IsRequired = true)]
        public string Col_Nva_OperatorGUID { get { return _colNvaOperatorguid; } set { _colNvaOperatorguid = value; } }

        private string _colNvaOperatorip;
        /// <summary>
        /// 操作者IP
        /// </summary>
        [ProtoBuf.ProtoMember(17, IsRequired = true)]
        public string Col_Nva_OperatorIP { get { return _colNvaOperatorip; } set { _colNvaOperatorip = value; } }

        /// <summary>
        /// If never assigned it stays DateTime.MinValue, and that value is what gets serialized.
        /// </summary>
        private DateTime _colDatCreatetime;
        /// <summary>
        /// 创建时间
        /// </summary>
        [ProtoBuf.ProtoMember(18, IsRequired = true)]
        public DateTime Col_Dat_CreateTime { get { return _colDatCreatetime; } set { _colDatCreatetime = value; } }


        private decimal _colFloHoldpositionprice;
        /// <summary>
        /// 开仓价
        /// </summary>
        [ProtoBuf.ProtoMember(19, IsRequired = true)]
        public decimal Col_Flo_HoldPositionPrice { get { return _colFloHoldpositionprice; } set { _colFloHoldpositionprice = value; } }

        /// <summary>
        /// Links back to the opening position order only through this GUID string; nothing in this
        /// class checks that such an order exists.
        /// </summary>
        private string _colNvaPositionodrguid;
        /// <summary>
        /// 建仓订单GUID
        /// </summary>
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public string Col_Nva_PositionOdrGuid { get { return _colNvaPositionodrguid; } set { _colNvaPositionodrguid = value; } }

        /// <summary>
        /// This is a separate field from Col_Dat_CreateTime at tag 18, even though both summaries
        /// read the same, and the two are set and serialized independently.
        /// </summary>
        private DateTime _colDatPositionordercreatetime;

        /// <summary>
        /// 创建时间
        /// </summary>
        [ProtoBuf.ProtoMember(21, IsRequired = true)]
        public DateTime Col_Dat_PositionOrderCreateTime { get { return _colDatPositionordercreatetime; } set { _colDatPositionordercreatetime = value; } }

        /// <summary>
        /// Nullable here, while Odr_PositionOrder declares a member of the same name as a plain
        /// int, so copying a value between the two types needs a null check or a default.
        /// </summary>
        private int? _colIntOrdersavetype;
        /// <summary>
        /// 创建方式
        /// </summary>
        [ProtoBuf.ProtoMember(22, IsRequired = true)]
        public int? Col_Int_OrderSaveType { get { return _colIntOrdersavetype; } set { _colIntOrdersavetype = value; } }

        /// <summary>
        /// Spread is also int? here but a plain int in Odr_PositionOrder, so the same conversion
        /// rule applies.
        /// </summary>
        private int? _colIntPosodrSpread;

        [ProtoBuf.ProtoMember(23, IsRequired = true)]
        public int? Col_Int_PosOdr_Spread { get { return _colIntPosodrSpread; } set { _colIntPosodrSpread = value; } }

        /// <summary>
        /// This nullable int uses tag 24, the highest in the class. Odr_LimitOrder and
        /// Odr_PositionOrder declare Col_Int_GoodsID as a plain int.
        /// </summary>
        private int? _mCol_Int_GoodsID;
        [ProtoBuf.ProtoMember(24, IsRequired = true)]
        public int? Col_Int_GoodsID { get { return _mCol_Int_GoodsID; } set { _mCol_Int_GoodsID = value; } }


        #endregion
    }
}
