// Part of the stand-in for the trading server (which cannot be had): one goods (tradable symbol),
// seeded from the settings. Its price is a random walk pulled back toward the starting price; the
// past is made up at start as minute bars, and each live tick updates the current minute bar and
// counts as one trade. Candles of every period and the time trend are computed from these bars.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;

namespace TradeServer
{
    public sealed partial class Goods
    {
        /// <summary>Volatility of the log price per square root of a second.</summary>
        private const double Sigma = 0.0002;
        /// <summary>Pull of the log price toward the starting price, per second.</summary>
        private const double Reversion = 1.3e-6;
        private const int PastStepSeconds = 15;
        private static readonly int[] PeriodMinutes = { 0, 1, 5, 15, 30, 60, 120, 240 };

        [XmlAttribute] public int Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        /// <summary>Buy price = ask + spread.</summary>
        [XmlAttribute] public decimal Spread { get; set; }
        [XmlAttribute] public int Digits { get; set; }
        /// <summary>Share of the contract value held as margin.</summary>
        [XmlAttribute] public decimal Margin { get; set; }
        /// <summary>Share of the contract value charged on opening and on closing.</summary>
        [XmlAttribute] public decimal Commission { get; set; }
        /// <summary>Starting price.</summary>
        [XmlAttribute] public decimal Price { get; set; }

        private struct Bar
        {
            public float O, H, L, C;
        }

        private readonly List<Bar> _bars = new List<Bar>();
        private DateTime _start;
        private int _openMinutes;
        private double _price;
        private Random _random;
        private DateTime _totalsDay;
        private decimal _askTotal, _bidTotal;

        [XmlIgnore]
        public string Guid
        {
            get { return Account.StableGuid("goods:" + Id); }
        }

        /// <summary>Latest quote.</summary>
        [XmlIgnore] public ImmediatelyPriceExpand Last { get; private set; }
        /// <summary>Recent quotes, newest first.</summary>
        [XmlIgnore] public FifoBuffer<ImmediatelyPriceExpand> Ticks { get; } = new FifoBuffer<ImmediatelyPriceExpand>(1000);
        /// <summary>Recent trades, newest first.</summary>
        [XmlIgnore] public FifoBuffer<TbTimeTrend> Trades { get; } = new FifoBuffer<TbTimeTrend>(100);

        /// <summary>Makes up historyDays of minute bars ending at the current minute.</summary>
        public void Init(int historyDays, int openMinutes, Random random)
        {
            _openMinutes = openMinutes;
            _random = random;
            _price = (double)Price;
            DateTime now = DateTime.Now;
            _start = now.Date.AddMinutes((int)now.TimeOfDay.TotalMinutes - historyDays * 1440);
            for (int i = 0; i < historyDays * 1440; i++)
            {
                float c = Round(), h = c, l = c, o = c;
                for (int s = 0; s < 60; s += PastStepSeconds)
                {
                    Step(PastStepSeconds);
                    c = Round();
                    h = Math.Max(h, c);
                    l = Math.Min(l, c);
                }
                _bars.Add(new Bar { O = o, H = h, L = l, C = c });
            }
            Last = new ImmediatelyPriceExpand { SymbolId = Id, AskTime = now, Ask = (decimal)Round(), MessageId = NewId() };
            Ticks.Add(Last);
        }

        /// <summary>Moves the price on by the given seconds: a new quote (Last) and one trade at it.</summary>
        public TimeTrendQuantity Tick(DateTime now, double seconds)
        {
            lock (this)
            {
                Step(seconds);
                var quote = new ImmediatelyPriceExpand { SymbolId = Id, AskTime = now, Ask = Math.Round((decimal)_price, Digits), MessageId = NewId() };
                int index = (int)(now - _start).TotalMinutes;
                while (_bars.Count <= index)
                {
                    float c = _bars.Count > 0 ? _bars[_bars.Count - 1].C : (float)quote.Ask;
                    _bars.Add(new Bar { O = c, H = c, L = c, C = c });
                }
                Bar bar = _bars[index];
                bar.C = (float)quote.Ask;
                bar.H = Math.Max(bar.H, bar.C);
                bar.L = Math.Min(bar.L, bar.C);
                _bars[index] = bar;

                var trade = new TbTimeTrend { GoodsId = Id, Time = now, Price = quote.Ask, Quantity = _random.Next(1, 11), TradeDirection = _random.Next(2) * 2 - 1 };
                if (DayStart(now) != _totalsDay)
                {
                    _totalsDay = DayStart(now);
                    _askTotal = _bidTotal = 0;
                }
                if (trade.TradeDirection < 0)
                {
                    _askTotal += trade.Quantity;
                }
                else
                {
                    _bidTotal += trade.Quantity;
                }
                Last = quote;
                Ticks.Add(quote);
                Trades.Add(trade);
                return new TimeTrendQuantity
                {
                    SymbolId = Id, Ask = quote.Ask, AskTime = now, MessageId = NewId(),
                    AskCount = trade.TradeDirection < 0 ? trade.Quantity : 0,
                    BidCount = trade.TradeDirection > 0 ? trade.Quantity : 0,
                    AskTotalCount = _askTotal, BidTotalCount = _bidTotal
                };
            }
        }

        /// <summary>The table type of a candle kind (its Mapping attribute), null for an unknown kind.</summary>
        public static TsNetDataTablesType? TableOf(CandleKind kind)
        {
            FieldInfo field = typeof(CandleKind).GetField(kind.ToString());
            MappingAttribute mapping = field == null ? null : field.GetCustomAttribute<MappingAttribute>();
            return mapping == null ? (TsNetDataTablesType?)null : mapping.MappingValue;
        }

        /// <summary>The last max candles of the kind, oldest first, built from the minute bars.</summary>
        public List<CandleEntityNet> Candles(CandleKind kind, int max)
        {
            var list = new List<CandleEntityNet>();
            lock (this)
            {
                for (int i = 0; i < _bars.Count; i++)
                {
                    Bar b = _bars[i];
                    DateTime t = Bucket(_start.AddMinutes(i), kind);
                    CandleEntityNet last = list.Count > 0 ? list[list.Count - 1] : null;
                    if (last == null || last.T != t)
                    {
                        list.Add(new CandleEntityNet { S = Id, T = t, O = b.O, H = b.H, L = b.L, C = b.C });
                        continue;
                    }
                    last.H = Math.Max(last.H, b.H);
                    last.L = Math.Min(last.L, b.L);
                    last.C = b.C;
                }
            }
            return list.Skip(Math.Max(0, list.Count - max)).ToList();
        }

        /// <summary>Today's prices: open, high, low, average, latest and yesterday's close.</summary>
        public DetailInfo Detail()
        {
            lock (this)
            {
                int from = Math.Max(0, Math.Min(_bars.Count - 1, (int)(DayStart(DateTime.Now) - _start).TotalMinutes));
                List<Bar> today = _bars.Skip(from).ToList();
                return new DetailInfo
                {
                    LatestPrice = Last.Ask,
                    OpenPrice = (decimal)today[0].O,
                    HighestPrice = (decimal)today.Max(b => b.H),
                    LowestPrice = (decimal)today.Min(b => b.L),
                    AveragePrice = Math.Round((decimal)today.Average(b => b.C), Digits),
                    YesterdayClosePrice = (decimal)(from > 0 ? _bars[from - 1].C : today[0].O),
                    AskQuantity = _askTotal,
                    BidQuantity = _bidTotal
                };
            }
        }

        /// <summary>Time trend: today's prices, the last five sells and buys, and the recent trades oldest first.</summary>
        public TimeTrendEntity TimeTrend()
        {
            List<TbTimeTrend> trades = Trades.ToList();
            return new TimeTrendEntity
            {
                GoodsId = Id,
                DetailInfo = Detail(),
                AskList = trades.Where(t => t.TradeDirection < 0).Take(5).ToList(),
                BidList = trades.Where(t => t.TradeDirection > 0).Take(5).ToList(),
                TimeTrendList = Enumerable.Reverse(trades).ToList()
            };
        }

        public TB_CommodityInfo CommodityInfo(int index)
        {
            return new TB_CommodityInfo
            {
                Col_Nva_CommodityGUID = Guid,
                Col_Nva_CommodityName = Name,
                Col_Int_GoodsID = Id,
                Col_Flo_PercentPrepaymentOccupation = Margin,
                Col_Int_UsePrepaymentOccupationType = 1,
                Col_Int_TypeOfCommission = 1,
                Col_Dec_CommodityOpenCommission = Commission,
                Col_Dec_CommodityCloseCommission = Commission,
                Col_Flo_CommoditySpread = Spread,
                Col_Flo_StopProfitDistance = Spread,
                Col_Flo_StopLossDistance = Spread,
                Col_Flo_LimitDistance = Spread,
                Col_Int_IsCloseTrade = 1,
                Col_Int_IsTradeOnBid = 1,
                Col_Int_IsTradeOnAsk = 1,
                Col_Int_IsTradeOnLimit = 1,
                Col_Int_MaxQuantities = 100,
                Col_Int_MinQuantities = 1,
                Col_Int_ContractUnit = 1,
                Col_Int_LimitValidity = 1,
                Col_Int_Index = index,
                Col_Int_IsTrade = 1,
                Col_Int_PointOfDistance = Digits
            };
        }

        public TbGoodsConfig GoodsConfig()
        {
            DetailInfo detail = Detail();
            DateTime dayStart = DayStart(DateTime.Now);
            return new TbGoodsConfig
            {
                GoodsId = Id,
                GoodsName = Name,
                ColNvaSymbolName = Name,
                DayCurrentlyOpenPrice = detail.OpenPrice,
                DayCurrentlyOpenTime = dayStart,
                YesterdayClosePrice = detail.YesterdayClosePrice,
                YesterdayCloseTime = dayStart.AddMinutes(-1),
                LatestSymbolPrice = Last.Ask,
                LatestSymbolTime = Last.AskTime,
                PointOfDistance = Digits
            };
        }

        /// <summary>Start of the trading day that t falls in.</summary>
        public DateTime DayStart(DateTime t)
        {
            return t.AddMinutes(-_openMinutes).Date.AddMinutes(_openMinutes);
        }

        /// <summary>Start of the candle of the kind that t falls in; days, weeks (from Sunday) and months start at the opening time.</summary>
        private DateTime Bucket(DateTime t, CandleKind kind)
        {
            if (kind <= CandleKind.H4)
            {
                int n = PeriodMinutes[(int)kind];
                return t.Date.AddMinutes((t.Hour * 60 + t.Minute) / n * n);
            }
            DateTime day = t.AddMinutes(-_openMinutes).Date;
            if (kind == CandleKind.W)
            {
                day = day.AddDays(-(int)day.DayOfWeek);
            }
            else if (kind == CandleKind.Mn)
            {
                day = day.AddDays(1 - day.Day);
            }
            return day.AddMinutes(_openMinutes);
        }

        private void Step(double seconds)
        {
            // Box-Muller normal draw
            double z = Math.Sqrt(-2 * Math.Log(1 - _random.NextDouble())) * Math.Cos(2 * Math.PI * _random.NextDouble());
            _price *= Math.Exp(Sigma * Math.Sqrt(seconds) * z + Reversion * seconds * Math.Log((double)Price / _price));
        }

        private float Round()
        {
            return (float)Math.Round((decimal)_price, Digits);
        }

        private static string NewId()
        {
            return System.Guid.NewGuid().ToString("N");
        }
    }
}
