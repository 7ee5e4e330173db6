/*
 * Builds the main window's top menu bar as an array of ToolStripItem for a host to place on its
 * menu strip, and turns clicks on those items into actions or events. The host calls
 * ToolStripItemList once to get the menus, then subscribes to the four public events to handle
 * order entry and the View menu, which this class only forwards. Some items act directly: they
 * open a dialog, start an external program or launch a bank tool. The one piece of shared state is
 * a dictionary that keeps the account report window to a single open instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.Properties;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    ///     顶部菜单
    /// </summary>
    public sealed class MainTopNavMenu
    {
        /// <summary>
        /// Maps a fixed key to the report window that is open now; accountRept_Click adds the entry
        /// and the window's FormClosed handler removes it.
        /// </summary>
        private readonly Dictionary<string, Form> _repDictionary;


        /// <summary>
        ///     顶部菜单
        /// </summary>
        public MainTopNavMenu()
        {
            // Needs a current login config; if there is none, the user is told and the application
            // is asked to exit.
            var loginConfig = ULogin.Instance.CurrentLoginUserClientConfig();
            if (loginConfig == null)
            {
                MessageBox.Show("登录状态已改，请退出在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Application.ExitThread();
                Application.Exit();
            }
            // Runs even when an exit has just been requested, because Application.Exit does not
            // stop this constructor, so the field is always set.
            _repDictionary = new Dictionary<string, Form>(1);
        }

        /// <summary>
        ///     是否结算商
        /// </summary>
        /// <returns></returns>
        private bool IsActive()
        {
            // True for any nonzero login market type; ToolStripItemList uses it to decide whether
            // the bank menu is offered.
            return ClientConfigUnity.Instance.ClientPlatform.UiLoginCf.SelectMarketOfLoginType != 0;
        }


        /// <summary>
        /// 配置菜单项
        /// </summary>
        /// <returns></returns>
        public ToolStripItem[] ToolStripItemList()
        {
            // The list order is the left-to-right order of the top-level menus in the bar.
            var menuItemList = new List<ToolStripItem>();

            menuItemList.Add(MainSystemItem());
            menuItemList.Add(MainAccount());
            menuItemList.Add(ViewItem());
            menuItemList.Add(UserTools());

            menuItemList.Add(ExpressOrder());
            menuItemList.Add(Setting());

            menuItemList.Add(UserAbout());
            menuItemList.Add(UserHelp());

            //--------------------------交割单 提货 菜单-----------

            if (ClientConfigUnity.Instance.ClientPlatform.IsDeliveryOrder)
                menuItemList.Add(PosOdrForDelivery());

            // The bank menu is added only when the login market type is nonzero and the bank list
            // is non-empty, because MainUserBank returns null when there are no banks.
            if (IsActive())
            {
                var item = MainUserBank();
                if (item != null)
                    menuItemList.Add(MainUserBank());
            }
            // Each call builds new item objects and attaches new handlers, so the result should be
            // added to a menu strip only once.
            return menuItemList.ToArray();
        }

        /// <summary>
        /// 下单
        /// </summary>
        /// <returns></returns>
        private ToolStripItem ExpressOrder()
        {
            var expOdrItem = new ToolStripMenuItem("下单");

            var tsmPos = new ToolStripMenuItem("市价下单", Resources.export_16x16);
            // Market and limit orders are not handled here; both clicks only raise
            // PositionOrderClick or LimitOrderClick for the host.
            tsmPos.Click += posOdrItem_Click;

            var tsmLimit = new ToolStripMenuItem("委托下单", Resources.export_16x16);

            expOdrItem.DropDownItems.AddRange(new ToolStripItem[] {tsmPos, tsmLimit});

            tsmLimit.Click += limitOdrItem_Click;

            return expOdrItem;
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <returns></returns>
        private ToolStripMenuItem Setting()
        {
            var settingItem = new ToolStripMenuItem("设置");
            var tsmCloseOrder = new ToolStripMenuItem("平仓设置");
            settingItem.DropDownItems.Add(tsmCloseOrder);

            tsmCloseOrder.Click += CloseOrderSetting_Click;
            return settingItem;
        }

        /// <summary>
        /// 平仓设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseOrderSetting_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal and is disposed when it closes, because of the using
            // block.
            using (var setting = new CloseOrderSetting())
            {
                setting.ShowDialog();
            }
        }


        private void limitOdrItem_Click(object sender, EventArgs e)
        {
            // The null check means a click with no subscriber does nothing and raises no error.
            if (LimitOrderClick != null)
            {
                LimitOrderClick(sender, e);
            }
        }


        private void posOdrItem_Click(object sender, EventArgs e)
        {
            // Forwards the original sender, which is the clicked menu item, to PositionOrderClick
            // subscribers.
            if (PositionOrderClick != null)
            {
                PositionOrderClick(sender, e);
            }
        }


        /// <summary>
        /// 帮助
        /// </summary>
        /// <returns></returns>
        private ToolStripItem UserHelp()
        {
            var userHelp = new ToolStripMenuItem("帮助");
            return userHelp;
        }

        /// <summary>
        /// 关于
        /// </summary>
        /// <returns></returns>
        private ToolStripItem UserAbout()
        {
            var userAbout = new ToolStripMenuItem("关于我们");
            var item = new ToolStripMenuItem("平台信息", Resources.export_16x16);

            userAbout.DropDownItems.Add(item);

            return userAbout;
        }


        /// <summary>
        /// 系统菜单
        /// </summary>
        /// <returns></returns>
        private ToolStripItem MainSystemItem()
        {
            var info = new ToolStripMenuItem("系统");

            var userInfo = new ToolStripMenuItem("密码修改");
            var error = new ToolStripMenuItem("异常报告", Resources.error_16x16);
            var log = new ToolStripMenuItem("日志导出", Resources.export_16x16);
            // The drop-down order is password change, log export, then error report; only the
            // password item has a click handler.
            info.DropDownItems.AddRange(new ToolStripItem[] {userInfo, log, error});
            userInfo.Click += userInfo_Click;
            return info;
        }


        private void userInfo_Click(object sender, EventArgs e)
        {
            // Opens the user-modify form modally, so the main window is blocked until that form
            // closes.
            var userModufy = new FrmUserModify();
            userModufy.ShowDialog();
        }

        /// <summary>
        /// 视图
        /// </summary>
        /// <returns></returns>
        private ToolStripItem ViewItem()
        {
            var info = new ToolStripMenuItem {Text = "视图"};
            // The View menu handles clicks at the parent level; the host tells the items apart
            // through e.ClickedItem.Tag rather than through handlers on each item.
            info.DropDownOpening += item_DropDownOpening;
            info.DropDownItemClicked += item_DropDownItemClicked;


            var kchar = new ToolStripMenuItem();
            kchar.Text = "交易信息";
            // Tag values are the keys a DropDownItemClicked subscriber reads; renaming one breaks
            // the host's lookup unless it is changed there too.
            kchar.Tag = "OrderList";
            info.DropDownItems.Add(kchar);


            kchar = new ToolStripMenuItem();
            kchar.Text = "商品列表";
            kchar.Tag = "CommodityList";
            info.DropDownItems.Add(kchar);

            kchar = new ToolStripMenuItem();
            kchar.Text = "K线图";
            kchar.Tag = "K_Line";
            info.DropDownItems.Add(kchar);


            kchar = new ToolStripMenuItem();
            kchar.Text = "分时走势图";
            kchar.Tag = "Real_Time_Charts";
            info.DropDownItems.Add(kchar);
            return info;
        }

        /// <summary>
        /// 提货
        /// </summary>
        /// <returns></returns>
        private ToolStripItem PosOdrForDelivery()
        {
            // Added only when the platform's IsDeliveryOrder flag is set; see ToolStripItemList.
            var info = new ToolStripMenuItem();
            info.Text = "提货";
            var orderView = new ToolStripMenuItem();
            orderView.Text = "定单提货";
            orderView.Click += orderView_Click;
            info.DropDownItems.Add(orderView);
            return info;
        }

        private void orderView_Click(object sender, EventArgs e)
        {
            // Delivery is not done from this menu; the item only tells the user to do it from the
            // positions list.
            MessageBox.Show("请在持仓单中进行操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// 菜单执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Forwards the event args unchanged, so subscribers get ClickedItem and its Tag.
            if (DropDownItemClicked != null)
            {
                DropDownItemClicked(sender, e);
            }
        }

        /// <summary>
        /// 下拉菜单打开前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_DropDownOpening(object sender, EventArgs e)
        {
            // Raised before the View menu opens, so a subscriber can update the items, for example
            // their checked state, before they are shown.
            if (DropDownOpening != null)
            {
                DropDownOpening(sender, e);
            }
        }

        /// <summary>
        /// 帐户信息
        /// </summary>
        /// <returns></returns>
        private ToolStripItem MainAccount()
        {
            var info = new ToolStripMenuItem();
            info.Text = "帐户信息";
            // Name values let the host find these items in the strip's item collection by key.
            info.Name = "_item";
            var userInfo = new ToolStripMenuItem();
            userInfo.Text = "账户总结报表";
            userInfo.Name = "_ClientReport";

            info.DropDownItems.AddRange(new ToolStripItem[] {userInfo});
            userInfo.Click += accountRept_Click;

            return info;
        }

        /// <summary>
        /// 现金账户菜单
        /// </summary>
        /// <returns></returns>
        private ToolStripItem MainUserBank()
        {
            // A null or empty list gives a null result instead of an empty menu, so the caller
            // must check for null.
            var bankList = LoginConfigLoad.Instance.MenuBankList();
            if (bankList != null && bankList.Count > 0)
            {
                var info = new ToolStripMenuItem();
                // The caption comes from the language table by id, not from a literal.
                info.Text = ClientConfigUnity.Instance.GetNativeLanguageById("cl1006").TextMessage;
                foreach (var bank in bankList)
                {
                    var bkBank = new ToolStripMenuItem(bank.BankName);
                    // A fresh local for each pass, so each click handler keeps its own bank and
                    // does not share the loop variable.
                    var menuBank = bank;

                    bkBank.Click += delegate
                    {
                        // Starts the bank's executable and passes the bank name as the only
                        // argument; any error from Process.Start is not caught here.
                        var psi = new ProcessStartInfo
                        {
                            Arguments = menuBank.BankName,
                            FileName = menuBank.ExecutionAble,
                            WindowStyle = ProcessWindowStyle.Normal,
                            CreateNoWindow = true
                        };
                        Process.Start(psi);
                    };
                    info.DropDownItems.AddRange(new ToolStripItem[] {bkBank});
                }
                return info;
            }
            return null;
        }

        /// <summary>
        ///  菜单 工具  菜单
        /// </summary>
        /// <returns></returns>
        private ToolStripItem UserTools()
        {
            var info = new ToolStripMenuItem();
            info.Text = "工具";
            // Left alignment keeps this menu in the normal left-to-right flow with the other
            // top-level items.
            info.Alignment = ToolStripItemAlignment.Left;
            info.Name = "userTool";
            var userNote = new ToolStripMenuItem();
            userNote.Text = "记事本";
            userNote.Name = "userNote";
            userNote.Click += userNote_Click;

            var userCalculators = new ToolStripMenuItem();
            userCalculators.Text = "计算器";
            userCalculators.Name = "userCalculators";
            userCalculators.Click += userCalculators_Click;

            var _timedate = new ToolStripMenuItem();
            _timedate.Text = "日历";
            _timedate.Name = "_timedate";
            _timedate.Click += userTimedate_Click;

            info.DropDownItems.AddRange(new ToolStripItem[] {userNote, userCalculators, _timedate});

            return info;
        }

        /// <summary>
        /// 日历
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userTimedate_Click(object sender, EventArgs e)
        {
            var info = new ProcessStartInfo();
            // Opens the system date and time panel; any failure to start it is caught below and
            // shown as a "file not found" message.
            info.FileName = "timedate.cpl";
            info.Arguments = "";
            info.WorkingDirectory = "C:/WINDOWS/system32";
            try
            {
                // The catch takes every exception, so a failure for any reason gives the same
                // message.
                Process.Start(info);
            }
            catch
            {
                MessageBox.Show("系统找不到指定的程序文件", "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 计算器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userCalculators_Click(object sender, EventArgs e)
        {
            var info = new ProcessStartInfo();
            // Same pattern as the calendar item: start a system program and show one fixed error
            // message on any failure.
            info.FileName = "calc.exe";
            info.Arguments = "";
            info.WorkingDirectory = "C:/WINDOWS/system32";
            try
            {
                Process.Start(info);
            }
            catch
            {
                MessageBox.Show("系统找不到指定的程序文件", "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 记事本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userNote_Click(object sender, EventArgs e)
        {
            var info = new ProcessStartInfo();
            // Starts Notepad with no arguments; a missing program is reported through the message
            // box below.
            info.FileName = "notepad.exe";
            info.Arguments = "";
            info.WorkingDirectory = "C:/WINDOWS/system32";
            try
            {
                Process.Start(info);
            }
            catch
            {
                MessageBox.Show("系统找不到指定的程序文件", "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 账户报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void accountRept_Click(object sender, EventArgs e)
        {
            // If a report window is already open, it is brought to the front instead of opening a
            // second one.
            if (_repDictionary.ContainsKey("FrmClientReportV2"))
            {
                _repDictionary["FrmClientReportV2"].Activate();
                return;
            }

            var clientRept = new FrmClientReportV2();
            // Registered before Show, so a second click while the window opens finds the entry.
            _repDictionary["FrmClientReportV2"] = clientRept;
            // Removing the entry on close lets the next click create a new window; without it the
            // key would point to a disposed form.
            clientRept.FormClosed += (o, args) => _repDictionary.Remove("FrmClientReportV2");
            // Opened non-modally with Show, unlike the other dialogs, so the user can keep trading
            // while the report is open.
            clientRept.Show();
            var diaResult = clientRept.DialogResult;
        }


        /// <summary>
        /// 市价下单
        /// </summary>
        public event EventHandler PositionOrderClick;

        /// <summary>
        /// 委托下单
        /// </summary>
        public event EventHandler LimitOrderClick;

        /// <summary>
        /// 下滑菜单 点击前
        /// </summary>
        public event EventHandler DropDownOpening;

        /// <summary>
        /// 菜单点击后
        /// </summary>
        public event ToolStripItemClickedEventHandler DropDownItemClicked;
    }
}
