// Part of the stand-in for the trading server (which cannot be had): market and limit orders, limit
// triggers, stop loss / take profit, forced liquidation and the overnight interest, all computed from
// the accounts and quotes it keeps. Replies and pushes go to every session of the account:
//   MessageDataExpand { Status = true, MessageCategory = CategoryOrder, MessagePackageList = packages
//   PositionOrder / LimitOrder / CloseOrder / DeliveryOrder (AddNew, UpDate or Remove), AccountInfo (the account's
//   TB_AccountInfo), MessageNotify (the fill pop-up, MessageTitle = the new position's number),
//   ForcedLiquidation (the positions closed) }; a refused request gets MessageErrorExpand with the reason.
// Limit kinds (StopLossAndProfitType): 1 buy when the price falls to the limit, 2 sell when it rises
// to it, 3 buy when it rises to it, 4 sell when it falls to it; a filled limit opens at its limit price.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;

namespace TradeServer
{
    public sealed partial class TradeServer
    {
        private static int _orderCount;

        /// <summary>Moves the goods' price to ask and handles the quote as the quote timer does.</summary>
        public void PushQuote(Goods goods, decimal ask)
        {
            Publish(goods, goods.MoveTo(DateTime.Now, ask));
        }

        /// <summary>Pushes the goods' latest quote and trade to every logged-in session, then runs the limits and stops.</summary>
        private void Publish(Goods goods, TimeTrendQuantity trade)
        {
            ImmediatelyPriceExpand quote = goods.Last;
            Broadcast(quote);
            Broadcast(trade);
            OnQuote(goods, quote);
        }

        partial void AddLoginTables(Session session, Account account, List<KeyValuePair<TsNetDataTablesType, IList<IIPlatformEntity>>> tables)
        {
            lock (account)
            {
                tables.Add(Table(TsNetDataTablesType.PositionOrder, account.Positions.ToArray()));
                tables.Add(Table(TsNetDataTablesType.CloseOrder, account.Closed.ToArray()));
                tables.Add(Table(TsNetDataTablesType.LimitOrder, account.Limits.ToArray()));
                tables.Add(Table(TsNetDataTablesType.DeliveryOrder, account.Deliveries.ToArray()));
            }
        }

        private void On(Session session, NetPositionOrder order)
        {
            Account account = session.Account;
            Goods goods = FindGoods(order.CommodityGuid);
            ImmediatelyPriceExpand quote = goods == null ? null : goods.Ticks.FirstOrDefault(q => q.MessageId == order.SymbolMessageId);
            int side = order.TypeOfTrade;
            string error = account == null || account.Guid != order.UserGuid ? "用户未登录"
                : goods == null ? "商品不存在或不可交易"
                : side != 1 && side != -1 ? "买卖方向不正确"
                : order.HoldQuantity <= 0 ? "下单数量不正确"
                : quote == null ? "行情已过期，请重新下单"
                : order.HoldPositionPrice != goods.OpenPrice(side, quote) ? "下单价格与行情不符"
                : StopError(goods, side, order.HoldPositionPrice, order.StopLossPrice, order.StopProfitPrice);
            MessageDataExpand reply = null;
            if (error == null)
            {
                lock (account)
                {
                    decimal price = order.HoldPositionPrice, quantity = order.HoldQuantity;
                    if (goods.MarginOf(price, quantity) + goods.CommissionOf(price, quantity) > account.Balance)
                    {
                        error = "可用预付款不足";
                    }
                    else
                    {
                        Odr_PositionOrder position = Open(account, goods, side, quantity, price, order.StopLossPrice, order.StopProfitPrice, session.RemoteAddress);
                        reply = Data(MessagePackageGroup.CategoryOrder, Package(TsNetDataTablesType.PositionOrder, DataAction.AddNew, position),
                            AccountPackage(account), FillNotice(position));
                    }
                }
            }
            Answer(session, account, reply, error);
        }

        private void On(Session session, NetLimitOrder order)
        {
            Account account = session.Account;
            Goods goods = FindGoods(order.LoCommodityGuid);
            ImmediatelyPriceExpand quote = goods == null ? null : goods.Ticks.FirstOrDefault(q => q.MessageId == order.SymbolMessageId);
            int kind = order.StopLossAndProfitType, side = kind == 1 || kind == 3 ? 1 : -1;
            decimal limit = order.LoLimitPrice, quantity = order.LoQuantity;
            string error = account == null || account.Guid != order.LoUserGuid ? "用户未登录"
                : goods == null ? "商品不存在或不可交易"
                : kind < 1 || kind > 4 || order.LoTypeOfTrade != side ? "委托类型不正确"
                : quantity <= 0 ? "下单数量不正确"
                : quote == null ? "行情已过期，请重新下单"
                : KindOf(goods, side, limit, quote) != kind ? "委托价格与委托类型不符"
                : StopError(goods, side, limit, order.LoStopLossPrice, order.LoStopProfitPrice);
            MessageDataExpand reply = null;
            if (error == null)
            {
                lock (account)
                {
                    decimal frozen = goods.MarginOf(limit, quantity) + goods.CommissionOf(limit, quantity);
                    if (frozen > account.Balance)
                    {
                        error = "可用预付款不足";
                    }
                    else
                    {
                        DateTime now = DateTime.Now;
                        var limitOrder = new Odr_LimitOrder
                        {
                            Col_Nva_LimitOrderGUID = NewGuid(),
                            Col_Nva_LimitOrderNum = Number("L"),
                            Col_Nva_CommInfo_CommodityName = goods.Name,
                            Col_Nva_CommInfo_CommodityGUID = goods.Guid,
                            Col_Nva_TypeOFTradeName = TradeName(side),
                            Col_Int_TypeOFTrade = side,
                            Col_Int_Quantity = quantity,
                            Col_Flo_HoldPositionPrice = limit,
                            Col_Flo_LimitPrice = limit,
                            Col_Dec_FrozenCapital = frozen,
                            Col_Dat_Validity = goods.DayStart(now).AddDays(1),
                            Col_Nva_UserInfo_UserGUID = account.Guid,
                            Col_Nva_OperatorGUID = account.Guid,
                            Col_Nva_OperatorIP = session.RemoteAddress,
                            Col_Dat_CreateTime = now,
                            Col_Flo_StopLossPrice = order.LoStopLossPrice,
                            Col_Flo_StopProfitPrice = order.LoStopProfitPrice,
                            Col_Int_StopLossAndProfitType = kind,
                            Col_Int_GoodsID = goods.Id
                        };
                        account.Limits.Add(limitOrder);
                        account.Move("委托冻结", limitOrder.Col_Nva_LimitOrderNum, 0, frozen);
                        reply = Data(MessagePackageGroup.CategoryOrder, Package(TsNetDataTablesType.LimitOrder, DataAction.AddNew, limitOrder), AccountPackage(account));
                    }
                }
            }
            Answer(session, account, reply, error);
        }

        /// <summary>Action Remove cancels the limit order; otherwise its price (the kind follows from the price
        /// against the latest quote) and stops change (StopLossAndProfitType 0 both stops, 1 only the stop loss,
        /// 2 only the take profit; 0 as a price removes that stop).</summary>
        private void On(Session session, RequestModeifyLimitOdr request)
        {
            Account account = session.Account;
            if (account == null || account.Guid != request.UserGuid)
            {
                session.Send(Error("用户未登录"));
                return;
            }
            string error = null;
            MessageDataExpand reply = null;
            lock (account)
            {
                Odr_LimitOrder order = account.Limits.FirstOrDefault(l => l.Col_Nva_LimitOrderGUID == request.LimitOdrGuid);
                Goods goods = order == null ? null : FindGoods(order.Col_Int_GoodsID);
                if (goods == null)
                {
                    error = "委托单不存在或已成交";
                }
                else if (request.Action == DataAction.Remove)
                {
                    account.Limits.Remove(order);
                    account.Move("委托撤销", order.Col_Nva_LimitOrderNum, 0, -order.Col_Dec_FrozenCapital);
                    reply = Data(MessagePackageGroup.CategoryOrder, Package(TsNetDataTablesType.LimitOrder, DataAction.Remove, order), AccountPackage(account));
                }
                else
                {
                    int side = order.Col_Int_TypeOFTrade, kind = KindOf(goods, side, request.ModifyLimitPrice, goods.Last);
                    decimal limit = request.ModifyLimitPrice, quantity = order.Col_Int_Quantity;
                    decimal stopLoss = request.StopLossAndProfitType == 2 ? order.Col_Flo_StopLossPrice : request.StopLossPrice;
                    decimal stopProfit = request.StopLossAndProfitType == 1 ? order.Col_Flo_StopProfitPrice : request.StopProfitPrice;
                    decimal frozen = goods.MarginOf(limit, quantity) + goods.CommissionOf(limit, quantity);
                    error = kind == 0 ? "委托价格离现价太近" : StopError(goods, side, limit, stopLoss, stopProfit)
                        ?? (frozen - order.Col_Dec_FrozenCapital > account.Balance ? "可用预付款不足" : null);
                    if (error == null)
                    {
                        account.Move("委托修改", order.Col_Nva_LimitOrderNum, 0, frozen - order.Col_Dec_FrozenCapital);
                        order.Col_Flo_LimitPrice = order.Col_Flo_HoldPositionPrice = limit;
                        order.Col_Int_StopLossAndProfitType = kind;
                        order.Col_Flo_StopLossPrice = stopLoss;
                        order.Col_Flo_StopProfitPrice = stopProfit;
                        order.Col_Dec_FrozenCapital = frozen;
                        reply = Data(MessagePackageGroup.CategoryOrder, Package(TsNetDataTablesType.LimitOrder, DataAction.UpDate, order), AccountPackage(account));
                    }
                }
            }
            Answer(session, account, reply, error);
        }

        /// <summary>Action Remove takes the position away at the goods' latest quote: ModifyOperType 0 closes it
        /// (CloseOrderSaveTypes.CustomerFit), 1 delivers it (the goods are paid, a buy, or received, a sell, in full).</summary>
        private void On(Session session, RequestModeifyPosOdr request)
        {
            Account account = session.Account;
            if (account == null || account.Guid != request.UserGuid)
            {
                session.Send(Error("用户未登录"));
                return;
            }
            string error = null;
            MessageDataExpand reply = null;
            lock (account)
            {
                Odr_PositionOrder position = account.Positions.FirstOrDefault(p => p.Col_Nva_PositionOrderGUID == request.PosOdrGuid);
                Goods goods = position == null ? null : FindGoods(position.Col_Int_GoodsID);
                int side = position == null ? 0 : position.Col_Int_TypeOFTrade;
                decimal price = goods == null ? 0 : goods.ClosePrice(side, goods.Last), quantity = goods == null ? 0 : position.Col_Int_Quantity;
                error = goods == null ? "持仓单不存在或已平仓"
                    : request.Action != DataAction.Remove || (request.ModifyOperType != 0 && request.ModifyOperType != 1) ? "不支持的持仓单操作"
                    : request.ModifyOperType == 1 && side * price * quantity + goods.CommissionOf(price, quantity) > account.Balance + position.Col_Dec_OccupiedCapital ? "可用预付款不足"
                    : null;
                if (error == null)
                {
                    MessagePackage done = request.ModifyOperType == 0
                        ? Package(TsNetDataTablesType.CloseOrder, DataAction.AddNew, Close(account, goods, position, price, "客户平仓", CloseOrderSaveTypes.CustomerFit))
                        : Package(TsNetDataTablesType.DeliveryOrder, DataAction.AddNew, Deliver(account, goods, position, price, session.RemoteAddress));
                    reply = Data(MessagePackageGroup.CategoryOrder, done, Package(TsNetDataTablesType.PositionOrder, DataAction.Remove, position), AccountPackage(account));
                }
            }
            Answer(session, account, reply, error);
        }

        /// <summary>On every quote: fills or expires the goods' limit orders, closes the positions whose stop
        /// loss or take profit it reaches, charges interest at a new trading day, and liquidates an account
        /// whose money no longer covers its losses.</summary>
        partial void OnQuote(Goods goods, ImmediatelyPriceExpand quote)
        {
            bool newDay = goods.NewDay(quote.AskTime);
            List<Account> accounts;
            lock (Settings.Accounts)
            {
                accounts = Settings.Accounts.ToList();
            }
            foreach (Account account in accounts)
            {
                var packages = new List<MessagePackage>();
                lock (account)
                {
                    foreach (Odr_LimitOrder order in account.Limits.Where(l => l.Col_Int_GoodsID == goods.Id).ToList())
                    {
                        int kind = order.Col_Int_StopLossAndProfitType;
                        decimal price = goods.OpenPrice(order.Col_Int_TypeOFTrade, quote);
                        bool reached = kind == 1 || kind == 4 ? price <= order.Col_Flo_LimitPrice : price >= order.Col_Flo_LimitPrice;
                        if (!reached && quote.AskTime < order.Col_Dat_Validity)
                        {
                            continue;
                        }
                        account.Limits.Remove(order);
                        account.Move(reached ? "委托成交" : "委托过期", order.Col_Nva_LimitOrderNum, 0, -order.Col_Dec_FrozenCapital);
                        packages.Add(Package(TsNetDataTablesType.LimitOrder, DataAction.Remove, order));
                        if (reached)
                        {
                            Odr_PositionOrder position = Open(account, goods, order.Col_Int_TypeOFTrade, order.Col_Int_Quantity, order.Col_Flo_LimitPrice,
                                order.Col_Flo_StopLossPrice, order.Col_Flo_StopProfitPrice, order.Col_Nva_OperatorIP);
                            packages.Add(Package(TsNetDataTablesType.PositionOrder, DataAction.AddNew, position));
                            packages.Add(FillNotice(position));
                        }
                    }
                    foreach (Odr_PositionOrder position in account.Positions.Where(p => p.Col_Int_GoodsID == goods.Id).ToList())
                    {
                        int side = position.Col_Int_TypeOFTrade;
                        decimal price = goods.ClosePrice(side, quote), stopLoss = position.Col_Flo_StopLossPrice, stopProfit = position.Col_Flo_StopProfitPrice;
                        bool stopLossReached = stopLoss > 0 && side * (price - stopLoss) <= 0;
                        if (stopLossReached || (stopProfit > 0 && side * (price - stopProfit) >= 0))
                        {
                            packages.Add(Package(TsNetDataTablesType.CloseOrder, DataAction.AddNew, Close(account, goods, position, price, "止损止盈平仓",
                                stopLossReached ? CloseOrderSaveTypes.StopLoss : CloseOrderSaveTypes.StopProfit)));
                            packages.Add(Package(TsNetDataTablesType.PositionOrder, DataAction.Remove, position));
                        }
                        else if (newDay)
                        {
                            Settle(account, goods, position, price, quote.AskTime);
                            packages.Add(Package(TsNetDataTablesType.PositionOrder, DataAction.UpDate, position));
                        }
                    }
                    if (account.Positions.Count > 0 && account.Balance + account.Frozen + Floating(account) < 0)
                    {
                        List<Odr_PositionOrder> positions = account.Positions.ToList();
                        var closed = positions.Select(p =>
                        {
                            Goods g = FindGoods(p.Col_Int_GoodsID);
                            return (IIPlatformEntity)Close(account, g, p, g.ClosePrice(p.Col_Int_TypeOFTrade, g.Last), "爆仓强制平仓", CloseOrderSaveTypes.ForcedLiquidation);
                        }).ToArray();
                        packages.Add(Package(TsNetDataTablesType.ForcedLiquidation, DataAction.Remove, positions.ToArray()));
                        packages.Add(Package(TsNetDataTablesType.CloseOrder, DataAction.AddNew, closed));
                    }
                    if (packages.Count > 0)
                    {
                        packages.Add(AccountPackage(account));
                    }
                }
                if (packages.Count > 0)
                {
                    Notify(account, Data(MessagePackageGroup.CategoryOrder, packages.ToArray()));
                }
            }
        }

        /// <summary>Opens a position (the caller holds the account's lock and has checked the money).</summary>
        private static Odr_PositionOrder Open(Account account, Goods goods, int side, decimal quantity, decimal price, decimal stopLoss, decimal stopProfit, string ip)
        {
            DateTime now = DateTime.Now;
            var position = new Odr_PositionOrder
            {
                CurrentPrice = goods.ClosePrice(side, goods.Last),
                Col_Int_GoodsID = goods.Id,
                Col_Nva_PositionOrderGUID = NewGuid(),
                Col_Nva_PositionOrderNum = Number("P"),
                Col_Nva_CommInfo_CommodityName = goods.Name,
                Col_Nva_CommInfo_CommodityGUID = goods.Guid,
                Col_Nva_TypeOFTradeName = TradeName(side),
                Col_Int_TypeOFTrade = side,
                Col_Int_Quantity = quantity,
                Col_Flo_HoldPositionPrice = price,
                Col_Dec_OpenCommission = goods.CommissionOf(price, quantity),
                Col_Dec_OccupiedCapital = goods.MarginOf(price, quantity),
                Col_Nva_UserInfo_UserGUID = account.Guid,
                Col_Nva_OperatorGUID = account.Guid,
                Col_Nva_OperatorIP = ip,
                Col_Dat_CreateTime = now,
                Col_Flo_StopLossPrice = stopLoss,
                Col_Flo_StopProfitPrice = stopProfit,
                Col_Int_PosOdr_ContractUnit = 1,
                Col_Int_PosOdr_Spread = (int)(goods.Spread * (decimal)Math.Pow(10, goods.Digits))
            };
            position.CurrentProfit = (position.CurrentPrice - price) * side * quantity;
            account.Positions.Add(position);
            account.Move("建仓", position.Col_Nva_PositionOrderNum, position.Col_Dec_OccupiedCapital, 0, 0, position.Col_Dec_OpenCommission);
            if (stopLoss > 0 || stopProfit > 0)
            {
                account.StopChanges.Add(new Odr_StopProfitAndLossHistory
                {
                    Col_Nva_StopProfitAndLossHistoryGUID = NewGuid(),
                    Col_Nva_PositionOrderGUID = position.Col_Nva_PositionOrderGUID,
                    Col_Nva_PositionOrderNum = position.Col_Nva_PositionOrderNum,
                    Col_Nva_CommInfo_CommodityName = goods.Name,
                    Col_Nva_CommInfo_CommodityGUID = goods.Guid,
                    Col_Nva_TypeOFTradeName = position.Col_Nva_TypeOFTradeName,
                    Col_Int_TypeOFTrade = side,
                    Col_Int_Quantity = (float)quantity,
                    Col_Flo_HoldPositionPrice = (float)price,
                    Col_Dec_OpenCommission = position.Col_Dec_OpenCommission,
                    Col_Dec_OccupiedCapital = position.Col_Dec_OccupiedCapital,
                    Col_Nva_UserInfo_UserGUID = account.Guid,
                    Col_Nva_OperatorGUID = account.Guid,
                    Col_Nva_OperatorIP = ip,
                    Col_Dat_CreateTime = now,
                    Col_Flo_UpdateLossPrice = (float)stopLoss,
                    Col_Flo_UpdateProfitPrice = (float)stopProfit,
                    Col_Nva_UpdateUserGUID = account.Guid,
                    Col_Nva_UpdateUserIP = ip,
                    Col_Dat_UpdateSymbolTime = goods.Last.AskTime,
                    Col_Dat_UpdateCreateTime = now
                });
            }
            return position;
        }

        /// <summary>Closes a position at the price: the close order with its profit, margin back, close commission taken.</summary>
        private static Odr_CloseOrder Close(Account account, Goods goods, Odr_PositionOrder position, decimal price, string reason, CloseOrderSaveTypes saveType)
        {
            decimal quantity = position.Col_Int_Quantity;
            var close = new Odr_CloseOrder
            {
                Col_Nva_CloseOrderGUID = NewGuid(),
                Col_Nva_CloseOrderNum = Number("C"),
                Col_Nva_CommInfo_CommodityGUID = goods.Guid,
                Col_Nva_CommInfo_CommodityName = goods.Name,
                Col_Int_TypeOFTrade = position.Col_Int_TypeOFTrade,
                Col_Nva_TypeOFTradeName = position.Col_Nva_TypeOFTradeName,
                Col_Int_Quantity = quantity,
                Col_Flo_ClosePrice = price,
                Col_Dec_OpenCommission = position.Col_Dec_OpenCommission,
                Col_Dec_CloseCommission = goods.CommissionOf(price, quantity),
                Col_Dec_OvernightInterest = position.Col_Dec_OvernightInterest,
                Col_Flo_ProfitAndLoss = (price - position.Col_Flo_HoldPositionPrice) * position.Col_Int_TypeOFTrade * quantity,
                Col_Nva_UserGUID = account.Guid,
                Col_Nva_OperatorGUID = account.Guid,
                Col_Nva_OperatorIP = position.Col_Nva_OperatorIP,
                Col_Dat_CreateTime = DateTime.Now,
                Col_Flo_HoldPositionPrice = position.Col_Flo_HoldPositionPrice,
                Col_Nva_PositionOdrGuid = position.Col_Nva_PositionOrderGUID,
                Col_Dat_PositionOrderCreateTime = position.Col_Dat_CreateTime,
                Col_Int_OrderSaveType = (int)saveType,
                Col_Int_PosOdr_Spread = position.Col_Int_PosOdr_Spread,
                Col_Int_GoodsID = goods.Id
            };
            account.Positions.Remove(position);
            account.Closed.Add(close);
            account.Move(reason, close.Col_Nva_CloseOrderNum, -position.Col_Dec_OccupiedCapital, 0, close.Col_Flo_ProfitAndLoss, close.Col_Dec_CloseCommission);
            return close;
        }

        /// <summary>Delivers a position at the price: the delivery order, margin back, the goods' value paid (a buy)
        /// or received (a sell) and the delivery commission taken.</summary>
        private static Odr_DeliveryOrder Deliver(Account account, Goods goods, Odr_PositionOrder position, decimal price, string ip)
        {
            decimal quantity = position.Col_Int_Quantity;
            var delivery = new Odr_DeliveryOrder
            {
                ColNvaDeliveryGuid = NewGuid(),
                ColNvaDeliveryNumber = Number("D"),
                ColNvaCommodityName = goods.Name,
                ColNvaCommodityGuid = goods.Guid,
                ColFloQuantity = quantity,
                ColNvaTypeOfTradeName = position.Col_Nva_TypeOFTradeName,
                ColIntTypeOfTrade = position.Col_Int_TypeOFTrade,
                ColFloHoldPositionPrice = position.Col_Flo_HoldPositionPrice,
                ColFloDeliveryPrice = price,
                ColFloDeliveryAmount = price * quantity,
                ColDatHoldPositionTime = position.Col_Dat_CreateTime,
                ColDatDeliveryTime = DateTime.Now,
                ColFloOpenCommission = position.Col_Dec_OpenCommission,
                ColFloDeliveryCommission = goods.CommissionOf(price, quantity),
                ColFloOvernightInterest = position.Col_Dec_OvernightInterest,
                ColNvaUserGuid = account.Guid,
                ColNvaUserIpAddress = ip
            };
            account.Positions.Remove(position);
            account.Deliveries.Add(delivery);
            account.Move("提货", delivery.ColNvaDeliveryNumber, -position.Col_Dec_OccupiedCapital, 0, 0, delivery.ColFloDeliveryCommission.Value,
                deposit: -position.Col_Int_TypeOFTrade * delivery.ColFloDeliveryAmount.Value);
            return delivery;
        }

        /// <summary>Trading-day start: charges the position's overnight interest and records its settlement at the price.</summary>
        private static void Settle(Account account, Goods goods, Odr_PositionOrder position, decimal price, DateTime now)
        {
            decimal interest = Math.Round(price * position.Col_Int_Quantity * goods.Interest, 2);
            position.Col_Dec_OvernightInterest += interest;
            position.CurrentPrice = price;
            position.CurrentProfit = (price - position.Col_Flo_HoldPositionPrice) * position.Col_Int_TypeOFTrade * position.Col_Int_Quantity;
            account.Move("仓息", position.Col_Nva_PositionOrderNum, 0, 0, 0, 0, interest);
            account.Interests.Add(new Odr_PositionOrderOvernightInterest
            {
                Col_Nva_PositionOrder_PositionOrderGUID = position.Col_Nva_PositionOrderGUID,
                Col_Nva_PositionOrder_PositionOrderNum = position.Col_Nva_PositionOrderNum,
                Col_Dec_PositionOrder_OvernightInterest = interest,
                Col_Nva_PositionOrder_UserGUID = account.Guid,
                Col_Dat_OperateTime = now
            });
            account.Settlements.Add(new Odr_PositionOrderSettlementHistory
            {
                Col_Settlement_Guid = NewGuid(),
                Col_Settlement_CommInfo_CommodityName = goods.Name,
                Col_Settlement_CommInfo_CommodityGUID = goods.Guid,
                Col_Settlement_PosOdrGuid = position.Col_Nva_PositionOrderGUID,
                Col_Settlement_PosOdrNumber = position.Col_Nva_PositionOrderNum,
                Col_Settlement_PosHoldPositionPrice = (float)position.Col_Flo_HoldPositionPrice,
                Col_Settlement_PosTypeOfTradeName = position.Col_Nva_TypeOFTradeName,
                Col_Settlement_PosOderTypeOfTrade = position.Col_Int_TypeOFTrade,
                Col_Settlement_PosQuantity = position.Col_Int_Quantity.ToString(),
                Col_Settlement_PosFirstHoldPosPrice = (float)position.Col_Flo_HoldPositionPrice,
                Col_Settlement_PosFirstHoldPosTime = position.Col_Dat_CreateTime,
                Col_Settlement_SettlementDateTime = now,
                Col_Settlement_SettlementPrice = (float)price,
                Col_Settlement_SettlementProfitAndLoss = (float)position.CurrentProfit,
                Col_Settlement_UserGuid = account.Guid
            });
        }

        /// <summary>Floating profit of the account's positions at their goods' latest quotes.</summary>
        private decimal Floating(Account account)
        {
            return account.Positions.Sum(p =>
            {
                Goods goods = FindGoods(p.Col_Int_GoodsID);
                return (goods.ClosePrice(p.Col_Int_TypeOFTrade, goods.Last) - p.Col_Flo_HoldPositionPrice) * p.Col_Int_TypeOFTrade * p.Col_Int_Quantity;
            });
        }

        /// <summary>The limit kind a limit price makes against the quote (0: too close to the price), as the order window checks it.</summary>
        private static int KindOf(Goods goods, int side, decimal limit, ImmediatelyPriceExpand quote)
        {
            decimal price = goods.OpenPrice(side, quote), distance = goods.Spread;
            if (side == 1)
            {
                return limit <= price - distance ? 1 : limit >= price + distance ? 3 : 0;
            }
            return limit >= price + distance ? 2 : limit <= price - distance ? 4 : 0;
        }

        /// <summary>Checks the stops of a trade opened at price as the order window does: at least the stop
        /// distance (one spread) beyond the price the position would close at.</summary>
        private static string StopError(Goods goods, int side, decimal price, decimal stopLoss, decimal stopProfit)
        {
            decimal close = price - side * goods.Spread, distance = goods.Spread;
            if (stopLoss > 0 && side * (close - side * distance - stopLoss) < 0)
            {
                return "止损价格不符合条件";
            }
            if (stopProfit > 0 && side * (stopProfit - close - side * distance) < 0)
            {
                return "止盈价格不符合条件";
            }
            return null;
        }

        /// <summary>Sends the reply to every session of the account, or the error to the asking session.</summary>
        private void Answer(Session session, Account account, MessageDataExpand reply, string error)
        {
            if (error != null)
            {
                session.Send(Error(error));
            }
            else
            {
                Notify(account, reply);
            }
        }

        private void Notify(Account account, object message)
        {
            foreach (Session session in Sessions(true).Where(s => s.Account == account))
            {
                session.Send(message);
            }
        }

        private Goods FindGoods(string guid)
        {
            return Settings.Goods.FirstOrDefault(g => g.Guid == guid);
        }

        private static MessageDataExpand Data(MessagePackageGroup group, params MessagePackage[] packages)
        {
            var data = new MessageDataExpand { MessageId = NewGuid(), MessageCategory = group, Status = true };
            data.MessagePackageList.AddRange(packages);
            return data;
        }

        private static MessagePackage Package(TsNetDataTablesType type, DataAction action, params IIPlatformEntity[] values)
        {
            return new MessagePackage { TablesTypes = type, TableAction = action, Values = values.ToList() };
        }

        private static MessagePackage AccountPackage(Account account)
        {
            return Package(TsNetDataTablesType.AccountInfo, DataAction.UpDate, account.AccountInfo());
        }

        private static MessagePackage FillNotice(Odr_PositionOrder position)
        {
            return Package(TsNetDataTablesType.MessageNotify, DataAction.AddNew, new MessageNotify { MessageTitle = position.Col_Nva_PositionOrderNum });
        }

        private static string TradeName(int side)
        {
            return side == 1 ? "买入" : "卖出";
        }

        private static string Number(string prefix)
        {
            return prefix + DateTime.Now.ToString("yyMMddHHmmss") + (Interlocked.Increment(ref _orderCount) % 10000).ToString("D4");
        }

        private static string NewGuid()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
