/*
 * Builds candles in memory from incoming ask quotes, per goods id and per CandleKind.
 * CalculateSymbolForCandle takes each quote, asks every registered CalculateCondition for the
 * bucket time of the quote's AskTime, and either updates the candle with that CreateTime or
 * creates a new one. GetSymbolByGoodIdAndType copies a buffer into a new list for callers. A timer
 * prints buffer sizes to the console every ten seconds, and it shares a lock on the outer
 * dictionary with quote handling.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.USPClientDataController
{
    /*K线缓存
     * 1.每分钟缓存每个产品的报价和时间
     * 2.根据不同的时间跨度
     * 3.每个K线包含开收盘价,最高价和最低价
     * */
    class ClientCandleCache
    {
        #region 私有变量和构造

        /// <summary>
        /// One condition per CandleKind; each supplies the bucket time for a quote and the Capacity
        /// used when a new buffer is created.
        /// </summary>
        private readonly SerializableDictionary<CandleKind, CalculateCondition> _mCalculateCondition;

        /// <summary>
        /// Outer key is the goods id (the quote's SymbolId); the inner dictionary holds one buffer
        /// of candles per CandleKind.
        /// </summary>
        private readonly SerializableDictionary<int /*GoodsId*/, SerializableDictionary<CandleKind, FifoBuffer<CandleEntity>>> _allGoodsHistorySymbol;

        private readonly Timer _showCandleTimer;

        public ClientCandleCache()
        {
            if (_allGoodsHistorySymbol == null)
                _allGoodsHistorySymbol = new SerializableDictionary<int, SerializableDictionary<CandleKind, FifoBuffer<CandleEntity>>>();

            if (_showCandleTimer == null)
                _showCandleTimer = new Timer(ShowCandle, null, 10000, 10000);

            _mCalculateCondition = new SerializableDictionary<CandleKind, CalculateCondition>();
            _mCalculateCondition.Add(CandleKind.D1, new CalculateConditionD1());
            _mCalculateCondition.Add(CandleKind.H1, new CalculateConditionH1());
            _mCalculateCondition.Add(CandleKind.H2, new CalculateConditionH2());
            _mCalculateCondition.Add(CandleKind.H4, new CalculateConditionH4());
            _mCalculateCondition.Add(CandleKind.M1, new CalculateConditionM1());
            _mCalculateCondition.Add(CandleKind.M15, new CalculateConditionM15());
            _mCalculateCondition.Add(CandleKind.M30, new CalculateConditionM30());
            _mCalculateCondition.Add(CandleKind.M5, new CalculateConditionM5());
            _mCalculateCondition.Add(CandleKind.Mn, new CalculateConditionMn());
            _mCalculateCondition.Add(CandleKind.W, new CalculateConditionW());
        }

        /// <summary>
        /// Runs on a timer thread while quotes may still be adding entries, so it holds the same
        /// lock as quote handling during the enumeration.
        /// </summary>
        private void ShowCandle(object e)
        {
            Console.WriteLine(_allGoodsHistorySymbol.Count);
            lock (_allGoodsHistorySymbol)
            foreach (KeyValuePair<int, SerializableDictionary<CandleKind, FifoBuffer<CandleEntity>>> vKeyValuePair in _allGoodsHistorySymbol)
            {
                Console.WriteLine(vKeyValuePair.Key);
                // Prints each CandleKind with the number of candles held in its buffer.
                foreach (var candleKind in vKeyValuePair.Value)
                {
                    Console.WriteLine("{0},{1}",candleKind.Key,candleKind.Value.Count);
                }
            }
        }

        #endregion

        /// <summary>
        /// 获取指定产品在指定时间段的历史报价
        /// </summary>
        /// <param name="pGoodsId"></param>
        /// <param name="pType"></param>
        /// <returns></returns>
        public List<CandleEntity> GetSymbolByGoodIdAndType(int pGoodsId, CandleKind pType)
        {
            // Returns a fresh list, so callers can change the result without touching the cache;
            // an unknown id, an unknown kind or an empty buffer all give an empty list.
            if (_allGoodsHistorySymbol.ContainsKey(pGoodsId) && _allGoodsHistorySymbol[pGoodsId].ContainsKey(pType))
            {
                var vCandleEntities = _allGoodsHistorySymbol[pGoodsId][pType];
                if (vCandleEntities.Count > 0)
                {
                    List<CandleEntity> vResult = new List<CandleEntity>();
                    foreach (CandleEntity vCandleEntity in vCandleEntities)
                    {
                        vResult.Add(vCandleEntity);
                    }
                    return vResult;
                }
            }
            return new List<CandleEntity>();
        }

        public void CalculateSymbolForCandle(ImmediatelyPriceExpand e)
        {
            // The lock covers the loop over all conditions, so one quote's updates to every kind
            // finish before the timer enumerates the dictionary.
            lock (_allGoodsHistorySymbol)
            foreach (KeyValuePair<CandleKind, CalculateCondition> vCondition in _mCalculateCondition)
            {
                if (_allGoodsHistorySymbol.ContainsKey(e.SymbolId))
                {
                    if (_allGoodsHistorySymbol[e.SymbolId].ContainsKey(vCondition.Key))
                    {
                        var vCandleEntities = _allGoodsHistorySymbol[e.SymbolId][vCondition.Key];
                        if (vCandleEntities.Count > 0)
                        {
                            var vContains = false;
                            // This is a linear scan. A quote belongs to a candle when that
                            // candle's CreateTime equals the condition's bucket time, and the scan
                            // stops at the first match.
                            foreach (var vCandleEntity in vCandleEntities)
                            {
                                if (vCandleEntity.CreateTime == vCondition.Value.CalculateDateTime(e.AskTime))
                                {
                                    // The ask is cast from decimal to double. For example, a
                                    // candle with high 1.6 and low 1.4 that gets ask 1.7 ends with
                                    // close 1.7, high 1.7 and low 1.4.
                                    vCandleEntity.ClosePrice = (double)e.Ask;
                                    vCandleEntity.HighPrice = Math.Max(vCandleEntity.HighPrice, (double)e.Ask);
                                    vCandleEntity.LowPrice = Math.Min(vCandleEntity.LowPrice, (double)e.Ask);
                                    vContains = true; break;
                                }
                            }
                            // No candle has this bucket time, so the quote starts a new period,
                            // and that candle is appended to the existing buffer for this kind.
                            if (vContains == false)
                            {
                                FifoBuffer<CandleEntity> vNewCandleEntities = new FifoBuffer<CandleEntity>(vCondition.Value.Capacity);
                                var vNewCandleEntity = new CandleEntity((double)e.Ask, vCondition.Value.CalculateDateTime(e.AskTime));
                                vNewCandleEntity.GoodsID=e.SymbolId;
                                vNewCandleEntities.Add(vNewCandleEntity);
                                _allGoodsHistorySymbol[e.SymbolId][vCondition.Key].Add(vNewCandleEntity);
                            }
                        }
                    }
                    else
                    {
                        // The goods id is already known but this kind has no buffer yet, so a
                        // buffer sized by the condition's Capacity is created holding one candle.
                        FifoBuffer<CandleEntity> vNewCandleEntities = new FifoBuffer<CandleEntity>(vCondition.Value.Capacity);
                        var vNewCandleEntity = new CandleEntity((double)e.Ask, vCondition.Value.CalculateDateTime(e.AskTime));
                        vNewCandleEntity.GoodsID = e.SymbolId;
                        vNewCandleEntities.Add(vNewCandleEntity);
                        _allGoodsHistorySymbol[e.SymbolId].Add(vCondition.Key, vNewCandleEntities);
                    }
                }
                else
                {
                    // This branch runs only for the first condition handled for a new goods id. On
                    // that same call, the rest of the conditions take the branch above, so the
                    // first quote for an id fills every kind with one candle each.
                    SerializableDictionary<CandleKind, FifoBuffer<CandleEntity>> vNewCandleKind = new SerializableDictionary<CandleKind, FifoBuffer<CandleEntity>>();

                    FifoBuffer<CandleEntity> vNewCandleEntities = new FifoBuffer<CandleEntity>(vCondition.Value.Capacity);
                    var vNewCandleEntity = new CandleEntity((double)e.Ask, vCondition.Value.CalculateDateTime(e.AskTime));
                    vNewCandleEntity.GoodsID = e.SymbolId;
                    vNewCandleEntities.Add(vNewCandleEntity);

                    vNewCandleKind.Add(vCondition.Key, vNewCandleEntities);
                    _allGoodsHistorySymbol.Add(e.SymbolId, vNewCandleKind);
                }
            }
        }

        public static ClientCandleCache Instance
        {
            get { return SingletonT<ClientCandleCache>.Instance; }
        }
    }
}
