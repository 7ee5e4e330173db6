using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.UI;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2.Net;
using Xunit;
using static MiveDex.Tests.ServerConnection;

namespace MiveDex.Tests
{
    /// <summary>The account views and windows of the main window after a demo login.</summary>
    public class AccountViewTests
    {
        [Fact]
        public void LoginHistoryAndNoticeTabsShowTheirRowsBesideTheDeliveryTab()
        {
            // Precondition taken from the shipped settings: the platform uses delivery orders, the
            // setup this test is about.
            Assert.True(ClientConfigUnity.Instance.ClientPlatform.IsDeliveryOrder);
            using (var c = new ServerConnection())
            {
                c.OpenMain();
                // The expected row counts come from what the client cached at login: the login
                // history under "_UserLoginAndExitHistory" and the notices of the login config.
                // The keys are the tab captions.
                var expected = new Dictionary<string, int>
                {
                    { "登录历史", ClientCacheEx.Instance.Get("_UserLoginAndExitHistory").Count },
                    { "系统消息", ULogin.Instance.CurrentLoginUserClientConfig().Notice.Count }
                };
                foreach (var tab in expected)
                {
                    // With an empty source the row check below would pass with nothing shown, so
                    // each source must hold rows.
                    Assert.True(tab.Value > 0);
                    Assert.Equal(tab.Value, c.Tab<DataGridView>(tab.Key).Rows.Count);
                }
            }
        }

        [Fact]
        public void ClientReportShowsTheFirstPageOfTheFundFlowAndItsPageCount()
        {
            using (var c = new ServerConnection(quiet: true))
            {
                // FindAccount matches the id ignoring case. The deposits are made before login so
                // the fund flow already holds them when the report is queried.
                var account = c.Server.FindAccount("demo");
                // 25 deposits of 1 plus whatever the account already had: at 20 rows a page, the
                // expected "1/2" pages holds only while the total stays between 21 and 40.
                for (int i = 0; i < 25; i++)
                {
                    account.Move("入金", null, 0, 0, deposit: 1);
                }
                c.OpenMain();
                c.Menu("账户总结报表");
                var report = Application.OpenForms.Cast<Form>().Single(f => f.Name == "FrmClientReportV2");
                var type = Find<ComboBox>(report, "comboBox1");
                // The items pair an enum key with its caption. FindIndex gives -1 if the report
                // type is missing, which leaves nothing selected.
                type.SelectedIndex = type.Items.Cast<KeyValuePair<Enum, string>>().ToList().FindIndex(i => ClientReportRequestType.AccountUseHistoryReport.Equals(i.Key));
                Find<Button>(report, "button1").PerformClick();
                // The query is lazy, so every poll of Pump reads the grid again. The new-row
                // placeholder is left out of the count.
                var rows = Find<DataGridView>(report, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                // 20 rows make one full page.
                Pump(() => rows.Count() == 20);
                Assert.All(rows, r => Assert.Equal("入金", r.Cells["类型"].Value));
                var pager = Find<Control>(report, "userPage1");
                Assert.Equal("当前第1/共2页", pager.Controls["label1"].Text);

                // Once the query button is free again, choosing the report once more keeps the pager usable.
                Pump(() => Find<Button>(report, "button1").Enabled);
                // Setting SelectedIndex does not raise SelectionChangeCommitted, so the protected
                // raiser is called by reflection, as a choice by the user would do.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(type, new object[] { EventArgs.Empty });
                Assert.True(pager.Enabled);
                report.Close();
            }
        }

        [Fact]
        public void PasswordChangedInItsWindowLogsIn()
        {
            using (var c = new ServerConnection(quiet: true))
            {
                // Lazy as well, so each poll sees the status items as they are at that moment.
                var status = c.OpenMain().Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>();
                // demo123 is the demo account's password. The server compares it with the old
                // password, stores demo456 and answers "密码修改成功".
                c.When<FrmUserModify>(f =>
                {
                    Find<TextBox>(f, "txtOldPwd").Text = "demo123";
                    Find<TextBox>(f, "txtNewPwd").Text = "demo456";
                    Find<Button>(f, "btnModify").PerformClick();
                });
                c.Menu("密码修改");
                Pump(() => status.Any(i => i.Text == "密码修改成功"));
                // Only succeeds if the server kept the new password.
                Assert.True(c.Login("demo", "demo456"));
            }
        }

        [Fact]
        public void CloseOrderSettingShowsTheAccountsStopDistancesAndForcedClosePercentage()
        {
            using (var c = new ServerConnection(quiet: true))
            {
                c.OpenMain();
                string[][] rows = null;
                string forced = null;
                // The grid and label are read into locals before the window is closed inside the
                // action.
                c.When<CloseOrderSetting>(f =>
                {
                    rows = Find<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells.Cast<DataGridViewCell>().Select(x => x.FormattedValue.ToString()).ToArray()).ToArray();
                    forced = Find<Label>(f, "labelForcedClose").Text;
                    f.Close();
                });
                c.Menu("平仓设置");
                // One row per goods, in settings order: the name, then the spread twice with two
                // decimals, e.g. a spread of 3 gives "3.00".
                Assert.Equal(c.Server.Settings.Goods.Select(g => new[] { g.Name, g.Spread.ToString("0.00"), g.Spread.ToString("0.00") }), rows);
                Assert.Equal("强行平仓百分比：100%", forced);
            }
        }
    }
}
