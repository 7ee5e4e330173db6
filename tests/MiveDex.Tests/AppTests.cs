using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CCWin.SkinControl;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.ClientGraphicsView.TeeChartEx;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UPracticalClientV2.beetlenp;
using WinStockAppV2;
using Xunit;
using static MiveDex.Tests.ServerConnection;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// A compiler that recognises this attribute by its full name runs the marked method when the
    /// module loads, even where the framework does not define the attribute.
    /// </summary>
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace MiveDex.Tests
{
    internal static class AppFiles
    {
        /// <summary>The program reads BaseDirectory + "1y.cf" and + "UI\\*.xml"; xunit's AppDomain under Mono gives a
        /// BaseDirectory without the trailing separator, so the shipped files are copied to where those paths point.
        /// Sound goes to ALSA's null device: without a sound card Mono's SoundPlayer never returns, and every order
        /// sound would keep a pool thread busy for good.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void PlaceSettings()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The variable is set in this process before any sound is played, so the ALSA library
            // reads this file when it starts.
            File.WriteAllText(Path.Combine(dir, "asound-null.conf"), "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(dir, "asound-null.conf"));
            // If BaseDirectory ends with the separator, dir + "1y.cf" already is the combined path
            // and nothing needs copying. Example: with dir "/t/bin", the program reads
            // "/t/bin1y.cf", a sibling of the bin folder.
            if (dir.EndsWith(Path.DirectorySeparatorChar.ToString()) || !File.Exists(Path.Combine(dir, "1y.cf")))
            {
                return;
            }
            File.Copy(Path.Combine(dir, "1y.cf"), dir + "1y.cf", true);
            // Continuing that example: "/t/binUI" is created and every file of "/t/bin/UI" is
            // copied into it, overwriting older copies.
            Directory.CreateDirectory(dir + "UI");
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "UI")))
            {
                File.Copy(file, Path.Combine(dir + "UI", Path.GetFileName(file)), true);
            }
        }
    }

    /// <summary>Part 005 as Program.Main runs it: settings, type registration, the login window (refused logins,
    /// registration) and the main window, which asks for a new login after a reconnect.</summary>
    public class AppTests
    {
        [Fact]
        public void StartPathLoadsShippedSettingsAndRegistersTypes()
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
            // A text equal to the bare status number counts as missing.
            foreach (int status in new[] { TradeServer.TradeServer.StatusUnknownUser, TradeServer.TradeServer.StatusWrongPassword })
            {
                Assert.NotEqual(status.ToString(), ClientConfigUnity.Instance.GeErrorMessageById(status).MessageText);
            }
            Assert.NotEqual("cl1006", ClientConfigUnity.Instance.GetNativeLanguageById("cl1006").TextMessage);

            // Loads the entity assembly by its path and registers it again. Looking the type up by
            // name must still return the exact Type the tests were built against.
            TypesRegisterList.Instance.Register(Assembly.LoadFile(Path.Combine(dir, "MiveDex.UniversalEntityV2.dll")));
            Assert.Same(typeof(ClientUtilityEntityNetTran), TypesRegisterList.Instance.GetType(typeof(ClientUtilityEntityNetTran).FullName));
        }

        [Fact]
        public void DemoLoginOpensMainWindowWithTheNoticeTickingQuotesAndTheDefaultChart()
        {
            using (var c = new ServerConnection())
            {
                var main = c.OpenMain();
                Assert.Equal("demo", ULogin.Instance.CurrentLoginUserClientConfig().UserInfo.Col_Nva_UserID);
                var items = Rows<ViewStockItem>(Find<SymbolGrid>(main));
                // Both lists are sorted because the grid need not keep the settings' order.
                Assert.Equal(c.Server.Settings.Goods.Select(g => g.Name).OrderBy(n => n), items.Select(i => i.ProductNameText).OrderBy(n => n));
                var firstAsks = items.Select(i => i.ProductPriceAsk).ToList();
                // Rows are matched by index to the snapshot. One changed ask shows that quotes are
                // arriving.
                Pump(() => items.Where((item, i) => item.ProductPriceAsk != firstAsks[i]).Any());
                // The first goods of the settings is the one expected to open in a chart tab by
                // default.
                string defaultGoods = c.Server.Settings.Goods[0].Name;
                Pump(() => FindAll<NeoTabControlLibrary.NeoTabPage>(main).Any(p => p.Text.Contains(defaultGoods)));
                Pump(() => FindAll<ChartEx>(main).Any(chart => chart.MCandle.Count > 0));
            }
        }

        [Fact]
        public void RefusedLoginsShowTheirTextAndKeepTheLoginWindow()
        {
            using (var c = new ServerConnection())
            {
                // demo123x is one character off the password, so the server refuses it with
                // StatusWrongPassword. The window shows the matching error text as the first
                // message.
                Assert.False(c.Login("demo", "demo123x"));
                Assert.Contains(ClientConfigUnity.Instance.GeErrorMessageById(TradeServer.TradeServer.StatusWrongPassword).MessageText, c.Messages[0]);
                // Messages[1] is the exit question of the refused login's window, closed by Login
                Assert.False(c.Login("demo", ""));
                // An empty password gives the required-fields message, at index 2 because index 1
                // is taken.
                Assert.Contains("登录账户和登录密码必须填写", c.Messages[2]);
            }
        }

        [Fact]
        public void RegisteredDemoAccountLogsIn()
        {
            using (var c = new ServerConnection())
            {
                c.When<RegisterForm>(f =>
                {
                    // The text boxes are taken in control order: id, name, then the password and
                    // its repetition.
                    var boxes = f.Controls.OfType<TextBox>().ToList();
                    boxes[0].Text = "newuser";
                    boxes[1].Text = "新用户";
                    boxes[2].Text = boxes[3].Text = "pw1234";
                    f.Controls.OfType<Button>().Single().PerformClick();
                });
                var login = new LoginForm();
                login.Show();
                // The register button opens RegisterForm, where the action above fills it in and
                // submits. Afterwards the login boxes hold the new id and password.
                Find<Button>(login, "btnRegister").PerformClick();
                string id = Find<SkinTextBox>(login, "textBoxId").SkinTxt.Text, password = Find<SkinTextBox>(login, "textBoxPwd").SkinTxt.Text;
                // Joined into one string so a failure shows both values.
                Assert.Equal("newuser pw1234", id + " " + password);
                // The server added the account with its starting balance at registration, so it
                // can log in at once.
                LogIn(login, id, password);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("newuser", ULogin.Instance.CurrentLoginUserClientConfig().UserInfo.Col_Nva_UserID);
            }
        }

        [Fact]
        public void AfterTheServerRestartsTheMainWindowReconnectsAndAsksForANewLogin()
        {
            using (var c = new ServerConnection())
            {
                var main = c.OpenMain();
                var before = ULogin.Instance.CurrentLoginUserClientConfig();
                // The login action is set up before the restart, since the main window opens a
                // login window once the connection is back.
                c.When<LoginForm>(f => LogIn(f, "demo", "demo123"));
                c.Restart();
                // Waits until the login config has been replaced and no login window is left open.
                Pump(() => ULogin.Instance.CurrentLoginUserClientConfig() != before && !Application.OpenForms.OfType<LoginForm>().Any());
                var items = Rows<ViewStockItem>(Find<SymbolGrid>(main));
                var asks = items.Select(i => i.ProductPriceAsk).ToList();
                // Quotes ticking again shows that the reconnected session receives data.
                Pump(() => items.Where((item, i) => item.ProductPriceAsk != asks[i]).Any());
            }
        }
    }
}
