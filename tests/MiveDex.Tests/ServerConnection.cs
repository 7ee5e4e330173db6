using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using MiveDex.ClientBLLV2;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.UniversalEntityV2;
using MiveDex.UPracticalClientV2.beetlenp;
using NeoTabControlLibrary;
using WinStockAppV2;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace MiveDex.Tests
{
    /// <summary>The stand-in TradeServer started in-process on a free loopback port, the client's server lists
    /// pointed at it, and the program driven on it as a user drives it: Login through LoginForm, then OpenMain.
    /// Forms that open meanwhile, modal ones too, are handled from a WinForms timer: When drives the forms it
    /// matches, the first-login notice is closed, and a message box is answered Yes or OK, its text kept in Messages.
    /// A driven form still open 30 s later is closed and, like a driver's exception, fails the next Pump.</summary>
    public sealed class ServerConnection : IDisposable
    {
        private readonly ServerUrl[] _servers = ClientConfigUnity.Instance.ClientPlatform.PlatformServerUrl;
        private readonly int[] _ports;
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> _drivers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly Dictionary<Form, DateTime> _handled = new Dictionary<Form, DateTime>();
        private int _notices;
        /// <summary>What a driver threw (it runs from the message loop, out of the test's reach); Pump rethrows it.</summary>
        private static Exception _failure;

        /// <summary>Quiet: one day of history and the quote timer off, so prices move only by Server.PushQuote.</summary>
        public ServerConnection(bool quiet = false)
        {
            TypesRegisterList.Instance.Register(typeof(DataSegment).Assembly);
            var settings = TradeServer.ServerSettings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tradeserver.xml"));
            settings.Port = 0;
            if (quiet)
            {
                settings.HistoryDays = 1;
                settings.QuoteIntervalMs = Timeout.Infinite;
            }
            Server = new TradeServer.TradeServer(settings);
            Server.Start();
            _ports = _servers.Select(s => s.Port).ToArray();
            foreach (var s in _servers) s.Port = Server.Port;
            When<FrmViewNoticecs>(f =>
            {
                _notices++;
                f.Close();
            });
            When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                Func<string, object> field = name => f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Messages.Add((string)field("msgbox_text"));
                f.DialogResult = (MessageBoxButtons)field("msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
            });
            _timer.Tick += (o, e) => Drive();
            _timer.Start();
        }

        public TradeServer.TradeServer Server { get; private set; }

        /// <summary>The main window once OpenMain has shown it.</summary>
        public FrmMain Main { get; private set; }

        /// <summary>Texts of the message boxes shown so far.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>Runs drive, from the message loop, on each form of type T that opens from now on.</summary>
        public void When<T>(Action<T> drive) where T : Form
        {
            When(f => f is T, f => drive((T)f));
        }

        /// <summary>Runs drive, from the message loop, on each form that opens from now on and matches; the last given match wins.</summary>
        public void When(Func<Form, bool> match, Action<Form> drive)
        {
            _drivers.Insert(0, new KeyValuePair<Func<Form, bool>, Action<Form>>(match, drive));
        }

        private void Drive()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.IsHandleCreated).ToList())
            {
                DateTime driven;
                if (_handled.TryGetValue(form, out driven))
                {
                    if (DateTime.Now - driven > TimeSpan.FromSeconds(30))
                    {
                        _failure = new TimeoutException(form.Name + " still open; messages: " + string.Join(" / ", Messages));
                        form.Close();
                    }
                    continue;
                }
                var driver = _drivers.FirstOrDefault(d => d.Key(form)).Value;
                if (driver != null)
                {
                    _handled[form] = DateTime.Now;
                    form.BeginInvoke((MethodInvoker)(() =>
                    {
                        try
                        {
                            driver(form);
                        }
                        catch (Exception e)
                        {
                            _failure = e;
                            form.Close();
                        }
                    }));
                }
            }
        }

        /// <summary>Logs in through LoginForm as a user does (id, password, the agreement box, the login button);
        /// true when the window closed with OK. A refused login's window is closed afterwards.</summary>
        public bool Login(string id, string password)
        {
            var login = new LoginForm();
            login.Show();
            LogIn(login, id, password);
            if (!login.IsDisposed)
            {
                login.Close();
                Pump(() => login.IsDisposed);
            }
            return login.DialogResult == DialogResult.OK;
        }

        /// <summary>Fills in an open LoginForm, presses its login button and waits until it accepts or lets the user try again.</summary>
        public static void LogIn(LoginForm login, string id, string password)
        {
            var button = Find<Button>(login, "buttonLogin");
            Pump(() => button.Enabled);
            Find<SkinTextBox>(login, "textBoxId").SkinTxt.Text = id;
            Find<SkinTextBox>(login, "textBoxPwd").SkinTxt.Text = password;
            Find<CheckBox>(login, "cbMarket").Checked = true;
            button.PerformClick();
            Pump(() => login.DialogResult == DialogResult.OK || button.Enabled);
        }

        /// <summary>Stops the server and starts it again on the same port with the same settings.</summary>
        public void Restart()
        {
            Server.Dispose();
            Server.Settings.Port = Server.Port;
            Server = new TradeServer.TradeServer(Server.Settings);
            Server.Start();
        }

        /// <summary>Logs the demo account in and shows the main window with its quote board filled and the
        /// login notice shown (a modal window; closed by the default driver).</summary>
        public FrmMain OpenMain()
        {
            Assert.True(Login("demo", "demo123"));
            Main = new FrmMain();
            Main.Show();
            var board = Find<SymbolGrid>(Main);
            Pump(() => board.Rows.Count == Server.Settings.Goods.Count && _notices > 0 && !Application.OpenForms.OfType<FrmViewNoticecs>().Any());
            return Main;
        }

        /// <summary>Clicks the main window's menu item with the text.</summary>
        public void Menu(string text)
        {
            Func<ToolStripItemCollection, IEnumerable<ToolStripMenuItem>> all = null;
            all = items => items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(all(i.DropDownItems)));
            all(Main.MainMenuStrip.Items).Single(i => i.Text == text).PerformClick();
            Pump(() => true);
        }

        /// <summary>Picks the order area's tab with the text, as a user does, and returns its T (a grid binds its rows once shown).</summary>
        public T Tab<T>(string text) where T : Control
        {
            var tabs = Find<OrdersViewHost>(Main).Controls.OfType<NeoTabWindow>().Single();
            var page = tabs.TabPages.Cast<Control>().Single(p => p.Text == text);
            tabs.SelectedIndex = tabs.TabPages.IndexOf(page);
            Application.DoEvents();
            return Find<T>(page);
        }

        /// <summary>The text beside the caption in the order area's account strip.</summary>
        public string Figure(string caption)
        {
            var items = Find<OrdersViewHost>(Main).Controls.Find("statusStrip1", true).OfType<ToolStrip>().Single().Items;
            return items[items.IndexOf(items.Cast<ToolStripItem>().Single(i => i.Text == caption)) + 1].Text;
        }

        /// <summary>The bound items of the grid's rows.</summary>
        public static List<T> Rows<T>(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList();
        }

        /// <summary>Runs the message loop until done (20 s at most), then asserts it.</summary>
        public static void Pump(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            var failure = Interlocked.Exchange(ref _failure, null);
            if (failure != null)
            {
                throw new InvalidOperationException("a form's driver failed", failure);
            }
            Assert.True(done());
        }

        /// <summary>The control with the name under root.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>The first T under root.</summary>
        public static T Find<T>(Control root) where T : Control
        {
            return FindAll<T>(root).First();
        }

        public static IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (var d in FindAll<T>(c)) yield return d;
            }
        }

        /// <summary>Closes the main window (its exit question answered Yes), then stops the server.</summary>
        public void Dispose()
        {
            try
            {
                if (Main != null && !Main.IsDisposed)
                {
                    Main.Close();
                    Pump(() => Main.IsDisposed);
                }
            }
            finally
            {
                SocketManager.Instance.Close();
                _timer.Dispose();
                for (int i = 0; i < _servers.Length; i++) _servers[i].Port = _ports[i];
                Server.Dispose();
            }
        }
    }
}
