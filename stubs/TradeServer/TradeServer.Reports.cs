// Part of the stand-in for the trading server (which cannot be had): position detail and the client
// reports, built from the account's orders, histories and money moves.
//   NetPositionOrderDetail -> three numbered DataSegments: OvernightInterest, SettlementHistory,
//   StopProfitAndLossHistory, each sent even when empty (its PageIndex 0 clears that table in the detail
//   window). The number may be a position's or a close order's.
//   NetRequestUserClientReport -> MessageDataExpand { MessageCategory = ClientReport, Status = true,
//   MessageBody = [ { ClientReport...Report: one page of the DataTable, written with
//   ProtoBuf.Data.DataSerializer.SerializeDataTable and gzipped }, { ClientReportTotailRows: the row
//   count of the whole query, BitConverter bytes of an Int32 } ] }. Rows are those whose time lies in
//   [Begin, End]; column names are those the report window maps (FrmClientReportV2.InitColNameMarp).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;
using ProtoBuf.Data;

namespace TradeServer
{
    public sealed partial class TradeServer
    {
        private void On(Session session, NetPositionOrderDetail request)
        {
            Account account = session.Account;
            if (account == null || account.Guid != request.UserGuid)
            {
                session.Send(Error("用户未登录"));
                return;
            }
            var tables = new List<KeyValuePair<TsNetDataTablesType, IList<IIPlatformEntity>>>();
            lock (account)
            {
                string number = request.PositionOrderNum;
                string guid = account.Positions.Where(p => p.Col_Nva_PositionOrderNum == number).Select(p => p.Col_Nva_PositionOrderGUID)
                    .Concat(account.Closed.Where(c => c.Col_Nva_CloseOrderNum == number).Select(c => c.Col_Nva_PositionOdrGuid)).FirstOrDefault();
                if (guid == null)
                {
                    session.Send(Error("订单不存在: " + number));
                    return;
                }
                tables.Add(Table(TsNetDataTablesType.OvernightInterest, account.Interests.Where(i => i.Col_Nva_PositionOrder_PositionOrderGUID == guid).ToArray()));
                tables.Add(Table(TsNetDataTablesType.SettlementHistory, account.Settlements.Where(s => s.Col_Settlement_PosOdrGuid == guid).ToArray()));
                tables.Add(Table(TsNetDataTablesType.StopProfitAndLossHistory, account.StopChanges.Where(s => s.Col_Nva_PositionOrderGUID == guid).ToArray()));
            }
            for (int i = 0; i < tables.Count; i++)
            {
                IList<IMessageNet> segments = DataSegment.FromList(tables[i].Value, tables[i].Key, tables.Count, i, MessagePackageGroup.Default);
                if (segments.Count == 0)
                {
                    segments.Add(new DataSegment { DataTablesType = tables[i].Key, Pages = 1, PackagePage = tables.Count, PackagePageIndex = i });
                }
                foreach (IMessageNet segment in segments)
                {
                    session.Send(segment);
                }
            }
        }

        private void On(Session session, NetRequestUserClientReport request)
        {
            Account account = session.Account;
            if (account == null || (request.UserId != account.AccountInfo().Col_Nva_AccountID && request.UserId != account.Guid))
            {
                session.Send(Error("用户未登录"));
                return;
            }
            Func<DateTime, bool> inRange = t => t >= request.Begin && t <= request.End;
            string columns;
            TsNetDataTablesType table;
            var rows = new List<object[]>();
            lock (account)
            {
                switch (request.ReportRequestType)
                {
                    case ClientReportRequestType.AccountSummaryReport:
                        table = TsNetDataTablesType.ClientReportAccountSummaryReport;
                        columns = "StartAmountOfMoney Deposit Drawals AdjustAmount Commission OvernightInterest ProfitAndLoss AccountBalance FloatProfitAndLoss NetAsset ForzenAmount Occupical AccountOfMoeny";
                        List<FundMove> moves = account.Moves.Where(m => inRange(m.Time)).ToList();
                        decimal total = account.Balance + account.Occupied + account.Frozen, floating = Floating(account);
                        decimal start = total - account.Moves.Where(m => m.Time >= request.Begin).Sum(m => m.Change);
                        rows.Add(new object[]
                        {
                            start, moves.Sum(m => m.Deposit), 0m, 0m, moves.Sum(m => m.Commission), moves.Sum(m => m.Interest), moves.Sum(m => m.Profit),
                            start + moves.Sum(m => m.Change), floating, total + floating, account.Frozen, account.Occupied, account.Balance
                        });
                        break;
                    case ClientReportRequestType.AccountUseHistoryReport:
                        table = TsNetDataTablesType.ClientReportAccountUseHistoryReport;
                        columns = "AmountOfMoney TypeValue Amount OccupiedCapital FrozenCapital AccountBalance OrderNum OperateTime";
                        rows.AddRange(account.Moves.Where(m => inRange(m.Time))
                            .Select(m => new object[] { m.Balance, m.Type, m.Amount, m.Occupied, m.Frozen, m.Balance + m.Occupied + m.Frozen, m.OrderNum, m.Time }));
                        break;
                    case ClientReportRequestType.PositionOrderReport:
                        table = TsNetDataTablesType.ClientReportPositionOrderReport;
                        columns = "PositionOrderNum CommodityName TypeOFTradeName OccupiedCapital ContractUnit Quantity FloatProfitAndLoss OpenCommission CreateTime";
                        rows.AddRange(account.Positions.Where(p => inRange(p.Col_Dat_CreateTime)).Select(p =>
                        {
                            Goods goods = FindGoods(p.Col_Int_GoodsID);
                            decimal profit = (goods.ClosePrice(p.Col_Int_TypeOFTrade, goods.Last) - p.Col_Flo_HoldPositionPrice) * p.Col_Int_TypeOFTrade * p.Col_Int_Quantity;
                            return new object[]
                            {
                                p.Col_Nva_PositionOrderNum, p.Col_Nva_CommInfo_CommodityName, p.Col_Nva_TypeOFTradeName, p.Col_Dec_OccupiedCapital,
                                p.Col_Int_PosOdr_ContractUnit, p.Col_Int_Quantity, profit, p.Col_Dec_OpenCommission, p.Col_Dat_CreateTime
                            };
                        }));
                        break;
                    case ClientReportRequestType.CloseOrderReport:
                        table = TsNetDataTablesType.ClientReportCloseOrderReport;
                        columns = "GUID CloseOrderNum CommodityName TypeOFTradeName Quantity PositionPrice ClosePrice ProfitAndLoss OpenCommission CloseCommission OvernightInterest Po_CreateTime Co_CreateTime";
                        rows.AddRange(account.Closed.Where(c => inRange(c.Col_Dat_CreateTime)).Select(c => new object[]
                        {
                            c.Col_Nva_CloseOrderGUID, c.Col_Nva_CloseOrderNum, c.Col_Nva_CommInfo_CommodityName, c.Col_Nva_TypeOFTradeName, c.Col_Int_Quantity,
                            c.Col_Flo_HoldPositionPrice, c.Col_Flo_ClosePrice ?? 0m, c.Col_Flo_ProfitAndLoss, c.Col_Dec_OpenCommission, c.Col_Dec_CloseCommission,
                            c.Col_Dec_OvernightInterest, c.Col_Dat_PositionOrderCreateTime, c.Col_Dat_CreateTime
                        }));
                        break;
                    case ClientReportRequestType.LimitOrderReport:
                        table = TsNetDataTablesType.ClientReportLimitOrderReport;
                        columns = "LimitOrderNum CommodityName TypeOFTradeName Quantity LimitPrice StopLossPrice StopProfitPrice CreateTime";
                        rows.AddRange(account.Limits.Where(l => inRange(l.Col_Dat_CreateTime)).Select(l => new object[]
                        {
                            l.Col_Nva_LimitOrderNum, l.Col_Nva_CommInfo_CommodityName, l.Col_Nva_TypeOFTradeName, l.Col_Int_Quantity,
                            l.Col_Flo_LimitPrice, l.Col_Flo_StopLossPrice, l.Col_Flo_StopProfitPrice, l.Col_Dat_CreateTime
                        }));
                        break;
                    default:
                        session.Send(Error("不支持的报表类型: " + request.ReportRequestType));
                        return;
                }
            }
            int size = Math.Max(1, request.PageSize), skip = (Math.Max(1, request.PageIndex) - 1) * size;
            var reply = new MessageDataExpand { MessageId = Guid.NewGuid().ToString("N"), MessageCategory = MessagePackageGroup.ClientReport, Status = true };
            reply.MessageBody.Add(new MessagePackageByte { TablesTypes = table, MessageBody = Pack(table, columns.Split(' '), rows.Skip(skip).Take(size).ToList(), skip) });
            reply.MessageBody.Add(new MessagePackageByte { TablesTypes = TsNetDataTablesType.ClientReportTotailRows, MessageBody = BitConverter.GetBytes(rows.Count) });
            session.Send(reply);
        }

        /// <summary>A page of a report as a gzipped DataTable: RowNumbe (counted from skip + 1), then the columns,
        /// typed by the first row's values.</summary>
        private static byte[] Pack(TsNetDataTablesType name, string[] columns, List<object[]> rows, int skip)
        {
            var table = new DataTable(name.ToString());
            table.Columns.Add("RowNumbe", typeof(int));
            for (int i = 0; i < columns.Length; i++)
            {
                table.Columns.Add(columns[i], rows.Count > 0 ? rows[0][i].GetType() : typeof(string));
            }
            for (int n = 0; n < rows.Count; n++)
            {
                table.Rows.Add(new object[] { skip + n + 1 }.Concat(rows[n]).ToArray());
            }
            using (var stream = new MemoryStream())
            {
                using (var zip = new GZipStream(stream, CompressionMode.Compress, true))
                {
                    DataSerializer.SerializeDataTable(zip, table);
                }
                return stream.ToArray();
            }
        }
    }
}
