/*
 * Holds one locally built candle. All four prices start at the first quote's price, so a candle
 * made from 1.25 opens, highs, lows and closes at 1.25 until callers change them.
 */
using System;

namespace MiveDex.ClientBLLV2.USPClientDataController
{
    /// <summary>
    /// 本地合成的一根K线：以第一笔报价开盘，之后的报价更新最高、最低和收盘
    /// </summary>
    public class CandleEntity
    {
        /// <summary>
        /// GoodsID isn't set by this constructor and stays 0 until assigned.
        /// </summary>
        public CandleEntity(double price, DateTime createTime)
        {
            OpenPrice = price;
            HighPrice = price;
            LowPrice = price;
            ClosePrice = price;
            CreateTime = createTime;
        }

        /// <summary>
        /// K线周期的起始时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        public double OpenPrice { get; set; }

        public double HighPrice { get; set; }

        public double LowPrice { get; set; }

        public double ClosePrice { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        public int GoodsID { get; set; }
    }
}
