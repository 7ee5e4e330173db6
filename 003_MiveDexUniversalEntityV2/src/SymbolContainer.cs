/*
 * Keeps per-commodity quote state built from incoming price ticks, shared through the SingletonT
 * instance. TryInit must come first. It registers the commodity list and seeds the last and
 * previous tick for the tick's goods id. TryAddOrUpdate then moves the last tick into the previous
 * slot, stores the new one, and appends a derived ImPriceExpandExt to the buffer of each commodity
 * with that goods id. The getters read back by message id, by commodity GUID or, for the previous
 * tick, by goods id.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    public sealed class SymbolContainer
    {
        #region 单例

        /// <summary>
        /// Instances made with the public constructor hold their own dictionaries and share nothing
        /// with this one.
        /// </summary>
        public static SymbolContainer Instance
        {
            get { return SingletonT<SymbolContainer>.Instance; }
        }
        #endregion
        /// <summary>
        /// Keyed by commodity GUID. Each FifoBuffer is created with 24 and holds the derived quotes
        /// for that commodity.
        /// </summary>
        readonly Dictionary<string, FifoBuffer<ImPriceExpandExt>> _mImmPriceList;
        private readonly Dictionary<string, TB_CommodityInfo> _mcCommodityInfoList;
        readonly Dictionary<int, ImmediatelyPriceExpand> _mImmLastPriceList;
        readonly Dictionary<int, ImmediatelyPriceExpand> _mImmPenultPriceList;

        public void TryAddOrUpdate(ImmediatelyPriceExpand e)
        {
            // No commodities are registered yet, so the tick is dropped and the last and previous
            // maps stay untouched.
            if (_mcCommodityInfoList.Count <= 0)
            {
                return;
            }

            //先加上最新的
            _mImmPenultPriceList[e.SymbolId] = _mImmLastPriceList[e.SymbolId];
            // The previous slot must copy the old value before this overwrite. That read throws
            // KeyNotFoundException unless TryInit has stored this SymbolId. Trace: after TryInit
            // with tick A, tick B leaves previous A and last B, and tick C leaves previous B and
            // last C.
            _mImmLastPriceList[e.SymbolId] = e;

            // Several commodities can share one goods id, and each one gets its own entry in its
            // own buffer.
            foreach (KeyValuePair<string, TB_CommodityInfo> kv in _mcCommodityInfoList)
            {
                if (kv.Value.Col_Int_GoodsID == e.SymbolId)
                {
                    // Bid comes from BidAskCalculateUtils.GetPointSet with 2 and the Ask plus the
                    // commodity's spread. For Ask 100 and spread 0.5 the call receives 100.5.
                    ImPriceExpandExt immPriceExpandExt = new ImPriceExpandExt
                    {
                        Ask = e.Ask,
                        AskTime = e.AskTime,
                        Bid = BidAskCalculateUtils.GetPointSet(2, e.Ask + kv.Value.Col_Flo_CommoditySpread),
                        MessageId = e.MessageId,
                        SymbolId = e.SymbolId
                    };

                    //行情缓冲
                    if (_mImmPriceList.ContainsKey(kv.Value.Col_Nva_CommodityGUID))
                    {
                        _mImmPriceList[kv.Value.Col_Nva_CommodityGUID].Add(immPriceExpandExt);
                    }
                    else
                    {
                        FifoBuffer<ImPriceExpandExt> immPriceExpandExtList = new FifoBuffer<ImPriceExpandExt>(24) { immPriceExpandExt };
                        _mImmPriceList.Add(kv.Value.Col_Nva_CommodityGUID, immPriceExpandExtList);
                    }
                }
            }
        }

        public void TryInit(ImmediatelyPriceExpand e, List<TB_CommodityInfo> ecList)
        {
            if (ecList.Count <= 0)
            {
                return;
            }

            foreach (TB_CommodityInfo commodityInfo in ecList)
            {
                // A GUID already registered keeps its first TB_CommodityInfo, so later lists do
                // not change its spread or goods id.
                if (!_mcCommodityInfoList.ContainsKey(commodityInfo.Col_Nva_CommodityGUID))
                {
                    _mcCommodityInfoList.Add(commodityInfo.Col_Nva_CommodityGUID, commodityInfo);
                }
            }


            foreach (TB_CommodityInfo commInfo in ecList)
            {
                if (e.SymbolId == commInfo.Col_Int_GoodsID)
                {
                    ImPriceExpandExt immPriceExpandExt = new ImPriceExpandExt
                    {
                        Ask = e.Ask,
                        AskTime = e.AskTime,
                        Bid = BidAskCalculateUtils.GetPointSet(2, e.Ask + commInfo.Col_Flo_CommoditySpread),
                        MessageId = e.MessageId,
                        SymbolId = e.SymbolId
                    };

                    //行情缓冲
                    if (_mImmPriceList.ContainsKey(commInfo.Col_Nva_CommodityGUID))
                    {
                        _mImmPriceList[commInfo.Col_Nva_CommodityGUID].Add(immPriceExpandExt);
                    }
                    else
                    {
                        FifoBuffer<ImPriceExpandExt> immPriceExpandExtList = new FifoBuffer<ImPriceExpandExt>(24) { immPriceExpandExt };
                        _mImmPriceList.Add(commInfo.Col_Nva_CommodityGUID, immPriceExpandExtList);
                    }

                    //设置最新值及上次值
                    _mImmLastPriceList[commInfo.Col_Int_GoodsID] = e;
                    // Both slots get the same tick, which gives TryAddOrUpdate a last value to
                    // move into the previous slot.
                    _mImmPenultPriceList[commInfo.Col_Int_GoodsID] = e;
                }
            }

        }

        public ImPriceExpandExt GetSymbolByImmPriceMessageId(string pMessageId)
        {
            if (!string.IsNullOrEmpty(pMessageId))
            {
                // Scans every buffer in dictionary order and returns the first quote with this
                // message id. A null or empty id, or no match, gives null.
                foreach (var list in _mImmPriceList.Values)
                {
                    foreach (var e in list)
                    {
                        if (e.MessageId == pMessageId)
                        {
                            return e;
                        }
                    }
                }
            }

            return null;
        }

        public ImmediatelyPriceExpand GetSymbolByGoodsId(int goodsId)
        {
            // Returns the previous tick, not the latest. Right after TryInit it is the seeding
            // tick, and after one TryAddOrUpdate it is still that tick.
            if (_mImmPenultPriceList.ContainsKey(goodsId))
            {
                return _mImmPenultPriceList[goodsId];
            }

            return null;
        }

        public ImPriceExpandExt GetSymbolByCommInfoGuid(string pCommodityGuid)
        {
            if (!string.IsNullOrEmpty(pCommodityGuid) && _mImmPriceList.ContainsKey(pCommodityGuid))
            {
                if (_mImmPriceList[pCommodityGuid].Count > 0)
                {
                    // Returns index 0 of the commodity's buffer. An empty or unknown GUID, or an
                    // empty buffer, gives null.
                    return _mImmPriceList[pCommodityGuid][0];
                }
            }

            return null;
        }

        public SymbolContainer()
        {
            _mImmPriceList = new Dictionary<string, FifoBuffer<ImPriceExpandExt>>(24);
            _mImmPenultPriceList = new Dictionary<int, ImmediatelyPriceExpand>(24);
            _mImmLastPriceList = new Dictionary<int, ImmediatelyPriceExpand>(24);
            _mcCommodityInfoList = new Dictionary<string, TB_CommodityInfo>(24);
            
        }
    }
}
