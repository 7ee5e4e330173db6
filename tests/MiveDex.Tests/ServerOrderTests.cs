using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;
using MiveDex.UniversalEntityV2.NModel;
using Xunit;

namespace MiveDex.Tests
{
    /// <summary>Orders, reports and accounts on the stand-in TradeServer, through a NetClient and the client's
    /// request messages. The quote timer is off: prices move only by TradeServer.PushQuote.</summary>
    public sealed class ServerOrderTests : ServerConnection
    {
        private readonly TradeServer.Goods _gold;

        public ServerOrderTests() : base(QuietServer())
        {
            _gold = _server.FindGoods(100);
        }

        /// <summary>A started server with one day of history whose quote timer is off.</summary>
        private static TradeServer.TradeServer QuietServer()
        {
            var settings = TradeServer.ServerSettings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tradeserver.xml"));
            settings.Port = 0;
            settings.HistoryDays = 1;
            settings.QuoteIntervalMs = Timeout.Infinite;
            var server = new TradeServer.TradeServer(settings);
            server.Start();
            return server;
        }

        [Fact]
        public void MarketBuyOpensPositionAndTakesMarginAndCommission()
        {
            var record = Login("demo", "demo123");
            var info = record.CommodityInfoList.First(c => c.Col_Int_GoodsID == _gold.Id);
            decimal bid = Bid(record);
            Buy(record, 2, 0);

            var reply = Next<MessageDataExpand>(m => m.Status);
            var position = (Odr_PositionOrder)Part(reply, TsNetDataTablesType.PositionOrder, DataAction.AddNew);
            Assert.Equal(bid, position.Col_Flo_HoldPositionPrice);
            Assert.Equal(record.UserInfo.Col_Nva_UserGUID, position.Col_Nva_UserInfo_UserGUID);
            var account = (TB_AccountInfo)Part(reply, TsNetDataTablesType.AccountInfo, DataAction.UpDate);
            decimal margin = Math.Round(bid * 2 * info.Col_Flo_PercentPrepaymentOccupation, 2);
            decimal commission = Math.Round(bid * 2 * info.Col_Dec_CommodityOpenCommission, 2);
            Assert.Equal(margin, account.Col_Dec_OccupiedCapital);
            Assert.Equal(record.UserAccountInfo.Col_Dec_AmountOfMoney - margin - commission, account.Col_Dec_AmountOfMoney);
            Assert.Equal(position.Col_Nva_PositionOrderNum, ((MessageNotify)Part(reply, TsNetDataTablesType.MessageNotify, DataAction.AddNew)).MessageTitle);
        }

        [Fact]
        public void BuyLimitFillsWhenPriceFallsToIt()
        {
            var record = Login("demo", "demo123");
            var info = record.CommodityInfoList.First(c => c.Col_Int_GoodsID == _gold.Id);
            var quote = record.ImmediatelyExpand.First(q => q.SymbolId == _gold.Id);
            decimal limit = Bid(record) - 1;
            _client.Send(new NetLimitOrder
            {
                LoCommodityGuid = info.Col_Nva_CommodityGUID, LoTypeOfTrade = 1, LoQuantity = 1, LoHoldPositionPrice = Bid(record), LoLimitPrice = limit,
                LoUserGuid = record.UserInfo.Col_Nva_UserGUID, SymbolMessageId = quote.MessageId, StopLossAndProfitType = 1
            });
            var placed = Next<MessageDataExpand>(m => m.Status);
            var order = (Odr_LimitOrder)Part(placed, TsNetDataTablesType.LimitOrder, DataAction.AddNew);
            Assert.True(((TB_AccountInfo)Part(placed, TsNetDataTablesType.AccountInfo, DataAction.UpDate)).Col_Dec_FrozenCapital > 0);

            _server.PushQuote(_gold, quote.Ask - 0.5m);
            Assert.Single(_server.FindAccount("demo").Limits);
            _server.PushQuote(_gold, quote.Ask - 1.5m);

            var filled = Next<MessageDataExpand>(m => m.Status);
            Assert.Equal(order.Col_Nva_LimitOrderGUID, ((Odr_LimitOrder)Part(filled, TsNetDataTablesType.LimitOrder, DataAction.Remove)).Col_Nva_LimitOrderGUID);
            Assert.Equal(limit, ((Odr_PositionOrder)Part(filled, TsNetDataTablesType.PositionOrder, DataAction.AddNew)).Col_Flo_HoldPositionPrice);
            var account = (TB_AccountInfo)Part(filled, TsNetDataTablesType.AccountInfo, DataAction.UpDate);
            Assert.Equal(0, account.Col_Dec_FrozenCapital);
            Assert.True(account.Col_Dec_OccupiedCapital > 0);
        }

        [Fact]
        public void StopLossClosesPositionAtTheQuote()
        {
            var record = Login("demo", "demo123");
            decimal ask = record.ImmediatelyExpand.First(q => q.SymbolId == _gold.Id).Ask, bid = Bid(record);
            Buy(record, 1, ask - 1);
            var position = (Odr_PositionOrder)Part(Next<MessageDataExpand>(m => m.Status), TsNetDataTablesType.PositionOrder, DataAction.AddNew);

            _server.PushQuote(_gold, ask - 0.5m);
            Assert.Single(_server.FindAccount("demo").Positions);
            _server.PushQuote(_gold, ask - 1);

            var reply = Next<MessageDataExpand>(m => m.Status);
            var close = (Odr_CloseOrder)Part(reply, TsNetDataTablesType.CloseOrder, DataAction.AddNew);
            Assert.Equal(ask - 1, close.Col_Flo_ClosePrice);
            Assert.Equal(ask - 1 - bid, close.Col_Flo_ProfitAndLoss);
            Assert.Equal(position.Col_Nva_PositionOrderGUID, ((Odr_PositionOrder)Part(reply, TsNetDataTablesType.PositionOrder, DataAction.Remove)).Col_Nva_PositionOrderGUID);
            Assert.Equal(0, ((TB_AccountInfo)Part(reply, TsNetDataTablesType.AccountInfo, DataAction.UpDate)).Col_Dec_OccupiedCapital);
        }

        [Fact]
        public void PositionReportPageIsGzippedDataTableWithTotalRows()
        {
            var record = Login("demo", "demo123");
            Buy(record, 1, 0);
            Next<MessageDataExpand>(m => m.Status);
            Buy(record, 3, 0);
            var second = (Odr_PositionOrder)Part(Next<MessageDataExpand>(m => m.Status), TsNetDataTablesType.PositionOrder, DataAction.AddNew);

            _client.Send(new NetRequestUserClientReport
            {
                ReportRequestType = ClientReportRequestType.PositionOrderReport, Begin = DateTime.Now.AddDays(-3), End = DateTime.Now.AddMinutes(1),
                UserId = record.UserAccountInfo.Col_Nva_AccountID, PageIndex = 2, PageSize = 1
            });
            var reply = Next<MessageDataExpand>(m => m.MessageCategory == MessagePackageGroup.ClientReport);
            byte[] body = reply.MessageBody.Single(p => p.TablesTypes == TsNetDataTablesType.ClientReportPositionOrderReport).MessageBody;
            DataTable table;
            using (var zip = new GZipStream(new MemoryStream(body), CompressionMode.Decompress))
            {
                var plain = new MemoryStream();
                zip.CopyTo(plain);
                plain.Position = 0;
                table = ProtoBuf.Data.DataSerializer.DeserializeDataTable(plain);
            }
            var row = Assert.Single(table.Rows.Cast<DataRow>());
            Assert.Equal(2, row["RowNumbe"]);
            Assert.Equal(second.Col_Nva_PositionOrderNum, row["PositionOrderNum"]);
            Assert.Equal(3m, row["Quantity"]);
            Assert.Equal(2, BitConverter.ToInt32(reply.MessageBody.Single(p => p.TablesTypes == TsNetDataTablesType.ClientReportTotailRows).MessageBody, 0));
        }

        [Fact]
        public void RegisteredDemoAccountLogsIn()
        {
            _client.Send(new NetUserRegister { UserId = "newuser", UserName = "新用户", UserPassWord = "pw1234", UserPhone = "13800000000" });
            var user = (TB_UserInfo)Part(Next<MessageDataExpand>(m => m.Status), TsNetDataTablesType.UserInfo, DataAction.AddNew);
            Assert.Equal("newuser", user.Col_Nva_UserID);

            var record = Login("newuser", "pw1234");
            Assert.Equal(user.Col_Nva_UserGUID, record.UserInfo.Col_Nva_UserGUID);
            Assert.Equal(TradeServer.TradeServer.RegisterBalance, record.UserAccountInfo.Col_Dec_AmountOfMoney);
        }

        [Fact]
        public void OrderBeyondAvailableMoneyIsRefused()
        {
            _server.FindAccount("demo").Balance = 100;
            var record = Login("demo", "demo123");
            Buy(record, 3, 0);

            Assert.Contains("预付款不足", Next<MessageErrorExpand>(e => true).MessageContent);
            Assert.Empty(_server.FindAccount("demo").Positions);
            Assert.Equal(100, _server.FindAccount("demo").Balance);
        }

        private ClientUtilityEntityNetTran Login(string id, string password)
        {
            _client.Send(new UserEntitySegment { UserId = id, UserPwd = password, ConnectionTypes = (sbyte)TsNetConnectionTypes.UserLogin });
            var last = Next<DataSegment>(s => s.PackagePage == s.PackagePageIndex + 1 && s.Pages == s.PageIndex + 1);
            return Assert.IsType<ClientUtilityEntityNetTran>(Assert.Single(last.Items));
        }

        /// <summary>The gold buy price as the order window computes it: ask + spread, two decimals.</summary>
        private decimal Bid(ClientUtilityEntityNetTran record)
        {
            var info = record.CommodityInfoList.First(c => c.Col_Int_GoodsID == _gold.Id);
            return Math.Round(record.ImmediatelyExpand.First(q => q.SymbolId == _gold.Id).Ask + info.Col_Flo_CommoditySpread, 2);
        }

        /// <summary>A market buy of gold at the login quote, as FrmOrder.SavePosOrder fills it in.</summary>
        private void Buy(ClientUtilityEntityNetTran record, decimal quantity, decimal stopLoss)
        {
            var quote = record.ImmediatelyExpand.First(q => q.SymbolId == _gold.Id);
            Assert.True(_client.Send(new NetPositionOrder
            {
                CommodityGuid = record.CommodityInfoList.First(c => c.Col_Int_GoodsID == _gold.Id).Col_Nva_CommodityGUID, HoldQuantity = quantity,
                QuoteTime = quote.AskTime, UserGuid = record.UserInfo.Col_Nva_UserGUID, TypeOfTrade = 1, HoldPositionPrice = Bid(record),
                SymbolMessageId = quote.MessageId, StopLossPrice = stopLoss
            }));
        }

        private static IIPlatformEntity Part(MessageDataExpand message, TsNetDataTablesType type, DataAction action)
        {
            var package = message.MessagePackageList.Single(p => p.TablesTypes == type);
            Assert.Equal(action, package.TableAction);
            return Assert.Single(package.Values);
        }
    }
}
