using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MiveDex.ClientBLLV2;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UPracticalClientV2.beetlenp;
using NeoTabControlLibrary;
using Xunit;

namespace MiveDex.Tests
{
    /// <summary>The account views of OrdersViewHost after a demo login through SocketManager.</summary>
    public class AccountViewTests
    {
        [Fact]
        public void LoginHistoryAndNoticeTabsShowTheirRowsBesideTheDeliveryTab()
        {
            TypesRegisterList.Instance.Register(typeof(DataSegment).Assembly);
            Assert.True(ClientConfigUnity.Instance.ClientPlatform.IsDeliveryOrder);
            using (var server = TradeServer.TradeServer.Run("0"))
            using (var noticeCloser = new System.Windows.Forms.Timer { Interval = 100 })
            {
                ClientBllTests.LoginThroughSocketManager(server);
                var record = (ClientUtilityEntityNetTran)ClientCacheEx.Instance.Get(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString()).Single();
                Assert.True(ULogin.Instance.UserLogin(record, new List<string>()));

                // the first login notice opens in a dialog: close it from inside its loop
                noticeCloser.Tick += (o, e) => Application.OpenForms.OfType<FrmViewNoticecs>().ToList().ForEach(f => f.Close());
                noticeCloser.Start();
                using (var form = new Form())
                {
                    var host = new OrdersViewHost { Dock = DockStyle.Fill };
                    form.Controls.Add(host);
                    form.Show();
                    var tabs = host.Controls.OfType<NeoTabWindow>().Single();
                    var expected = new Dictionary<string, int>
                    {
                        { "登录历史", ClientCacheEx.Instance.Get("_UserLoginAndExitHistory").Count },
                        { "系统消息", record.Notice.Count }
                    };
                    foreach (var tab in expected)
                    {
                        Assert.True(tab.Value > 0);
                        var page = tabs.TabPages.Cast<Control>().Single(p => p.Text == tab.Key);
                        tabs.SelectedIndex = tabs.TabPages.IndexOf(page);
                        Application.DoEvents();
                        Assert.Equal(tab.Value, page.Controls.OfType<DataGridView>().Single().Rows.Count);
                    }
                }
            }
        }
    }
}
