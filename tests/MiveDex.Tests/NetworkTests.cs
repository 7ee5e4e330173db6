using System;
using System.Linq;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;
using MiveDex.UniversalEntityV2.NModel;
using Xunit;

namespace MiveDex.Tests
{
    /// <summary>A NetClient talking to the stand-in TradeServer started in-process on a free loopback port.</summary>
    public sealed class NetworkTests : ServerConnection
    {
        public NetworkTests() : base(TradeServer.TradeServer.Run("0"))
        {
            Assert.True(_client.Connected);
        }

        [Fact]
        public void DemoLoginGetsLoginRecordLastThenPushedQuotes()
        {
            var demo = _server.Settings.Accounts.First(a => !a.Real);
            Assert.True(_client.Send(new UserEntitySegment { UserId = demo.Id, UserPwd = demo.Password, ConnectionTypes = (sbyte)TsNetConnectionTypes.UserLogin }));

            var last = Next<DataSegment>(s => s.PackagePage == s.PackagePageIndex + 1 && s.Pages == s.PageIndex + 1);
            var record = Assert.IsType<ClientUtilityEntityNetTran>(Assert.Single(last.Items));
            Assert.Equal(demo.Id, record.UserInfo.Col_Nva_UserID);
            Assert.Equal(record.UserInfo.Col_Nva_UserGUID, record.UserAccountInfo.Col_Nva_UserInfo_UserGUID);
            Assert.Equal(demo.Balance, record.UserAccountInfo.Col_Dec_AmountOfMoney);
            Assert.Equal(record.CommodityInfoList.Select(c => c.Col_Int_GoodsID), record.ImmediatelyExpand.Select(q => q.SymbolId));
            Assert.Contains(record.CommodityInfoList, c => c.Col_Int_GoodsID == record.SystemConfig.ColIntDefaultGoodsId);
            Assert.NotEmpty(record.Notice);

            var quote = Next<ImmediatelyPriceExpand>(q => true);
            Assert.Contains(record.CommodityInfoList, c => c.Col_Int_GoodsID == quote.SymbolId);
            Assert.DoesNotContain(record.ImmediatelyExpand, q => q.MessageId == quote.MessageId);
            Assert.True(quote.Ask > 0);
        }

        [Fact]
        public void WrongPasswordGetsUserLoginCheck()
        {
            var demo = _server.Settings.Accounts.First(a => !a.Real);
            _client.Send(new UserEntitySegment { UserId = demo.Id, UserPwd = demo.Password + "x", ConnectionTypes = (sbyte)TsNetConnectionTypes.UserLogin });

            var last = Next<DataSegment>(s => s.PackagePage == s.PackagePageIndex + 1 && s.Pages == s.PageIndex + 1);
            Assert.Equal(TsNetDataTablesType.UserLoginCheck, last.DataTablesType);
            Assert.Equal(TradeServer.TradeServer.StatusWrongPassword, Assert.IsType<UserLoginCheck>(Assert.Single(last.Items)).Status);
        }

        [Fact]
        public void CandleHistoryHighLowBoundOpenClose()
        {
            int goodsId = _server.Settings.Goods[0].Id;
            _client.Send(new SymbolHistoryRequest { SymbolType = CandleKind.M15, GoodsId = goodsId, UserGuid = "" });

            var reply = Next<MessageDataExpand>(m => m.MessageCategory == MessagePackageGroup.CategoryChartHistory);
            var package = Assert.Single(reply.MessagePackageList);
            Assert.Equal(TsNetDataTablesType.M15History, package.TablesTypes);
            var candles = package.Values.Cast<CandleEntityNet>().ToList();
            Assert.True(candles.Count > 100);
            Assert.All(candles, c =>
            {
                Assert.Equal(goodsId, c.S);
                Assert.True(c.H >= Math.Max(c.O, c.C) && c.L <= Math.Min(c.O, c.C) && c.L > 0, c.T + " " + c.O + " " + c.H + " " + c.L + " " + c.C);
                Assert.Equal(0, c.T.Minute % 15);
            });
            Assert.True(candles.Zip(candles.Skip(1), (a, b) => b.T - a.T).All(d => d == TimeSpan.FromMinutes(15)));
        }
    }
}
