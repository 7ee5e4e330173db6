using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MiveDex.ClientBLLV2;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UPracticalClientV2.beetlenp;
using Xunit;

namespace MiveDex.Tests
{
    /// <summary>Part 001 as the program joins it: settings, login through SocketManager, the quote board.</summary>
    public class ClientBllTests
    {
        private static string B64(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        [Fact]
        public void ClientConfigUnityReadsSettingsFile()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "1y.cf";
            string old = File.Exists(path) ? File.ReadAllText(path) : null;
            File.WriteAllText(path, "{\"PlatformName\":\"" + B64("测试平台") + "\",\"PlatformPhone\":\"\",\"PlatformWebSite\":\"\",\"PlatformIco\":\"\",\"PlatformLoginPng\":\"\",\"ClientKey\":\"k\"," +
                "\"PlatformServerUrl\":[{\"Category\":0,\"Text\":\"" + B64("模拟") + "\",\"Host\":\"127.0.0.1\",\"Port\":9100,\"ServerIndex\":1,\"NetAgency\":1,\"Connection\":\"a\",\"ConnectionPuk\":\"b\",\"ConnectionVerification\":\"\"}]," +
                "\"UiLoginCf\":{\"UserRegister\":true,\"IsAgreedEnterTheMarket\":false,\"SelectMarketOfLoginType\":0},\"UiClientReportCf\":[{\"Category\":0}]," +
                "\"ViewOdrQuantityCf\":[{\"Quantity\":2,\"QuantityText\":\"2手\"}],\"IsDeliveryOrder\":true,\"UiKCandleCf\":{\"IsShowMa\":true}}");
            try
            {
                var config = new ClientConfigUnity();
                Assert.Equal("测试平台", config.ClientPlatform.PlatformName);
                Assert.True(config.ClientPlatform.UiLoginCf.UserRegister && config.ClientPlatform.IsDeliveryOrder && config.ClientPlatform.UiKCandleCf.IsShowMa);
                Assert.Equal(0, config.GetClientReport().Category);
                Assert.Equal(2, config.ViewOdrQuantityList().Single().Quantity);
                var server = config.ServerUrlByCheckTypeId(0).Single();
                Assert.Equal("模拟", server.Text);
                Assert.Equal("127.0.0.1:9100", server.Host + ":" + server.Port);
                Assert.Equal(NetAgency.ChinaTelecom, server.NetAgency);
                Assert.Empty(config.ServerUrlByCheckTypeId(1));
            }
            finally
            {
                if (old != null) File.WriteAllText(path, old); else File.Delete(path);
            }
        }

        [Fact]
        public void SocketManagerLoginFillsCacheAndULoginAcceptsRecord()
        {
            TypesRegisterList.Instance.Register(typeof(DataSegment).Assembly);
            using (var server = TradeServer.TradeServer.Run("0"))
            {
                var demo = LoginThroughSocketManager(server);
                var record = Assert.IsType<ClientUtilityEntityNetTran>(Assert.Single(ClientCacheEx.Instance.Get(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString())));
                Assert.Equal(demo.Id, record.UserInfo.Col_Nva_UserID);
                Assert.NotEmpty(ClientCacheEx.Instance.Get("_UserLoginAndExitHistory"));
                // the default goods' candles for the first chart tab come with the login
                var candles = ClientCacheEx.Instance.Get("_CandleEntityNet").Cast<CandleEntityNet>().ToList();
                Assert.NotEmpty(candles);
                Assert.All(candles, c => Assert.Equal(record.SystemConfig.ColIntDefaultGoodsId.Value, c.S));
                Assert.True(ULogin.Instance.UserLogin(record, new List<string>()));
                Assert.Same(record, ULogin.Instance.CurrentLoginUserClientConfig());
            }
        }

        [Fact]
        public void QuoteThroughSymbolContainerReachesSymbolGridRow()
        {
            var commodity = new TB_CommodityInfo { Col_Nva_CommodityGUID = "c801", Col_Int_GoodsID = 801, Col_Nva_CommodityName = "G801", Col_Flo_CommoditySpread = 0.5m, Col_Int_IsTrade = (int)IsTrade.TradeAllow };
            var first = new ImmediatelyPriceExpand { SymbolId = 801, Ask = 100m, MessageId = "q801-0", AskTime = DateTime.Now };
            var record = new ClientUtilityEntityNetTran { UserInfo = new TB_UserInfo(), UserAccountInfo = new TB_AccountInfo(), CommodityInfoList = new List<TB_CommodityInfo> { commodity } };
            record.ImmediatelyExpand.Add(first);
            Assert.True(ULogin.Instance.UserLogin(record, new List<string>()));
            SymbolContainer.Instance.TryInit(first, record.CommodityInfoList);

            var grid = new SymbolGrid(first) { Dock = DockStyle.Fill };
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                form.Show();
                grid.CompleteAndInitializeData();
                var next = new ImmediatelyPriceExpand { SymbolId = 801, Ask = 101.25m, MessageId = "q801-1", AskTime = DateTime.Now };
                SymbolContainer.Instance.TryAddOrUpdate(next);
                grid.UpdatePlatformData(next, DataAction.Notify);
                Application.DoEvents();

                var row = Assert.IsType<ViewStockItem>(Assert.Single(grid.Rows.Cast<DataGridViewRow>()).DataBoundItem);
                Assert.Equal(101.25m, row.ProductPriceAsk);
                Assert.Equal(101.75m, row.ProductPriceBid);
                Assert.Equal(ColorStatus.Green, row.Status);
                Assert.Equal("↑", row.ChangeDirectionTextSymbol);
            }
        }

        /// <summary>Logs the demo account in through SocketManager and ResolveSegment, as LoginForm does,
        /// and returns it once the last login package is resolved into ClientCacheEx.</summary>
        internal static TradeServer.Account LoginThroughSocketManager(TradeServer.TradeServer server)
        {
            using (var done = new ManualResetEventSlim())
            {
                var demo = server.Settings.Accounts.First(a => !a.Real);
                Action<DataSegment> onSegment = s =>
                {
                    ResolveSegment.Instance.ResolveDataSegment(s);
                    if (s.PackagePage == s.PackagePageIndex + 1 && s.Pages == s.PageIndex + 1) done.Set();
                };
                ClientCacheEx.Instance.RemoveAll();
                SocketManager.Instance.MessageSegmentHandle += onSegment;
                try
                {
                    Assert.True(SocketManager.Instance.Connect("127.0.0.1", server.Port, "key", "pub"));
                    Assert.True(SocketManager.Instance.SendMessage(new UserEntitySegment { UserId = demo.Id, UserPwd = demo.Password, ConnectionTypes = (sbyte)TsNetConnectionTypes.UserLogin }));
                    Assert.True(done.Wait(TimeSpan.FromSeconds(15)));
                }
                finally
                {
                    SocketManager.Instance.MessageSegmentHandle -= onSegment;
                    SocketManager.Instance.Close();
                }
                return demo;
            }
        }
    }
}
