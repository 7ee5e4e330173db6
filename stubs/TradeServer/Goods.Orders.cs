// Part of the stand-in for the trading server (which cannot be had): a goods' trading prices and
// money rules. A buy opens at the client's "bid" (ask + spread) and a sell at the ask; a position
// closes with the opposite trade.
using System;
using System.Xml.Serialization;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;

namespace TradeServer
{
    public sealed partial class Goods
    {
        private DateTime _settledDay;

        /// <summary>Share of the contract value charged as overnight interest at each trading-day start.</summary>
        [XmlAttribute] public decimal Interest { get; set; }

        /// <summary>Price a trade of the side (1 buy, -1 sell) is done at.</summary>
        public decimal OpenPrice(int side, ImmediatelyPriceExpand quote)
        {
            return side == 1 ? Math.Round(quote.Ask + Spread, Digits) : quote.Ask;
        }

        /// <summary>Price a position of the side closes at.</summary>
        public decimal ClosePrice(int side, ImmediatelyPriceExpand quote)
        {
            return OpenPrice(-side, quote);
        }

        public decimal MarginOf(decimal price, decimal quantity)
        {
            return Math.Round(price * quantity * Margin, 2);
        }

        public decimal CommissionOf(decimal price, decimal quantity)
        {
            return Math.Round(price * quantity * Commission, 2);
        }

        /// <summary>True the first time a quote falls in a later trading day than the quotes before it.</summary>
        public bool NewDay(DateTime now)
        {
            lock (this)
            {
                DateTime day = DayStart(now);
                bool crossed = _settledDay != default(DateTime) && day > _settledDay;
                _settledDay = day;
                return crossed;
            }
        }

        /// <summary>Sets the price to ask and quotes it (a tick that takes no time).</summary>
        public TimeTrendQuantity MoveTo(DateTime now, decimal ask)
        {
            lock (this)
            {
                _price = (double)ask;
                return Tick(now, 0);
            }
        }
    }
}
