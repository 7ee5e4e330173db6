/*
 * The main trading window. On load it builds the menu, quote grid, chart host and order area from
 * the logged-in user's configuration, and wires them together through the grid's selection event.
 * It then subscribes to the socket manager's pushed prices, trend data, messages, errors and
 * reconnects, and posts each one to the UI thread with BeginInvoke before touching controls. A
 * reconnect reopens the login dialog, and cancelling that dialog closes the window. Closing the
 * window unsubscribes from the socket manager and closes the connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using MiveDex.ClientBLLV2;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;

namespace WinStockAppV2
{
    /// <summary>
    /// 主窗口：菜单、报价表、K线图、订单区和状态栏
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// The keep-alive interval passed to StartImAlive, both at load and again after a
        /// successful re-login.
        /// </summary>
        private const int ImAliveSeconds = 30;

        private readonly MenuStrip _menuStrip = new MenuStrip();
        private readonly StatusStrip _statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel _socketStatus = new ToolStripStatusLabel();
        private readonly SplitContainer _splitMain = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        private readonly SplitContainer _splitTop = new SplitContainer { Dock = DockStyle.Fill };
        private SymbolGrid _symbolGrid;
        private ChartViewHost _chartViewHost;
        private OrdersViewHost _ordersViewHost;
        private MainfrmStatusShowSymbol _statusShowSymbol;
        private int? _statusGoodsId; //状态栏显示的商品：最后选择的商品，之前为默认商品
        private bool _isExit;     //不再询问直接退出
        private bool _isReLogin;  //重新登录窗口已打开

        /// <summary>
        /// 构造函数：不读取登录数据，控件在窗口加载时创建
        /// </summary>
        public FrmMain()
        {
            Size = new Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmMain_Load;
            FormClosing += FrmMain_FormClosing;
            FormClosed += FrmMain_FormClosed;
        }

        /// <summary>
        /// 窗口加载：创建控件并开始接收行情
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Needs a completed login. The user configuration supplies the title, the default
            // goods id and the first immediate price the grid starts with, and ImmediatelyExpand
            // must hold at least one entry or indexing [0] throws.
            var config = ULogin.Instance.CurrentLoginUserClientConfig();
            Text = ClientConfigUnity.Instance.ClientPlatform.PlatformName + " - " + config.UserInfo.Col_Nva_UserID;

            //菜单
            var topNavMenu = new MainTopNavMenu();
            _menuStrip.Items.AddRange(topNavMenu.ToolStripItemList());
            // The menu order buttons act on the quote grid. These lambdas read _symbolGrid at
            // click time, so it only needs to be assigned before the first click.
            topNavMenu.PositionOrderClick += (o, args) => _symbolGrid.DoOrder(OrderType.Postion);
            topNavMenu.LimitOrderClick += (o, args) => _symbolGrid.DoOrder(OrderType.Limit);
            topNavMenu.DropDownItemClicked += TopNavMenu_DropDownItemClicked;

            //报价表、K线图、订单区
            _symbolGrid = new SymbolGrid(config.ImmediatelyExpand[0]) { Dock = DockStyle.Fill };
            _chartViewHost = new ChartViewHost(_symbolGrid.StockItems) { Dock = DockStyle.Fill };
            // Selecting a row both retitles the chart tab and moves the status bar to that goods,
            // so ShowPrice then follows the new selection.
            _symbolGrid.SelectSymbole += _chartViewHost.ShowTabText;
            _statusGoodsId = config.SystemConfig.ColIntDefaultGoodsId;
            _symbolGrid.SelectSymbole += item => _statusGoodsId = item.GoodsId;
            _ordersViewHost = new OrdersViewHost { Dock = DockStyle.Fill };
            // BeginInvoke queues the order area's data load on the UI thread, to run after the
            // current handler returns.
            _ordersViewHost.UiCompleteNotify += o => BeginInvoke((MethodInvoker)_ordersViewHost.CompleteAndInitializeData);

            _splitTop.Panel1.Controls.Add(_symbolGrid);
            _splitTop.Panel2.Controls.Add(_chartViewHost);
            _splitMain.Panel1.Controls.Add(_splitTop);
            _splitMain.Panel2.Controls.Add(_ordersViewHost);
            Controls.Add(_splitMain);
            Controls.Add(_statusStrip);
            Controls.Add(_menuStrip);
            MainMenuStrip = _menuStrip;
            // The upper area gets three fifths of the client height. For example, a client height
            // of 760 gives 760 * 3 / 5 = 456 pixels.
            _splitMain.SplitterDistance = ClientSize.Height * 3 / 5;
            _splitTop.SplitterDistance = 420;

            //控件放入窗口之后再初始化数据(分时图初始化要用到窗口句柄)
            _symbolGrid.CompleteAndInitializeData();
            _chartViewHost.Init();
            _chartViewHost.CompleteAndInitializeData();

            //状态栏
            _statusShowSymbol = new MainfrmStatusShowSymbol(_statusStrip);
            // Only this label is written by the socket error handler, the error messages and a
            // successful re-login.
            _statusStrip.Items.Add(_socketStatus);

            //默认商品的K线图在控件载入之后打开
            BeginInvoke((MethodInvoker)_symbolGrid.CommitoryDoubleClick);

            // Subscribed last, so no push reaches ShowPrice before the grid, chart, orders and
            // status helper exist.
            SocketManager.Instance.ImmediatelyPriceHandle += Instance_ImmediatelyPriceHandle;
            SocketManager.Instance.ImmediatelyTimeTrendHandle += Instance_ImmediatelyTimeTrendHandle;
            SocketManager.Instance.MessageMessageNotifyHandle += Instance_MessageMessageNotifyHandle;
            SocketManager.Instance.SocketErrorHandle += Instance_SocketErrorHandle;
            SocketManager.Instance.ReConnectionHandle += Instance_ReConnectionHandle;
            SocketManager.Instance.StartImAlive(ImAliveSeconds);
        }

        /// <summary>
        /// 视图菜单：显示或隐藏各区域
        /// </summary>
        private void TopNavMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu items are matched by their Tag string. Each case toggles its area, so a second
            // click restores it, and unknown tags are ignored.
            switch (e.ClickedItem.Tag as string)
            {
                case "OrderList":
                    _splitMain.Panel2Collapsed = !_splitMain.Panel2Collapsed;
                    break;
                case "CommodityList":
                    _splitTop.Panel1Collapsed = !_splitTop.Panel1Collapsed;
                    break;
                case "K_Line":
                    _splitTop.Panel2Collapsed = !_splitTop.Panel2Collapsed;
                    break;
                case "Real_Time_Charts":
                    _chartViewHost.ShowOrHideTimeTrend();
                    break;
            }
        }

        #region 服务器推送

        private void Instance_ImmediatelyPriceHandle(ImmediatelyPriceExpand e)
        {
            // Posts the price to the UI thread without waiting, so the caller is not held up by
            // redraws.
            BeginInvoke(new Action<ImmediatelyPriceExpand>(ShowPrice), e);
        }

        /// <summary>
        /// 实时报价：先更新报价容器，再通知报价表、K线图、订单区，所选商品的报价通知状态栏
        /// </summary>
        private void ShowPrice(ImmediatelyPriceExpand e)
        {
            // The container is updated first, so views that read SymbolContainer during their own
            // update already see this price.
            SymbolContainer.Instance.TryAddOrUpdate(e);
            _symbolGrid.UpdatePlatformData(e, DataAction.UpDate);
            _chartViewHost.UpdatePlatformData(e, DataAction.UpDate);
            _ordersViewHost.UpdatePlatformData(e, DataAction.UpDate);
            // When _statusGoodsId is null the comparison is false and the status bar stays
            // unchanged.
            if (e.SymbolId == _statusGoodsId)
            {
                _statusShowSymbol.ChangeStatus(e);
            }
        }

        private void Instance_ImmediatelyTimeTrendHandle(TimeTrendQuantity e)
        {
            // Trend quantities go only to the chart host.
            BeginInvoke(new Action<TimeTrendQuantity>(_chartViewHost.ReceiveTimeTrendQuantity), e);
        }

        private void Instance_MessageMessageNotifyHandle(IPlatformBase e)
        {
            BeginInvoke(new Action<IPlatformBase>(ShowMessage), e);
        }

        /// <summary>
        /// 数据和错误消息：交给订单区和K线图，错误内容显示在状态栏
        /// </summary>
        private void ShowMessage(IPlatformBase e)
        {
            // Every message, whether data or error, reaches both views. Only errors also replace
            // the socket status text.
            _ordersViewHost.UpdatePlatformData(e, DataAction.Notify);
            _chartViewHost.UpdatePlatformData(e, DataAction.Notify);
            if (e is MessageErrorExpand error)
            {
                _socketStatus.Text = error.MessageContent;
            }
        }

        private void Instance_SocketErrorHandle(string pMessage)
        {
            // The error text replaces whatever status was showing. A successful re-login clears it
            // again.
            BeginInvoke((MethodInvoker)(() => _socketStatus.Text = pMessage));
        }

        /// <summary>
        /// 重连成功：打开登录窗口重新登录，取消登录则退出
        /// </summary>
        private void Instance_ReConnectionHandle()
        {
            BeginInvoke((MethodInvoker)(() =>
            {
                // Stops a second reconnect from opening another dialog while one is already open.
                // ShowDialog keeps pumping messages, so queued callbacks can still run during it.
                if (_isReLogin)
                {
                    return;
                }
                _isReLogin = true;
                using (var dialog = new LoginForm())
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        // Set before Close so that FormClosing skips the exit question. _isReLogin
                        // stays true, which blocks any later reconnect dialog while the form
                        // closes.
                        _isExit = true;
                        Close();
                        return;
                    }
                }
                _isReLogin = false;
                _socketStatus.Text = string.Empty;
                // The keep-alive is started again only after the dialog's login has succeeded.
                SocketManager.Instance.StartImAlive(ImAliveSeconds);
            }));
        }

        #endregion

        /// <summary>
        /// 关闭时确认，然后断开连接
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _isExit skips the question for the forced exit after a cancelled re-login. Any
            // answer other than Yes keeps the window open.
            if (!_isExit && MessageBoxEx.Show("确定要退出系统吗?", @"温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribes from the singleton so it no longer holds this form or calls BeginInvoke
            // on a disposed form, then closes the connection.
            SocketManager.Instance.ImmediatelyPriceHandle -= Instance_ImmediatelyPriceHandle;
            SocketManager.Instance.ImmediatelyTimeTrendHandle -= Instance_ImmediatelyTimeTrendHandle;
            SocketManager.Instance.MessageMessageNotifyHandle -= Instance_MessageMessageNotifyHandle;
            SocketManager.Instance.SocketErrorHandle -= Instance_SocketErrorHandle;
            SocketManager.Instance.ReConnectionHandle -= Instance_ReConnectionHandle;
            SocketManager.Instance.Close();
        }
    }
}
