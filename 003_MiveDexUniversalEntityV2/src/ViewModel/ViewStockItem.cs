/*
 * Client view of one quoted commodity: colour status, goods id, name, ask and bid prices, quote
 * time, change rate, spread, commodity guid and info, and a direction symbol. It has no protobuf
 * attributes, only Serializable, and every setter stores its value as given. Field initializers
 * supply the defaults that both constructors rely on, so a new item starts orange, with goods id
 * 100, an empty name and zero prices.
 */
using System;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.ViewModel
{
    /// <summary>
    /// 货币信息 客户端视图
    /// </summary>
    [Serializable]
    public class ViewStockItem : IPlatformBase
    {
        private ColorStatus _mStatus = ColorStatus.Orange; // 价格变动颜色(涨、跌)

        /// <summary>
        /// 颜色框颜色
        /// </summary>
        public ColorStatus Status
        {
            get
            {
                return _mStatus;
            }
            set
            {
                _mStatus = value;
            }
        }

        /// <summary>
        /// Convert.ToInt32(SymbolType.Agk) gives 100, so an item that never sets GoodsId reports
        /// the Agk product.
        /// </summary>
        private int _goodsId = System.Convert.ToInt32(SymbolType.Agk); // 商品编号

        /// <summary>
        /// 提供商品编号
        /// </summary>
        public int GoodsId
        {
            get
            {
                return _goodsId;
            }

            set { _goodsId = value; }
        }


        private string _mText = string.Empty; // 商品名称

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductNameText
        {
            get
            {
                return _mText;
            }
            set
            {
                _mText = value;
            }
        }

        /// <summary>
        /// Nullable so a view can hold no price, yet both prices start at 0 rather than null; a
        /// null here appears only if a caller assigns it.
        /// </summary>
        private decimal? _mProductPrice = 0; // 价格单价

        /// <summary>
        /// 商品单价 卖价 CustomerSellingVolume
        /// </summary>
        public decimal? ProductPriceAsk
        {
            get { return _mProductPrice; }
            set { _mProductPrice = value; }
        }

        private decimal? _mProductPriceBid = 0;

        /// <summary>
        /// 商品单价  股市买入价hitting price 显示在上面
        /// </summary>
        public decimal? ProductPriceBid
        {
            get { return _mProductPriceBid; }
            set { _mProductPriceBid = value; }
        }

        /// <summary>
        /// Starts as a non-null DateTime.MinValue, so HasValue is true even before any quote time
        /// is set; compare against MinValue, not null, to detect an unset time.
        /// </summary>
        private DateTime? _mTimes = default(DateTime);

        /// <summary>
        /// 行情的时间
        /// </summary>
        public DateTime? Times
        {
            get { return _mTimes; }
            set { _mTimes = value; }
        }

        private decimal _mRateOfChange; // 变化率

        /// <summary>
        /// 变化率
        /// </summary>
        public decimal RateOfChange
        {
            get { return _mRateOfChange; }
            set { _mRateOfChange = value; }
        }

        private decimal _commoditySpread;

        /// <summary>
        /// 商品的点差数量
        /// </summary>
        public decimal CommoditySpread
        {
            get { return _commoditySpread; }
            set { _commoditySpread = value; }
        }

        private string _mCommodityGuid;

        /// <summary>
        /// 商品guid
        /// </summary>
        public string CommodityGuid
        {
            get { return _mCommodityGuid; }
            set { _mCommodityGuid = value; }
        }

        /// <summary>
        /// Holds the caller's TB_CommodityInfo reference; CommodityGuid is kept separately and is
        /// not read from it here.
        /// </summary>
        private TB_CommodityInfo _mCommodityInfo;

        /// <summary>
        /// 商品信息
        /// </summary>
        public TB_CommodityInfo CommodityInfo
        {
            get { return _mCommodityInfo; }
            set { _mCommodityInfo = value; }
        }


        private string _changeDirectionTextSymbol;

        /// <summary>
        /// 涨跌符号
        /// </summary>
        public string ChangeDirectionTextSymbol
        {
            get
            {
                return _changeDirectionTextSymbol;
            }
            set
            {
                _changeDirectionTextSymbol = value;
            }
        }

        #region Public Constructor

        /// <summary>
        /// 构造器
        /// </summary>
        public ViewStockItem()
        {
        }

        /// <summary>
        /// 构造器实现
        /// </summary>
        /// <param name="pColorStatus">颜色状态</param>
        /// <param name="pProductNameText">商品名称</param>
        /// <param name="pProductPrice">商品单价</param>
        public ViewStockItem(ColorStatus pColorStatus, string pProductNameText, decimal pProductPrice)
        {
            // Sets only colour, name and ask price; the decimal widens to decimal?, and every
            // other member keeps its field default, e.g. the bid price stays 0 and GoodsId stays
            // 100.
            Status          = pColorStatus;
            ProductNameText = pProductNameText;
            ProductPriceAsk = pProductPrice;
        }

        #endregion
    }
}
