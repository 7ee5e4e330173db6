/*
 * Describes one pending limit order: its GUID and number, commodity, trade type, quantity, open
 * and limit prices, frozen margin, validity time, stop-loss and take-profit levels, user and
 * operator details, and a hash with its salt. Each property wraps one private field and carries a
 * protobuf-net tag, numbered 1 to 21 with no gaps. Only tagged members are serialized, and
 * instances rebuilt by protobuf-net skip the constructor. Every value-type member is non-nullable,
 * so an unset number reads as 0 and an unset time as DateTime.MinValue, and IsRequired makes those
 * defaults get written as well.
 */
using System;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    [Serializable]
    [ProtoBuf.ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    public sealed class Odr_LimitOrder : IIPlatformEntity, IPlatformBase
    {
        #region 属性

        private string _colNvaLimitorderguid;
        /// <summary>
        /// 挂单单GUID
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string Col_Nva_LimitOrderGUID { get { return _colNvaLimitorderguid; } set { _colNvaLimitorderguid = value; } }

        private string _colNvaLimitordernum;
        /// <summary>
        /// 挂单单订单号
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string Col_Nva_LimitOrderNum { get { return _colNvaLimitordernum; } set { _colNvaLimitordernum = value; } }

        private string _colNvaComminfoCommodityname;
        /// <summary>
        /// 品种名称
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string Col_Nva_CommInfo_CommodityName { get { return _colNvaComminfoCommodityname; } set { _colNvaComminfoCommodityname = value; } }

        private string _colNvaComminfoCommodityguid;
        /// <summary>
        /// 关联商品GUID
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string Col_Nva_CommInfo_CommodityGUID { get { return _colNvaComminfoCommodityguid; } set { _colNvaComminfoCommodityguid = value; } }

        /// <summary>
        /// Display text kept beside the numeric trade type at tag 6. The class does not derive one
        /// from the other, so both must be set.
        /// </summary>
        private string _colNvaTypeoftradename;
        /// <summary>
        /// 交易方式显示名称
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string Col_Nva_TypeOFTradeName { get { return _colNvaTypeoftradename; } set { _colNvaTypeoftradename = value; } }

        private int _colIntTypeoftrade;
        /// <summary>
        /// 交易方式
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int Col_Int_TypeOFTrade { get { return _colIntTypeoftrade; } set { _colIntTypeoftrade = value; } }

        /// <summary>
        /// Decimal, not int, despite the name, so a fractional amount survives a round trip.
        /// </summary>
        private decimal _colIntQuantity;
        /// <summary>
        /// 持仓量
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public decimal Col_Int_Quantity { get { return _colIntQuantity; } set { _colIntQuantity = value; } }

        private decimal _colFloHoldpositionprice;
        /// <summary>
        /// 开仓价
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = true)]
        public decimal Col_Flo_HoldPositionPrice { get { return _colFloHoldpositionprice; } set { _colFloHoldpositionprice = value; } }

        /// <summary>
        /// Kept separate from the open price at tag 8. Nothing in this class compares the two
        /// prices or enforces any order between them.
        /// </summary>
        private decimal _colFloLimitprice;
        /// <summary>
        /// 挂单价
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true)]
        public decimal Col_Flo_LimitPrice { get { return _colFloLimitprice; } set { _colFloLimitprice = value; } }

        private decimal _colDecFrozencapital;
        /// <summary>
        /// 冻结保证金
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public decimal Col_Dec_FrozenCapital { get { return _colDecFrozencapital; } set { _colDecFrozencapital = value; } }

        /// <summary>
        /// A plain DateTime, so an order built without setting it has a validity of
        /// DateTime.MinValue, and this field cannot express having no expiry at all.
        /// </summary>
        private DateTime _colDatValidity;
        /// <summary>
        /// 订单有效期
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = true)]
        public DateTime Col_Dat_Validity { get { return _colDatValidity; } set { _colDatValidity = value; } }

        private string _colNvaUserinfoUserguid;
        /// <summary>
        /// 关联用户GUID
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = true)]
        public string Col_Nva_UserInfo_UserGUID { get { return _colNvaUserinfoUserguid; } set { _colNvaUserinfoUserguid = value; } }

        private string _colNvaOperatorguid;
        /// <summary>
        /// 操作者GUID
        /// </summary>
        [ProtoBuf.ProtoMember(13, IsRequired = true)]
        public string Col_Nva_OperatorGUID { get { return _colNvaOperatorguid; } set { _colNvaOperatorguid = value; } }

        private string _colNvaOperatorip;
        /// <summary>
        /// 操作者IP
        /// </summary>
        [ProtoBuf.ProtoMember(14, IsRequired = true)]
        public string Col_Nva_OperatorIP { get { return _colNvaOperatorip; } set { _colNvaOperatorip = value; } }

        private DateTime _colDatCreatetime;
        /// <summary>
        /// 创建时间
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired = true)]
        public DateTime Col_Dat_CreateTime { get { return _colDatCreatetime; } set { _colDatCreatetime = value; } }

        /// <summary>
        /// The stop-loss and take-profit prices both default to 0. With no nullable type available,
        /// 0 is the only way this class can carry an unset level.
        /// </summary>
        private decimal _colFloStoplossprice;
        /// <summary>
        /// 止损价格
        /// </summary>
        [ProtoBuf.ProtoMember(16, IsRequired = true)]
        public decimal Col_Flo_StopLossPrice { get { return _colFloStoplossprice; } set { _colFloStoplossprice = value; } }

        private decimal _colFloStopprofitprice;
        /// <summary>
        /// 止赢价格
        /// </summary>
        [ProtoBuf.ProtoMember(17, IsRequired = true)]
        public decimal Col_Flo_StopProfitPrice { get { return _colFloStopprofitprice; } set { _colFloStopprofitprice = value; } }

        /// <summary>
        /// The hash and the salt at tag 19 are plain strings. This class neither computes nor
        /// checks them, so keeping them consistent falls to the code that fills them.
        /// </summary>
        private string _colNvaHashvalue;
        /// <summary>
        /// 值
        /// </summary>
        [ProtoBuf.ProtoMember(18, IsRequired = true)]
        public string Col_Nva_HashValue { get { return _colNvaHashvalue; } set { _colNvaHashvalue = value; } }

        private string _colNvaSalt;
        /// <summary>
        /// 加盐salt
        /// </summary>
        [ProtoBuf.ProtoMember(19, IsRequired = true)]
        public string Col_Nva_Salt { get { return _colNvaSalt; } set { _colNvaSalt = value; } }

        /// <summary>
        /// A plain int that defaults to 0, and nothing in this class interprets its values.
        /// </summary>
        private int _colIntStoplossandprofittype;

        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public int Col_Int_StopLossAndProfitType { get { return _colIntStoplossandprofittype; } set { _colIntStoplossandprofittype = value; } }

        /// <summary>
        /// A plain int here, so 0 is what an unset ID looks like. Odr_CloseOrder declares the same
        /// name as int?, so copying from it needs a null check.
        /// </summary>
        private int _mCol_Int_GoodsID;
        [ProtoBuf.ProtoMember(21, IsRequired = true)]
        public int Col_Int_GoodsID { get { return _mCol_Int_GoodsID; } set { _mCol_Int_GoodsID = value; } }
        #endregion
    }
}
