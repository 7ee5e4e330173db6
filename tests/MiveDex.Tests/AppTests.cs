using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UPracticalClientV2.beetlenp;
using WinStockAppV2;
using Xunit;

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace MiveDex.Tests
{
    internal static class AppFiles
    {
        /// <summary>The program reads BaseDirectory + "1y.cf" and + "UI\\*.xml"; xunit's AppDomain under Mono gives a
        /// BaseDirectory without the trailing separator, so the shipped files are copied to where those paths point.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void PlaceSettings()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            if (dir.EndsWith(Path.DirectorySeparatorChar.ToString()) || !File.Exists(Path.Combine(dir, "1y.cf")))
            {
                return;
            }
            File.Copy(Path.Combine(dir, "1y.cf"), dir + "1y.cf", true);
            Directory.CreateDirectory(dir + "UI");
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "UI")))
            {
                File.Copy(file, Path.Combine(dir + "UI", Path.GetFileName(file)), true);
            }
        }
    }

    /// <summary>Part 005 as Program.Main runs it: settings, type registration, the login window and the main window.</summary>
    public class AppTests
    {
        [Fact]
        public void StartPathLoadsShippedSettingsRegistersTypesAndBuildsWindows()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Assert.NotNull(ClientConfigUnity.Instance.ClientPlatform);
            Assert.True(ClientConfigUnity.Instance.InitErrorMessageList() && ClientConfigUnity.Instance.InitNativeLanguageList("ui-zhcn.xml"));
            int port = TradeServer.ServerSettings.Load(Path.Combine(dir, "tradeserver.xml")).Port;
            foreach (int category in new[] { 0, 1 })
            {
                var servers = ClientConfigUnity.Instance.ServerUrlByCheckTypeId(category);
                Assert.NotEmpty(servers);
                Assert.All(servers, s => Assert.Equal("127.0.0.1:" + port, s.Host + ":" + s.Port));
            }
            foreach (int status in new[] { TradeServer.TradeServer.StatusUnknownUser, TradeServer.TradeServer.StatusWrongPassword })
            {
                Assert.NotEqual(status.ToString(), ClientConfigUnity.Instance.GeErrorMessageById(status).MessageText);
            }
            Assert.NotEqual("cl1006", ClientConfigUnity.Instance.GetNativeLanguageById("cl1006").TextMessage);

            TypesRegisterList.Instance.Register(Assembly.LoadFile(Path.Combine(dir, "MiveDex.UniversalEntityV2.dll")));
            Assert.Same(typeof(ClientUtilityEntityNetTran), TypesRegisterList.Instance.GetType(typeof(ClientUtilityEntityNetTran).FullName));

            using (new FrmMain())
            using (var login = new LoginForm())
            {
                Assert.Single(login.Controls.Find("buttonLogin", true));
            }
        }

        [Fact]
        public void DemoLoginThroughLoginFormOpensMainWindowWithTickingQuotes()
        {
            TypesRegisterList.Instance.Register(typeof(DataSegment).Assembly);
            var servers = ClientConfigUnity.Instance.ClientPlatform.PlatformServerUrl;
            var ports = servers.Select(s => s.Port).ToArray();
            using (var server = TradeServer.TradeServer.Run("0"))
            using (var noticeCloser = new System.Windows.Forms.Timer { Interval = 100 })
            {
                foreach (var s in servers) s.Port = server.Port;
                var demo = server.Settings.Accounts.First(a => !a.Real);
                var main = new FrmMain();
                try
                {
                    var login = new LoginForm();
                    login.Show();
                    var button = (Button)login.Controls.Find("buttonLogin", true).Single();
                    Pump(() => button.Enabled);
                    ((SkinTextBox)login.Controls.Find("textBoxId", true).Single()).SkinTxt.Text = demo.Id;
                    ((SkinTextBox)login.Controls.Find("textBoxPwd", true).Single()).SkinTxt.Text = demo.Password;
                    ((CheckBox)login.Controls.Find("cbMarket", true).Single()).Checked = true;
                    button.PerformClick();
                    Pump(() => login.DialogResult == DialogResult.OK);
                    Assert.Equal(demo.Id, ULogin.Instance.CurrentLoginUserClientConfig().UserInfo.Col_Nva_UserID);

                    // the first login notice opens in a dialog: close it from inside its loop
                    int notices = 0;
                    noticeCloser.Tick += (o, e) => Application.OpenForms.OfType<FrmViewNoticecs>().ToList().ForEach(f => { notices++; f.Close(); });
                    noticeCloser.Start();
                    main.Show();
                    var grid = Find<SymbolGrid>(main);
                    Pump(() => grid.Rows.Count == server.Settings.Goods.Count);
                    var items = grid.Rows.Cast<DataGridViewRow>().Select(r => (ViewStockItem)r.DataBoundItem).ToList();
                    Assert.Equal(server.Settings.Goods.Select(g => g.Name).OrderBy(n => n), items.Select(i => i.ProductNameText).OrderBy(n => n));
                    var firstAsks = items.Select(i => i.ProductPriceAsk).ToList();
                    Pump(() => items.Where((item, i) => item.ProductPriceAsk != firstAsks[i]).Any());
                    var defaultGoods = items.Single(i => i.GoodsId == server.Settings.Goods[0].Id);
                    Pump(() => FindAll<NeoTabControlLibrary.NeoTabPage>(main).Any(p => p.Text.Contains(defaultGoods.ProductNameText)));
                    Pump(() => notices > 0);
                }
                finally
                {
                    typeof(FrmMain).GetField("_isExit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
                    main.Close();
                    for (int i = 0; i < servers.Length; i++) servers[i].Port = ports[i];
                }
            }
        }

        private static void Pump(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private static T Find<T>(Control root) where T : Control
        {
            return FindAll<T>(root).First();
        }

        private static IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (var d in FindAll<T>(c)) yield return d;
            }
        }
    }
}
