// Part of the stand-in for the trading server (which cannot be had): quotes, candle history and time
// trend. Every QuoteIntervalMs each goods moves on and its quote (ImmediatelyPriceExpand) and trade
// (TimeTrendQuantity) go to every logged-in session; history and time trend are computed from the
// goods' own prices.
using System;
using System.Collections.Generic;
using System.Linq;
using MiveDex;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;

namespace TradeServer
{
    public sealed partial class TradeServer
    {
        /// <summary>Most candles sent for one history request.</summary>
        public const int MaxCandles = 900;

        /// <summary>Hook: called after each quote of a goods has been pushed (limit orders, stops).</summary>
        partial void OnQuote(Goods goods, ImmediatelyPriceExpand quote);

        private void Quote()
        {
            DateTime last = DateTime.Now;
            while (!_stopping.WaitOne(Settings.QuoteIntervalMs))
            {
                DateTime now = DateTime.Now;
                foreach (Goods goods in Settings.Goods)
                {
                    try
                    {
                        Publish(goods, goods.Tick(now, (now - last).TotalSeconds));
                    }
                    catch (Exception e)
                    {
                        Log("quote of {0} failed: {1}", goods.Id, e);
                    }
                }
                last = now;
            }
        }

        private void On(Session session, SymbolHistoryRequest request)
        {
            Goods goods = FindGoods(request.GoodsId);
            TsNetDataTablesType? table = Goods.TableOf(request.SymbolType);
            if (goods == null || table == null)
            {
                session.Send(Error("没有该商品或K线周期: " + request.GoodsId + " " + request.SymbolType));
                return;
            }
            session.Send(ChartHistory(table.Value, goods.Candles(request.SymbolType, MaxCandles)));
        }

        private void On(Session session, TimeTrendRequestEntity request)
        {
            Goods goods = FindGoods(request.GoodsId);
            if (goods == null)
            {
                session.Send(Error("没有该商品: " + request.GoodsId));
                return;
            }
            session.Send(ChartHistory(TsNetDataTablesType.TimeTrend, new[] { goods.TimeTrend() }));
        }

        /// <summary>Sign of life: the session notes the time of every frame, nothing else to do.</summary>
        private void On(Session session, Ol alive)
        {
        }

        private static MessageDataExpand ChartHistory(TsNetDataTablesType table, IEnumerable<IIPlatformEntity> values)
        {
            var reply = new MessageDataExpand { MessageId = Guid.NewGuid().ToString("N"), MessageCategory = MessagePackageGroup.CategoryChartHistory, Status = true };
            reply.MessagePackageList.Add(new MessagePackage { TablesTypes = table, Values = values.ToList() });
            return reply;
        }
    }
}
