/*
 * Stores and reads candle collections in the inherited ClientCache, keyed by the CandleKind's
 * string name. SaveCandle widens each CandleEntityNet to IPlatformBase before calling Add, and
 * CandleList reads the list back with Get and casts each item back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MiveDex.UPracticalClientV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.USPClientDataController
{
    public sealed class ClientCacheEx : ClientCache
    {
        static bool _misInstance;
        /// <summary>
        /// The static flag lets the constructor succeed once per process; any later construction
        /// throws, so callers must go through Instance.
        /// </summary>
        public ClientCacheEx()
        {
            if (_misInstance)
            {
                throw new Exception("已经实例化化了");
            }
            _misInstance = true;
        }
        public static ClientCacheEx Instance
        {
            get { return SingletonT<ClientCacheEx>.Instance; }
        }

        public void SaveCandle(CandleKind e, Collection<CandleEntityNet> p)
        {

            // An empty collection is never passed to Add.
            if (p.Count > 0)
            {
                IList<IPlatformBase> vList = new List<IPlatformBase>();
                foreach (var candleEntityNet in p)
                {
                    vList.Add(candleEntityNet);
                }
                Add(e.ToString(), vList);
            }
        }

        /// <summary>
        /// Returns an empty collection when the key is absent or empty, and drops any stored item
        /// that is not a CandleEntityNet.
        /// </summary>
        public Collection<CandleEntityNet> CandleList(CandleKind e)
        {
            Collection<CandleEntityNet> vResult = new Collection<CandleEntityNet>();
            IList<IPlatformBase> vList = Get(e.ToString());
            if (vList != null && vList.Count > 0)
            {
                CandleEntityNet vType;
                foreach (var vPlatformBase in vList)
                {
                    vType = vPlatformBase as CandleEntityNet;
                    if (vType != null)
                        vResult.Add(vType);
                }
            }
            return vResult;
        }
    }
}
