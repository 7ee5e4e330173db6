/*
 * Describes one tradable commodity's trading parameters: fees, margin occupation, distances for
 * stop and limit orders, spread, trade switches, lot limits, delivery rates and a stored hash with
 * salt. Only members marked ProtoMember are serialized, each with an explicit tag from 1 to 33.
 * Tags therefore stay stable when fields are renamed or reordered, but they must never be reused
 * or renumbered. IsRequired on every member forces each value to be written even when it equals
 * the type's default. The class holds data only and neither validates ranges nor computes the
 * hash.
 */
using System;
using System.Data;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// SkipConstructor means deserialization does not run the constructor below, so its default
    /// reaches only instances created with new. Deserialized instances take the value from the
    /// payload, which IsRequired ensures was written.
    /// </summary>
    [ProtoContract(UseProtoMembersOnly = true,SkipConstructor = true)]
    [Serializable]
    public sealed class TB_CommodityInfo:IIPlatformEntity
    {
        
        /// <summary>
        /// Sets the percentage occupation to 100M, so a new commodity starts at 100 rather than 0
        /// until a caller overwrites it.
        /// </summary>
        public TB_CommodityInfo()
        {
            _colFloPercentprepaymentoccupation = 100M;
        }
        private string _colNvaCommodityguid;
        
        /// <summary>
        /// 商品GUID
        /// </summary>
        [Key2]
        [ProtoMember(1,IsRequired=true)]
        public string Col_Nva_CommodityGUID 
        {
            get { return _colNvaCommodityguid; }
            set { _colNvaCommodityguid = value; }
        }
        private string _colNvaCommodityname;

        /// <summary>
        /// 商品名称
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string Col_Nva_CommodityName 
        {
            get { return _colNvaCommodityname; }
            set { _colNvaCommodityname = value; }
        }
        private int _colIntGoodsid;
        
        /// <summary>
        /// 商品ID
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int Col_Int_GoodsID 
        {
            get { return _colIntGoodsid; }
            set { _colIntGoodsid = value; }
        }
        /// <summary>
        /// This value works together with tags 5 and 6: according to its description,
        /// Col_Int_UsePrepaymentOccupationType chooses between this percentage and the fixed value.
        /// This class only stores all three.
        /// </summary>
        private decimal _colFloPercentprepaymentoccupation;

        /// <summary>
        /// 预扣占用比例
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public decimal Col_Flo_PercentPrepaymentOccupation 
        {
            get { return _colFloPercentprepaymentoccupation; }
            set { _colFloPercentprepaymentoccupation = value; }
        }
        private decimal _colFloFitprepaymentoccupation;

        /// <summary>
        /// 固定预扣占用比例
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public decimal Col_Flo_FitPrepaymentOccupation 
        {
            get { return _colFloFitprepaymentoccupation; }
            set { _colFloFitprepaymentoccupation = value; }
        }
        private int _colIntUseprepaymentoccupationtype;
        
        /// <summary>
        /// 是否使用预扣占用方式0-关闭（使用设定比例） 1-开启（使用 固定比例）
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public int Col_Int_UsePrepaymentOccupationType 
        {
            get { return _colIntUseprepaymentoccupationtype; }
            set { _colIntUseprepaymentoccupationtype = value; }
        }
        /// <summary>
        /// Any int is accepted here, not only the 0 and 1 listed in its description.
        /// </summary>
        private int _colIntTypeofcommission;
        
        /// <summary>
        /// 手续费类型（0-手续费按上浮点方式计算 1-手续费按金额计算）
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public int Col_Int_TypeOfCommission 
        {
            get { return _colIntTypeofcommission; }
            set { _colIntTypeofcommission = value; }
        }
        /// <summary>
        /// Open and close commissions are separate decimals, so the fee can differ between opening
        /// and closing; a zero value is still written because of IsRequired.
        /// </summary>
        private decimal _colDecCommodityopencommission;

        /// <summary>
        /// 商品交易开仓手续费
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public decimal Col_Dec_CommodityOpenCommission 
        {
            get { return _colDecCommodityopencommission; }
            set { _colDecCommodityopencommission = value; }
        }
        private decimal _colDecCommodityclosecommission;
        /// <summary>
        /// 商品交易平仓手续费
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public decimal Col_Dec_CommodityCloseCommission 
        {
            get { return _colDecCommodityclosecommission; }
            set { _colDecCommodityclosecommission = value; }
        }
        /// <summary>
        /// Overnight interest is a plain decimal per commodity; its sign and range are not checked.
        /// </summary>
        private decimal _colDecCommodityovernightinterest;

        /// <summary>
        /// 商品过夜利息
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public decimal Col_Dec_CommodityOvernightInterest 
        {
            get { return _colDecCommodityovernightinterest; }
            set { _colDecCommodityovernightinterest = value; }
        }
        /// <summary>
        /// The distance values are raw decimals with no unit or sign check. According to its
        /// description, Col_Int_PointOfDistance (tag 32) holds the decimal places used when
        /// measuring them.
        /// </summary>
        private decimal _colFloStopprofitdistance;
        
        /// <summary>
        /// 止盈设置间距
        /// </summary>
        [ProtoMember(11, IsRequired = true)]
        public decimal Col_Flo_StopProfitDistance 
        {
            get { return _colFloStopprofitdistance; }
            set { _colFloStopprofitdistance = value; }
        }
        private decimal _colFloStoplossdistance;
        
        /// <summary>
        /// 止损设置间距
        /// </summary>
        [ProtoMember(12, IsRequired = true)]
        public decimal Col_Flo_StopLossDistance 
        {
            get { return _colFloStoplossdistance; }
            set { _colFloStoplossdistance = value; }
        }
        private decimal _colFloLimitdistance;

        /// <summary>
        /// 限价单价格距离
        /// </summary>
        [ProtoMember(13, IsRequired = true)]
        public decimal Col_Flo_LimitDistance 
        {
            get { return _colFloLimitdistance; }
            set { _colFloLimitdistance = value; }
        }
        /// <summary>
        /// Nullable, unlike the fixed stop and limit distances above, so code reading it must
        /// handle null as well as zero.
        /// </summary>
        private Nullable<decimal> _colFloTrailingstopprofit;

        /// <summary>
        /// 移动止盈间距
        /// </summary>
        [ProtoMember(14, IsRequired = true)]
        public Nullable<decimal> Col_Flo_TrailingStopProfit 
        {
            get { return _colFloTrailingstopprofit; }
            set { _colFloTrailingstopprofit = value; }
        }
        private Nullable<decimal> _colFloTrailingstoploss;
        
        /// <summary>
        /// 移动止损间距
        /// </summary>
        [ProtoMember(15, IsRequired = true)]
        public Nullable<decimal> Col_Flo_TrailingStopLoss 
        {
            get { return _colFloTrailingstoploss; }
            set { _colFloTrailingstoploss = value; }
        }
        /// <summary>
        /// The spread is a decimal, so a value such as 0.5 keeps its exact digits without
        /// floating-point rounding.
        /// </summary>
        private decimal _colFloCommodityspread;
        
        /// <summary>
        /// 商品点差
        /// </summary>
        [ProtoMember(16, IsRequired = true)]
        public decimal Col_Flo_CommoditySpread 
        {
            get { return _colFloCommodityspread; }
            set { _colFloCommodityspread = value; }
        }
        /// <summary>
        /// The trade switches are ints rather than bools, so values other than 0 and 1 are stored
        /// as given; unset they read 0.
        /// </summary>
        private int _colIntIsclosetrade;
        
        /// <summary>
        /// 是否关闭交易
        /// </summary>
        [ProtoMember(17, IsRequired = true)]
        public int Col_Int_IsCloseTrade 
        {
            get { return _colIntIsclosetrade; }
            set { _colIntIsclosetrade = value; }
        }
        private int _colIntIstradeonbid;

        /// <summary>
        /// 是否允许买平交易
        /// </summary>
        [ProtoMember(18, IsRequired = true)]
        public int Col_Int_IsTradeOnBid 
        {
            get { return _colIntIstradeonbid; }
            set { _colIntIstradeonbid = value; }
        }
        private int _colIntIstradeonask;

        /// <summary>
        /// 是否允许卖平交易
        /// </summary>
        [ProtoMember(19, IsRequired = true)]
        public int Col_Int_IsTradeOnAsk 
        {
            get { return _colIntIstradeonask; }
            set { _colIntIstradeonask = value; }
        }
        private int _colIntIstradeonlimit;
        
        /// <summary>
        /// 是否允许限价交易
        /// </summary>
        [ProtoMember(20, IsRequired = true)]
        public int Col_Int_IsTradeOnLimit 
        {
            get { return _colIntIstradeonlimit; }
            set { _colIntIstradeonlimit = value; }
        }
        /// <summary>
        /// Typed decimal despite the Int in its name, so fractional lot counts such as 0.5 are kept
        /// exactly; nothing here checks that the minimum stays below the maximum.
        /// </summary>
        private decimal _colIntMaxquantities;
        /// <summary>
        /// 商品最大交易手数
        /// </summary>
        [ProtoMember(21, IsRequired = true)]
        public decimal Col_Int_MaxQuantities 
        {
            get { return _colIntMaxquantities; }
            set { _colIntMaxquantities = value; }
        }
        private decimal _colIntMinquantities;
        
        /// <summary>
        /// 商品最小交易手数
        /// </summary>
        [ProtoMember(22, IsRequired = true)]
        public decimal Col_Int_MinQuantities 
        {
            get { return _colIntMinquantities; }
            set { _colIntMinquantities = value; }
        }
        /// <summary>
        /// The contract unit is an int, so it cannot hold a fractional multiplier.
        /// </summary>
        private int _colIntContractunit;
        
        /// <summary>
        /// 合约单位
        /// </summary>
        [ProtoMember(23, IsRequired = true)]
        public int Col_Int_ContractUnit 
        {
            get { return _colIntContractunit; }
            set { _colIntContractunit = value; }
        }
        /// <summary>
        /// An int mode switch whose two documented meanings are 0 and 1; any other value is stored
        /// unchanged.
        /// </summary>
        private int _colIntIsthrough;
        
        /// <summary>
        /// 止点跟随处理方式（0-止点跟随按止损比率触发 1-止点跟随直接按止点价格触发）
        /// </summary>
        [ProtoMember(24, IsRequired = true)]
        public int Col_Int_IsThrough 
        {
            get { return _colIntIsthrough; }
            set { _colIntIsthrough = value; }
        }
        /// <summary>
        /// The 0 and 1 meanings in its description are not enforced; any int is accepted.
        /// </summary>
        private int _colIntLimitvalidity;
        
        /// <summary>
        /// 限价订单有效期限（点击交易页面左上角开关设置：0-撤销单子 1-顺延一天 ）
        /// </summary>
        [ProtoMember(25, IsRequired = true)]
        public int Col_Int_LimitValidity 
        {
            get { return _colIntLimitvalidity; }
            set { _colIntLimitvalidity = value; }
        }
        /// <summary>
        /// Sort position; this class does not prevent duplicates.
        /// </summary>
        private int _colIntIndex;

        /// <summary>
        /// 排序字段
        /// </summary>
        [ProtoMember(26, IsRequired = true)]
        public int Col_Int_Index 
        {
            get { return _colIntIndex; }
            set { _colIntIndex = value; }
        }
        /// <summary>
        /// Nothing here computes or refreshes the hash, so editing any field its description lists
        /// leaves this value as it was.
        /// </summary>
        private string _colNvaHashvalue;
        /// <summary>
        /// 散列值（生成散列值的原始数据是手续费类型、手续费比率、隔夜利息、止盈间距、止损间距、限价间距、点差、价格波动）
        /// </summary>
        [ProtoMember(27, IsRequired = true)]
        public string Col_Nva_HashValue 
        {
            get { return _colNvaHashvalue; }
            set { _colNvaHashvalue = value; }
        }
        private string _colNvaSalt;
        
        /// <summary>
        /// 盐
        /// </summary>
        [ProtoMember(28, IsRequired = true)]
        public string Col_Nva_Salt 
        {
            get { return _colNvaSalt; }
            set { _colNvaSalt = value; }
        }

        /// <summary>
        /// The explicit 0 equals the int default, so new and deserialized instances both start at
        /// 0.
        /// </summary>
        private int _col_Int_IsTrade = 0;
        /// <summary>
        /// 标识该商品账户下面的商品是否可以进行交易
        /// </summary>
        [ProtoMember(29, IsRequired = true)]
        public int Col_Int_IsTrade
        {
            get { return _col_Int_IsTrade; }
            set { _col_Int_IsTrade = value; }
        }

        /// <summary>
        /// Delivery commission and price-movement rate are plain decimals, written on every
        /// serialization because of IsRequired.
        /// </summary>
        private decimal _Dec_DeliveryCommissionOfPer;
        /// <summary>
        /// 交割手续费
        /// </summary>
        [ProtoMember(30, IsRequired = true)]
        public decimal Col_Dec_DeliveryCommissionOfPer
        {
            get { return _Dec_DeliveryCommissionOfPer; }
            set { _Dec_DeliveryCommissionOfPer = value; }
        }

        /// <summary>
        /// The rate is stored as given; no range such as 0 to 1 is imposed.
        /// </summary>
        private decimal _Dec_DeliveryPriceOfPer;
        /// <summary>
        /// 交割价格波动比率
        /// </summary>
        [ProtoMember(31, IsRequired = true)]
        public decimal Col_Dec_DeliveryPriceOfPer
        {
            get { return _Dec_DeliveryPriceOfPer; }
            set { _Dec_DeliveryPriceOfPer = value; }
        }

        /// <summary>
        /// Marked DataColumn(Enabled = false) yet still a ProtoMember, so it travels in protobuf
        /// payloads under tag 32 whatever that attribute does elsewhere.
        /// </summary>
        private int _mCol_Int_PointOfDistance;

        /// <summary>
        /// 计算距离的小数位
        /// </summary>
        [ProtoMember(32, IsRequired = true)]
        [DataColumn(Enabled = false)]
        public int Col_Int_PointOfDistance
        {
            get { return _mCol_Int_PointOfDistance; }
            set { _mCol_Int_PointOfDistance = value; }
        }

        /// <summary>
        /// One string holding what its description calls a range set for lot sizes; no parsing or
        /// validation happens here, so its format is not enforced.
        /// </summary>
        private string _col_Quantities;
        /// <summary>
        /// 商品最小交易手数, 控制的范围集合
        /// </summary>

        [ProtoMember(33, IsRequired = true)]
        public string Col_Quantities
        {
            get { return _col_Quantities; }
            set { _col_Quantities = value; }
        }
    }
}
