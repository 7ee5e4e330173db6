/*
 * Turns server payloads into lists of IPlatformBase entities, filtering each batch by the concrete
 * type that its table type calls for. ResolveSegment is a stateless singleton that works on one
 * DataSegment at a time. ResolveDataSegment appends the filtered items to ClientCacheEx under
 * fixed string keys, while ResolveDataSegment2 hands candle lists back to the caller in a tuple
 * instead of caching them. ResolveClientUserLoginExpand walks a batch of MessagePackage objects
 * and converts each by its TablesTypes into typed orders or login history, which it stores in its
 * own dictionary under "View..." keys. It also keeps the ClientUtilityEntityNetTran item, and
 * callers read both results through GetOrderList and ResolveForUserInit after Resolve returns.
 */
using System.Collections.Generic;
using NBear.Mapping;
using MiveDex.UniversalEntityV2.Net;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.USPClientDataController
{
    /// <summary>
    /// 解析 DataSegment中 返回的业务数据
    /// 
    /// 1,部分返回结果，用于为客户端本地缓存赋值
    /// 2,提供额外解析方法，用于K线数据的返回
    /// </summary>
    public sealed class ResolveSegment
    {
        #region SingletonT
        /// <summary>
        /// Instance delegates to SingletonT, so every caller shares one ResolveSegment; the class
        /// has no fields, so sharing it carries no state between calls.
        /// </summary>
        public static ResolveSegment Instance { get { return MiveDex.UniversalV2.SingletonT<ResolveSegment>.Instance; } }
        #endregion

        /// <summary>
        /// Keeps only items that are CandleEntityNet, in enumeration order, and silently drops all
        /// others. A null segment gives (false, null); otherwise the result is (true, list), and
        /// the list may be empty. Example: items [candle A, order B, candle C] give (true, [A, C]).
        /// </summary>
        private Tuple<bool, IList<IPlatformBase>> ResolveSymboleHistory(DataSegment e)
        {
            Tuple<bool, IList<IPlatformBase>> flag = new Tuple<bool, IList<IPlatformBase>>(false, null);
            if (e == null) return flag;

            IList<IPlatformBase> candleTemp = new List<IPlatformBase>();
            foreach (var ix in e.Items)
            {
                var candle = ix as CandleEntityNet;
                if (candle != null)
                {
                    candleTemp.Add(candle);
                }
            }
            flag = new Tuple<bool, IList<IPlatformBase>>(true, candleTemp);

            return flag;
        }

        /// <summary>
        /// 返回 Tuple<请求K线合成数据/订阅行情, 执行操作是否成功>
        /// </summary>
        /// <param name="e"></param>
        public Tuple<bool, bool, IList<IPlatformBase>> ResolveDataSegment2(DataSegment e)
        {
            // This default is returned for any DataTablesType not listed below, so callers must
            // check First before using the list.
            Tuple<bool, bool, IList<IPlatformBase>> flag = new Tuple<bool, bool, IList<IPlatformBase>>(false, false, null);

            switch (e.DataTablesType)
            {
                //请求历史行情/倍数历史行情 的返回包处理
                case TsNetDataTablesType.ExchngCandle_SymbleHistory:
                // All six history, multiple-history and realtime-subscription variants share one
                // path: the candles are extracted and the result becomes (true, true, candles).
                case TsNetDataTablesType.ExchngCandle_MultipleHistory:
                case TsNetDataTablesType.ExchngCandle_FlushMutilpleHistory:
                case TsNetDataTablesType.ExchngCandle_SubscribeRealtime:
                case TsNetDataTablesType.ExchngCandle_FlushSymboleHistory:
                case TsNetDataTablesType.ExchngCandle_FlushSubscribeRealtime:
                    {
                        var symbleHistory = this.ResolveSymboleHistory(e);
                        // On successful extraction both flags are set to true and the candle list
                        // is the third element; that list can be empty.
                        if (symbleHistory.First)
                        {
                            flag = new Tuple<bool, bool, IList<IPlatformBase>>(true, true, symbleHistory.Second);
                        }
                    }
                    break;
                // Custom index candles use the same extraction and give the same tuple shape as
                // the cases above, so the returned value does not show which kind of request
                // produced it.
                case TsNetDataTablesType.ExchngCandle_CustomerIndex:
                case TsNetDataTablesType.ExchngCandle_CustomerIndexHistory:
                    {
                        var symbleHistory = this.ResolveSymboleHistory(e);
                        if (symbleHistory.First)
                        {
                            flag = new Tuple<bool, bool, IList<IPlatformBase>>(true, true, symbleHistory.Second);
                        }
                    }
                    break;
            }

            return flag;
        }


        /// <summary>
        /// 解析返回数据并存入客户端缓存
        /// </summary>
        /// <param name="e"></param>
        public void ResolveDataSegment(DataSegment e)
        {
            // Each case filters e.Items down to one concrete entity type and passes the matches to
            // ClientCacheEx.Append under a fixed key. Items of other types are skipped, and
            // DataTablesType values with no case change nothing.
            switch (e.DataTablesType)
            {
                case TsNetDataTablesType.CloseOrder:
                    var closeTemp = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var close = ix as Odr_CloseOrder;
                        if (close != null)
                        {
                            closeTemp.Add(close);
                        }
                    }
                    // The list is passed to Append even when no item matched.
                    ClientCacheEx.Instance.Append("_CloseOrder", closeTemp);
                    break;
                case TsNetDataTablesType.PositionOrder:
                    var posTemp = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var pos = ix as Odr_PositionOrder;
                        if (pos != null)
                        {
                            posTemp.Add(pos);
                        }
                    }
                    ClientCacheEx.Instance.Append("_PositionOrder", posTemp);
                    break;
                case TsNetDataTablesType.LimitOrder:
                    var limitTemp = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var limit = ix as Odr_LimitOrder;
                        if (limit != null)
                        {
                            limitTemp.Add(limit);
                        }
                    }
                    ClientCacheEx.Instance.Append("_LimitOrder", limitTemp);
                    break;
                // CustomerIndexHistory and MultipleHistory candles share the "_CandleEntityNet"
                // key. These are the only candle table types that this method caches; the other
                // candle types reach callers only through ResolveDataSegment2.
                case TsNetDataTablesType.ExchngCandle_CustomerIndexHistory:
                    var realCandleTemp = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var realCandle = ix as CandleEntityNet;
                        if (realCandle != null)
                        {
                            realCandleTemp.Add(realCandle);
                        }
                    }
                    ClientCacheEx.Instance.Append("_CandleEntityNet", realCandleTemp);
                    break;
                case TsNetDataTablesType.ExchngCandle_MultipleHistory:
                    var symbolCandleTemp = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var symbolCandle = ix as CandleEntityNet;
                        if (symbolCandle != null)
                        {
                            symbolCandleTemp.Add(symbolCandle);
                        }
                    }
                    ClientCacheEx.Instance.Append("_CandleEntityNet", symbolCandleTemp);
                    break;
                case TsNetDataTablesType.UserLoginAndExitHistory:
                    var login = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var loginHistory = ix as TB_UserLoginAndExitHistory;
                        if (loginHistory != null)
                        {
                            login.Add(loginHistory);
                        }
                    }
                    ClientCacheEx.Instance.Append("_UserLoginAndExitHistory", login);
                    break;
                case TsNetDataTablesType.UserLoginCheck:
                    var userLoginCheck = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var check = ix as UserLoginCheck;
                        if (check != null)
                        {
                            userLoginCheck.Add(check);
                        }
                    }
                    // This is the only case that removes its key before appending, so the entry
                    // under "_UserLoginCheck" is cleared before the new check results are added.
                    ClientCacheEx.Instance.Remove("_UserLoginCheck");
                    ClientCacheEx.Instance.Append("_UserLoginCheck", userLoginCheck);
                    break;
                #region DeliveryOrder
                case TsNetDataTablesType.DeliveryOrder:
                    var DeliveryOrder = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var delivery = ix as Odr_DeliveryOrder;
                        if (delivery != null)
                        {
                            DeliveryOrder.Add(delivery);
                        }
                    }
                    ClientCacheEx.Instance.Append("_DeliveryOrder", DeliveryOrder);
                    break;
                #endregion
                // Here the cache key is the enum member's name from ToString() rather than an
                // underscore literal.
                case TsNetDataTablesType.ClientUtilityEntityNetTran:
                    var listT = new List<IPlatformBase>();
                    foreach (var ix in e.Items)
                    {
                        var clientUtilityEntityNetTran = ix as ClientUtilityEntityNetTran;
                        if (clientUtilityEntityNetTran != null)
                        {
                            listT.Add(clientUtilityEntityNetTran);
                            ClientCacheEx.Instance.Append(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString(), listT);
                        }
                    }
                    break;
            }

            return;
        }


    }

    /// <summary>
    /// 解析由MessagePackage[]转换的IList对象集, 用于批量转存数据
    /// 
    /// 服务器接口返回 前台请求的 用户相关的业务数据
    ///     用户持仓列表
    ///     用户平仓列表
    ///     用户的限价委托列表
    ///     用户登录及退出历史
    /// </summary>
    public sealed class ResolveClientUserLoginExpand
    {
        /// <summary>
        /// Holds one list per "View..." key, with an initial capacity of 32, and lasts as long as
        /// the object. GetOrderList returns this same instance, so callers see, and can change, the
        /// stored lists.
        /// </summary>
        private readonly Dictionary<string, IList<IPlatformBase>> _mOrderList = new Dictionary<string, IList<IPlatformBase>>(32);
        /// <summary>
        /// Backing field for ResolveForUserInit; it stays null until Resolve meets a
        /// ClientUtilityEntityNetTran package whose first value has that type.
        /// </summary>
        private ClientUtilityEntityNetTran _mClientUtilityEntityNetTran;

        /// <summary>
        /// 解析合约持仓，平仓，限价当前委托，登录历史及附加数据
        /// </summary>
        /// <param name="pPackageList"></param>
        public bool Resolve(IList<MessagePackage> pPackageList)
        {
            // pPackageList itself must not be null. Packages that are null or have no Values are
            // skipped before the switch on TablesTypes.
            foreach (MessagePackage tPack in pPackageList)
            {
                if (tPack == null || tPack.Values == null || tPack.Values.Count <= 0)
                    continue;

                switch (tPack.TablesTypes)
                {
                    case TsNetDataTablesType.PositionOrder:
                        IList<IPlatformBase> tPosList = new List<IPlatformBase>();
                        Odr_PositionOrder[] positions =
                            ObjectConvertor.ToList<Odr_PositionOrder, Odr_PositionOrder>(tPack.Values).ToArray();

                        // continue moves on to the next package, so a conversion that yields
                        // nothing adds no key to the dictionary.
                        if (positions == null || positions.Length <= 0) continue;

                        foreach (Odr_PositionOrder odr_PositionOrder in positions)
                        {
                            tPosList.Add(odr_PositionOrder);
                        }

                        // Dictionary.Add throws ArgumentException when the key already exists.
                        // Each of the four table types can therefore be stored once per instance,
                        // counting all Resolve calls on that object.
                        this._mOrderList.Add("ViewPositionOrder", tPosList);
                        break;
                    case TsNetDataTablesType.CloseOrder:
                        if (tPack.Values == null || tPack.Values.Count <= 0) continue;

                        IList<IPlatformBase> tCloseList = new List<IPlatformBase>();
                        Odr_CloseOrder[] closes =
                            ObjectConvertor.ToList<Odr_CloseOrder, Odr_CloseOrder>(tPack.Values).ToArray();

                        if (closes == null || closes.Length <= 0) continue;

                        foreach (Odr_CloseOrder odr_CloseOrder in closes)
                        {
                            tCloseList.Add(odr_CloseOrder);
                        }

                        this._mOrderList.Add("ViewCloseOrder", tCloseList);
                        break;
                    case TsNetDataTablesType.LimitOrder:
                        IList<IPlatformBase> tLimitList = new List<IPlatformBase>();
                        Odr_LimitOrder[] limits = ObjectConvertor.ToList<Odr_LimitOrder, Odr_LimitOrder>(tPack.Values).ToArray();

                        if (limits == null || limits.Length <= 0) continue;

                        foreach (Odr_LimitOrder odr_LimitOrder in limits)
                        {
                            tLimitList.Add(odr_LimitOrder);
                        }

                        this._mOrderList.Add("ViewLimitOrder", tLimitList);
                        break;
                    case TsNetDataTablesType.UserLoginAndExitHistory:
                        IList<IPlatformBase> tLoginHostList = new List<IPlatformBase>();
                        TB_UserLoginAndExitHistory[] UserLoginAndExitHistory = ObjectConvertor.ToList<TB_UserLoginAndExitHistory, TB_UserLoginAndExitHistory>(tPack.Values).ToArray();

                        if (UserLoginAndExitHistory == null || UserLoginAndExitHistory.Length <= 0) continue;

                        foreach (TB_UserLoginAndExitHistory loginHistory in UserLoginAndExitHistory)
                        {
                            tLoginHostList.Add(loginHistory);
                        }

                        this._mOrderList.Add("ViewUserLoginAndExitHistory", tLoginHostList);
                        break;
                    case TsNetDataTablesType.ClientUtilityEntityNetTran:
                        // Only the first value of the package is examined; any further values are
                        // ignored, and a later matching package replaces the stored item.
                        var clientUtilityEntityNetTran = tPack.Values[0] as ClientUtilityEntityNetTran;
                        if (clientUtilityEntityNetTran != null)
                        {
                            ResolveForUserInit = clientUtilityEntityNetTran;
                        }
                        break;
                }
            }

            // Always returns true; problems show up only as thrown exceptions or as keys missing
            // from GetOrderList.
            return true;
        }

        /// <summary>
        /// 同步请求的数据返回集
        /// </summary>
        public Dictionary<string, IList<IPlatformBase>> GetOrderList { get { return this._mOrderList; } }

        /// <summary>
        /// Set only inside Resolve and read by callers afterwards; it is null if no matching
        /// package has been seen.
        /// </summary>
        public ClientUtilityEntityNetTran ResolveForUserInit
        {
            get
            {
                return this._mClientUtilityEntityNetTran;
            }
            private set
            {
                this._mClientUtilityEntityNetTran = value;
            }
        }
    }
}
