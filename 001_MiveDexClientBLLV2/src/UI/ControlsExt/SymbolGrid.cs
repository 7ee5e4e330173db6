/*
 * Shows the logged-in user's tradable commodities as a read-only, black-themed price grid, and
 * opens order and chart windows from it. The grid is bound through a BindingSource to a monitored
 * list of ViewStockItem rows. CompleteAndInitializeData must run first: it loads the login quotes
 * into a dictionary that InitSymbolGridData reads to build and bind the rows. Live quotes then
 * arrive through UpdatePlatformData, which updates the matching row on the UI thread, caches the
 * quote for cell coloring and relays it to open order or tick chart windows subscribed to
 * NotifyPriceTofrmOrder. Double clicks, the right-click menu and the public DoOrder open a modal
 * FrmOrder, or raise SelectSymbole and SelectItemSymbol so other views follow the chosen row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NBear.Mapping;
using MiveDex;
using MiveDex.PermissionsV2;
using MiveDex.UI;
using MiveDex.UPracticalClientV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    public partial class SymbolGrid : DataGridView, INotifyPlatformData, IUiExtend
    {
        /// <summary>
        /// Sits between _mBList and the grid; DisplayinSybGrid refreshes its CurrencyManager after
        /// each quote.
        /// </summary>
        private readonly BindingSource _mSource;
        /// <summary>
        /// Holds one row per commodity, filled only by InitSymbolGridData and passed to each
        /// FrmOrder as StockItems.
        /// </summary>
        private readonly MonitoredBindingList<ViewStockItem> _mBList;
        /// <summary>
        /// Created in InitStyle, so it is null until the constructor has run; its Tag carries the
        /// right-clicked row to _menuStrip_ItemClicked.
        /// </summary>
        private VS2008StripRenderingLibrary.VS2008ContextMenuStrip _menuStrip;
        /// <summary>
        /// Set once the first quote has raised SelectItemSymbol for row 0, so that automatic
        /// selection happens a single time.
        /// </summary>
        private bool _isInitViewStockItem;
        /// <summary>
        /// Null until InitSymbolGridData runs; CommitoryDoubleClick and the rate-of-change updates
        /// in DisplayinSybGrid skip their work while it is null.
        /// </summary>
        private ClientUtilityEntityNetTran _mClientUtilityEntityNetTran;
        /// <summary>
        /// 点击品种名称委托
        /// </summary>
        public event SelectSymboleTextHandle SelectSymbole;

        /// <summary>
        /// 选择一行商品时触发的事件，主要是用于交易界面的联动，和品种名称委托不同
        /// </summary>
        public event SelectSymboleItemHandle SelectItemSymbol;

        /// <summary>
        /// Exposes the same list instance the grid is bound to, so changes made through it show in
        /// the grid.
        /// </summary>
        public MonitoredBindingList<ViewStockItem> StockItems
        {
            get { return _mBList; }
        }
        #region 显示用户定制的tick Chart
        /// <summary>
        /// Keeps at most one open tick chart per GoodsId; entries are removed when the chart
        /// reports its close through CloseHandle.
        /// </summary>
        private readonly Dictionary<int, FrmUserDefTickChart> _mDefTickCharts = new Dictionary<int, FrmUserDefTickChart>();
        /// <summary>
        /// Opens a tick chart for the row's GoodsId, or brings an already open one to the front.
        /// The row is ignored if the current login config has no TbGoodsConfig entry with that
        /// GoodsId.
        /// </summary>
        private void ShowTickChart(ViewStockItem vItem)
        {
            if (vItem == null)
            {
                return;
            }
            // The login config is read fresh here rather than from _mClientUtilityEntityNetTran,
            // so this works even before InitSymbolGridData has stored it.
            var tmpClientUtilityEntityNetTran = ULogin.Instance.CurrentLoginUserClientConfig();
            if (tmpClientUtilityEntityNetTran == null)
            {
                return;
            }
            UniversalEntityV2.NModel.TbGoodsConfig findGood = null;
            foreach (var item in tmpClientUtilityEntityNetTran.TbGoodsConfigList)
            {
                if (item != null && item.GoodsId == vItem.GoodsId)
                {
                    findGood = item;
                    break;
                }
            }
            //打开或者激活FrmUserDefTickChart窗体
            if (findGood != null)
            {
                // A second request for the same GoodsId only activates the existing window, so one
                // chart never gets two price subscriptions.
                if (_mDefTickCharts.ContainsKey(findGood.GoodsId))
                {
                    var tmp = _mDefTickCharts[findGood.GoodsId];
                    tmp.Activate();
                    return;
                }
                var tmpFrmUserDefTickChart = new FrmUserDefTickChart(findGood.GoodsId, findGood.GoodsName);
                // The chart receives each live quote forwarded by UpdatePlatformData until its
                // close handler unsubscribes it.
                var notifyHandler = new Action<ImmediatelyPriceExpand>(tmpFrmUserDefTickChart.ImmPriceNotice);
                this.NotifyPriceTofrmOrder += notifyHandler;
                tmpFrmUserDefTickChart.Show();
                tmpFrmUserDefTickChart.CloseHandle += new Action<int>(frmUserDefTick_CloseHandle);
                // Registered only after Show, keyed by GoodsId, which is the key that
                // frmUserDefTick_CloseHandle later receives.
                _mDefTickCharts.Add(findGood.GoodsId, tmpFrmUserDefTickChart);
            }
        }

        /// <summary>
        /// Runs when a tick chart closes: it detaches that chart from the quote relay and forgets
        /// it, so the next request for the same GoodsId opens a new window.
        /// </summary>
        void frmUserDefTick_CloseHandle(int goodsId)
        {
            if (_mDefTickCharts.ContainsKey(goodsId))
            {
                FrmUserDefTickChart tmp =  _mDefTickCharts[goodsId];
                if (tmp != null)
                {
                    // A new delegate with the same target and method compares equal to the one
                    // added in ShowTickChart, so this removes that subscription.
                    NotifyPriceTofrmOrder -= new Action<ImmediatelyPriceExpand>(tmp.ImmPriceNotice);
                    _mDefTickCharts.Remove(goodsId);
                }
            }
        }
        #endregion

        /// <summary>
        /// On a right click inside a data cell, selects only that row and opens the context menu
        /// where the mouse is. Header cells have index -1 and are ignored.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.ClearSelection();
                    if (this.CurrentRow != null)
                    {
                        this.CurrentRow.Selected = false;
                    }
                    this.Rows[e.RowIndex].Selected = true;
                    var rect = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    // e.X and e.Y are relative to the cell, so the cell's display rectangle is
                    // added to get a point in the grid's coordinates.
                    _menuStrip.Show(this, rect.Left + e.X, rect.Top + e.Y);
                    var viewStockItem = this.Rows[e.RowIndex].DataBoundItem as ViewStockItem;
                    // The bound row is kept on the menu because the menu click arrives later as a
                    // separate event, with no row index of its own.
                    _menuStrip.Tag = viewStockItem;
                }
            }
        }

        /// <summary>
        /// Handles the four items added in InitStyle, matching on their Name strings, so renaming
        /// an item there silently disables its case here.
        /// </summary>
        private void _menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            _menuStrip.Close();
            var curMenuStrip = sender as ContextMenuStrip;
            if (curMenuStrip != null)
            {
                var tagObj = curMenuStrip.Tag as ViewStockItem;
                // A null result (no row bound, or a failed conversion) shows an error box instead
                // of acting.
                var vItem = ObjectConvertor.ToObject<ViewStockItem>(tagObj);
                if (vItem == null)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("你选择的产品信息加载有错，请退出后在试"), "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // Rows with no positive ask and no positive bid yet (no quote received) do
                // nothing, with no message.
                if (vItem.ProductPriceAsk <= 0 && vItem.ProductPriceBid <= 0)
                {
                    return;
                }
                // Invoke runs the switch synchronously on the UI thread, so each modal dialog
                // below blocks until it closes.
                this.Invoke(new Action<ViewStockItem>((value) =>
                {
                    switch (e.ClickedItem.Name)
                    {
                        case "_iCandleItem":
                            // The chart selection needs both prices positive, which is stricter
                            // than the check above that needs only one.
                            if (value.ProductPriceAsk > 0 && value.ProductPriceBid > 0)
                            {
                                //发送品种名称委托通知
                                if (SelectSymbole != null)
                                {
                                    SelectSymbole(value);
                                }
                                if(SelectItemSymbol != null)
                                {
                                    SelectItemSymbol(value);
                                }
                            }
                            break;
                        case "_iDeliveryLineItem":
                            ShowTickChart(vItem);
                            break;
                        case "_iBidItem":
                            // The current quote in _mImmPrice is passed in as the starting price;
                            // later quotes reach the form through the subscription below.
                            var frmBidOrder = new FrmOrder(vItem, _mImmPrice, SelectDirection.Bid, OrderType.Postion, StockItems);
                            var bidOrderPriceHandler = new Action<ImmediatelyPriceExpand>(frmBidOrder.UpdatePlatformData);
                            this.NotifyPriceTofrmOrder += bidOrderPriceHandler;
                            // The form receives live prices only while this modal dialog is open;
                            // the handler is removed after it returns, whatever the result.
                            var showResult = frmBidOrder.ShowDialog();
                            if (showResult != DialogResult.None)
                            {
                                if (NotifyPriceTofrmOrder != null)
                                {
                                    this.NotifyPriceTofrmOrder -= bidOrderPriceHandler;
                                }
                            }
                            else
                            {
                                if (NotifyPriceTofrmOrder != null)
                                {
                                    this.NotifyPriceTofrmOrder -= bidOrderPriceHandler;
                                }
                            }
                            break;
                        case "_iAskItem":
                            // Same flow as the buy case, only with the Ask direction.
                            var frmAskOrder = new FrmOrder(vItem, _mImmPrice, SelectDirection.Ask, OrderType.Postion, StockItems);

                            var askOrderPriceHandler = new Action<ImmediatelyPriceExpand>(frmAskOrder.UpdatePlatformData);
                            this.NotifyPriceTofrmOrder += askOrderPriceHandler;
                            var showResult1 = frmAskOrder.ShowDialog();
                            if (showResult1 != DialogResult.None)
                            {
                                if (NotifyPriceTofrmOrder != null)
                                {
                                    this.NotifyPriceTofrmOrder -= askOrderPriceHandler;
                                }
                            }
                            else
                            {
                                if (NotifyPriceTofrmOrder != null)
                                {
                                    this.NotifyPriceTofrmOrder -= askOrderPriceHandler;
                                }
                            }
                            break;
                    }
                }), vItem);
            }
        }


        /// <summary>
        /// Holds the latest quote per SymbolId; OnCellFormatting reads it to decide which rows get
        /// colored.
        /// </summary>
        private readonly Dictionary<int, ImmediatelyPriceExpand> _mImmPriceList;
        /// <summary>
        /// eImmPrice must not be null, because AddSymbolNotice reads its SymbolId; it also becomes
        /// the first value of _mImmPrice.
        /// </summary>
        public SymbolGrid(ImmediatelyPriceExpand eImmPrice)
        {
            SetStyle(ControlStyles.ContainerControl |
               ControlStyles.UserPaint |
               ControlStyles.ResizeRedraw |
               ControlStyles.SupportsTransparentBackColor |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer,
               true);
            // Must exist before AddSymbolNotice runs, since that method writes into it.
            _mImmPriceList = new Dictionary<int, ImmediatelyPriceExpand>(128);
            _mImmPrice = eImmPrice;
            AddSymbolNotice(eImmPrice);
            _isInitViewStockItem = false;
            _mCurrentImPriceItemList = new Dictionary<int, ImmediatelyPriceExpand>(24);
            _mSource = new BindingSource();
            _mBList = new MonitoredBindingList<ViewStockItem>();
            // The designer creates Column1 to Column5 here, and InitStyle and InitCol both use
            // them, so this call has to come first.
            InitializeComponent();
            InitStyle();
            InitCol();
        }

        //表格样式的初化
        private void InitStyle()
        {
            // Overrides several designer settings, including a row height of 30 instead of the
            // designer's 23.
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.RowHeadersWidth = 22;
            this.RowTemplate.Height = 30;
            this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.BackgroundColor = Color.Black;
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.AutoGenerateColumns = false;
            this.AllowUserToAddRows = false;
            this.ReadOnly = true;
            this.AllowUserToDeleteRows = false;
            this.MultiSelect = false;
            this._menuStrip = new VS2008StripRenderingLibrary.VS2008ContextMenuStrip();
            // The menu items below are identified by Name in _menuStrip_ItemClicked, not by their
            // text or position.
            this._menuStrip.ItemClicked += new ToolStripItemClickedEventHandler(_menuStrip_ItemClicked);
            var _iCandleItem = new ToolStripMenuItem();
            _iCandleItem.Text = @"K线图";
            _iCandleItem.Name = "_iCandleItem";
            
            _menuStrip.Items.Add(_iCandleItem);

            var _iDeliveryLineItem = new ToolStripMenuItem();
            _iDeliveryLineItem.Text = @"分时图";
            _iDeliveryLineItem.Name = "_iDeliveryLineItem";
            
            _menuStrip.Items.Add(_iDeliveryLineItem);
            var toolstripMenuItem1 = new ToolStripSeparator();
            toolstripMenuItem1.ForeColor = Color.Black;
            _menuStrip.Items.Add(toolstripMenuItem1);
            var _iBidItem = new ToolStripMenuItem();
            _iBidItem.Text = @"市价买入";
            _iBidItem.Name = "_iBidItem";
            
            _menuStrip.Items.Add(_iBidItem);

            var _iAskItem = new ToolStripMenuItem();
            _iAskItem.Text = @"市价卖出";
            _iAskItem.Name = "_iAskItem";
            
            _menuStrip.Items.Add(_iAskItem);
        }

        //鼠标双击委托单回调
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            // Double clicks use the same path as DoOrder(OrderType), with the Postion order type.
            this.DoOrder(e.RowIndex, e.ColumnIndex, OrderType.Postion);
        }

        /// <summary>
        /// Raises SelectSymbole for each row whose GoodsId equals the configured default goods id.
        /// Does nothing before InitSymbolGridData has stored the config, when the grid is empty, or
        /// past the first null row.
        /// </summary>
        public void CommitoryDoubleClick()
        {
            var tmpClientUtilityEntityNetTran = _mClientUtilityEntityNetTran;
            if (tmpClientUtilityEntityNetTran == null || tmpClientUtilityEntityNetTran.SystemConfig == null)
            {
                return;
            }
            if (Rows.Count > 0 && _mBList != null && _mBList.Count > 0)
            {

                foreach (var item in this._mBList)
                {
                    if (item == null)
                    {
                        return;
                    }
                    if (item.GoodsId == tmpClientUtilityEntityNetTran.SystemConfig.ColIntDefaultGoodsId)
                    {
                        this.SelectSymbole(item);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a cell into an action. Clicking the name column (Column1) raises SelectSymbole.
        /// Any data cell raises SelectItemSymbol. Column3 (ask, index 2) and Column4 (bid, index 3)
        /// also open a modal FrmOrder if the commodity allows trading.
        /// </summary>
        private void DoOrder(int rowIndex, int columnIndex, OrderType orderType)
        {
            if (Rows.Count < rowIndex && rowIndex < 0 && columnIndex < 0)
            {
                return;
            }
            // Negative indexes come from header cells, and those are ignored.
            if (columnIndex < 0 || rowIndex < 0)
            {
                return;
            }
            var viewStockItem = Rows[rowIndex].DataBoundItem as ViewStockItem;
            if (viewStockItem == null)
            {
                return;
            }
            // A row with no positive price on either side has not received a quote, so no
            // selection or order starts from it.
            if (viewStockItem.ProductPriceAsk <= 0 && viewStockItem.ProductPriceBid <= 0)
            {
                return;
            }
            //make this symbol current symbol 
            if (this.SelectSymbole != null && string.Compare(Columns[columnIndex].Name, "Column1", false, CultureInfo.CurrentCulture) == 0)
            {
                this.SelectSymbole(viewStockItem);
            }

            // Raised for any data cell, before the column checks, so clicking a price selects the
            // row too.
            if(SelectItemSymbol != null)
            {
                SelectItemSymbol(viewStockItem);
            }
            // Columns are added in the order Column2, Column1, Column3, Column4, Column5, so
            // Column3 has index 2 and Column4 has index 3, which the index checks below depend on.
            if (string.Compare(Columns[columnIndex].Name, "Column3", false, CultureInfo.CurrentCulture)==0 
                || string.Compare(Columns[columnIndex].Name, "Column4", false, CultureInfo.CurrentCulture)==0)
            {
                // Only commodities whose Col_Int_IsTrade equals TradeAllow can be ordered; other
                // tradable levels shown in the grid cannot.
                if (viewStockItem.CommodityInfo.Col_Int_IsTrade != (int) IsTrade.TradeAllow)
                {
                    return;
                }


                var orderDirection = SelectDirection.Bid;
                // Index 2 is the ask column (headed 卖出), so it sells; index 3 is the bid column
                // (headed 买入), so it buys.
                if (columnIndex==2)
                {
                    orderDirection = SelectDirection.Ask;
                }
                if (columnIndex == 3)
                {
                    orderDirection = SelectDirection.Bid;
                }
                if (rowIndex < 0)
                {
                    return;
                }
                viewStockItem = Rows[rowIndex].DataBoundItem as ViewStockItem;
                var frmOrder = new FrmOrder(viewStockItem, _mImmPrice, orderDirection, orderType, StockItems);
                var orderPriceHandler = new Action<ImmediatelyPriceExpand>(frmOrder.UpdatePlatformData);
                // Live quotes reach the form only while the dialog is open; the handler is removed
                // once ShowDialog returns.
                this.NotifyPriceTofrmOrder += orderPriceHandler;
                var showResult = frmOrder.ShowDialog();
                if (showResult != DialogResult.None)
                {
                    if (NotifyPriceTofrmOrder != null)
                    {
                        this.NotifyPriceTofrmOrder -= orderPriceHandler;
                    }
                }
                else
                {
                    if (NotifyPriceTofrmOrder != null)
                    {
                        this.NotifyPriceTofrmOrder -= orderPriceHandler;
                    }
                }
            }
        }

        /// <summary>
        /// Orders from the current selection. If no cell is selected it falls back to row 0 and the
        /// ask column. A selected cell outside columns 2 and 3 keeps its row but uses the ask
        /// column.
        /// </summary>
        public void DoOrder(OrderType orderType)
        {
            if (this.Rows.Count == 0)
            {
                return;
            }
            var row = 0;
            if (this.Columns["Column3"] == null)
            {
                return;
            }
            int col = this.Columns["Column3"].Index;
            if (this.SelectedCells.Count > 0)
            {
                var cell = this.SelectedCells[0];
                if (cell.ColumnIndex >= 2 && cell.ColumnIndex <= 3)
                {
                    col = cell.ColumnIndex;
                }
                row = cell.RowIndex;
            }
            DoOrder(row, col, orderType);
        }

        /// <summary>
        /// Binds each column to a ViewStockItem property by DataPropertyName and sets its header
        /// and format. Headers are assigned here and not in the designer.
        /// </summary>
        private void InitCol()
        {
            this.AutoGenerateColumns = false;
            this.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Bold);
            this.Column2.DataPropertyName = "ChangeDirectionTextSymbol";
            this.Column2.Frozen = false;
            this.Column2.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Bold);
            this.Column1.DataPropertyName = "ProductNameText";
            this.Column1.Frozen = false;
            this.Column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Bold);
            this.Column1.HeaderText = @"商品名称";
            this.Column3.HeaderText = @"卖出";
            this.Column3.DataPropertyName = "ProductPriceAsk";
            // Shows at least two and at most four decimals, for example 12.5 as 12.50 and 12.34567
            // as 12.3457.
            this.Column3.DefaultCellStyle.Format = "0.00##";
            this.Column3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Bold);
            this.Column3.Frozen = false;
            this.Column4.HeaderText = @"买入";
            this.Column4.DataPropertyName = "ProductPriceBid";
            this.Column4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Bold);
            this.Column4.DefaultCellStyle.Format = "0.00##";
            this.Column4.Frozen = false;
            this.Column5.HeaderText = "变化率";
            this.Column5.DataPropertyName = "RateOfChange";
            this.Column5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Percent format multiplies by 100, so a RateOfChange of 0.03 is shown as about 3.00
            // %, with the exact text depending on culture.
            this.Column5.DefaultCellStyle.Format = "P";
            this.Column5.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Bold);
            this.Column5.Frozen = false;
            foreach (DataGridViewColumn item in this.Columns)
            {
                item.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            // All columns size to their content, then Column5 takes whatever width is left.
            this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Refresh();
        }

        /// <summary>
        /// Returns the fractional change from the previous close. A close of 100 and a current
        /// price of 103 give (103 - 100) / 100 = 0.03. Zero or negative inputs give 0, which also
        /// avoids dividing by zero.
        /// </summary>
        private decimal SymbolRateOfChange(decimal pLastDayClosePrice, decimal pCurrentPrice)
        {
            if (pCurrentPrice <= 0 || pLastDayClosePrice <= 0)
            {
                return 0;
            }
            var rate = (pCurrentPrice - pLastDayClosePrice) / pLastDayClosePrice;
            return rate;
        }

        /// <summary>
        /// Builds one row for each commodity whose Col_Int_IsTrade lies between KataAllow and
        /// TradeAllow inclusive, in the order set by MyOrderingCommodityInfo, then binds the list.
        /// Rows are appended without clearing _mBList first.
        /// </summary>
        private void InitSymbolGridData()
        {
            var tclientUtilityEntityNetTran = ULogin.Instance.CurrentLoginUserClientConfig();
            _mClientUtilityEntityNetTran = tclientUtilityEntityNetTran;
            if (tclientUtilityEntityNetTran != null)
            {
                var commodityInfoList = tclientUtilityEntityNetTran.CommodityInfoList;
                IComparer<TB_CommodityInfo> ordering = new MyOrderingCommodityInfo();
                // Sorts the config's own list in place, so the new order is also visible to other
                // code that reads CommodityInfoList.
                commodityInfoList.Sort(ordering);
                foreach (var item in commodityInfoList)
                {
                    if ((item.Col_Int_IsTrade <= (int)IsTrade.TradeAllow)
                        && (item.Col_Int_IsTrade >= (int)IsTrade.KataAllow))
                    {
                        //加入报单大品种
                        var p = new ViewStockItem();
                        
                        p.ProductNameText = item.Col_Nva_CommodityName;
                        p.CommodityGuid = item.Col_Nva_CommodityGUID;
                        p.GoodsId = item.Col_Int_GoodsID;
                        p.CommoditySpread = item.Col_Flo_CommoditySpread;
                        p.ChangeDirectionTextSymbol = "-";
                        p.Status = ColorStatus.Orange;
                        p.CommodityInfo = item;
                        // Seeds prices from the login snapshot. A commodity with no quote there
                        // keeps its default prices, so DoOrder and the menu ignore it until a live
                        // quote arrives.
                        foreach (var subItem in _mCurrentImPriceItemList)
                        {
                            if (item.Col_Int_GoodsID == subItem.Value.SymbolId)
                            {
                                p.ProductPriceAsk = subItem.Value.Ask;
                                // The starting bid is the ask plus the commodity spread, passed
                                // through GetPointSet with 2; live updates in DisplayinSybGrid
                                // take the bid from SymbolContainer instead.
                                p.ProductPriceBid = BidAskCalculateUtils.GetPointSet(
                                    2, subItem.Value.Ask + item.Col_Flo_CommoditySpread);
                                if (_mClientUtilityEntityNetTran == null)
                                {
                                    break;
                                }
                                foreach (var subGoodsConfig in _mClientUtilityEntityNetTran.TbGoodsConfigList)
                                {
                                    if (subGoodsConfig.GoodsId == p.GoodsId)
                                    {
                                        p.RateOfChange = SymbolRateOfChange(subGoodsConfig.YesterdayClosePrice, p.ProductPriceAsk.Value);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        this._mBList.Add(p);
                    }
                }
                this._mSource.DataSource = _mBList;
                this.DataSource = _mSource;
                // ResetBindings(true) tells bound controls that the list's structure may have
                // changed, so the columns pick up the new data.
                if (_mSource.SupportsChangeNotification)
                {
                    _mSource.ResetBindings(true);
                }
            }
        }

        /// <summary>
        /// 为可编辑的按钮单元格的点滤事件重载，
        /// 这样按钮单元格就可以在用户点击的时候执行相应的操作
        /// </summary>
        /// <param name="e">提供数据的参数</param>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            // 检查用户是否点击按纽单元格。
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                if (Columns[e.ColumnIndex].Name == "vwEdit")
                {
                    DataGridViewButtonCell cell = (DataGridViewButtonCell)Rows[e.RowIndex].Cells[2];
                    if (cell.Value.ToString() == "Edit")
                    {
                        cell.UseColumnTextForButtonValue = false;
                        CurrentCell = Rows[e.RowIndex].Cells[2];
                        CurrentCell.ReadOnly = false;
                        cell.Value = "Save";
                        CurrentCell.ReadOnly = true;
                    }
                }
            }
        }

        private ImmediatelyPriceExpand _mImmPrice;
        /// <summary>
        /// Stores or replaces the quote for its SymbolId, so the dictionary keeps only the latest
        /// quote for each symbol.
        /// </summary>
        private void AddSymbolNotice(ImmediatelyPriceExpand e)
        {
            if (_mImmPriceList != null)
            {
                if (_mImmPriceList.ContainsKey(e.SymbolId))
                {
                    _mImmPriceList[e.SymbolId] = e;
                }
                else
                {
                    _mImmPriceList.Add(e.SymbolId, e);
                }
            }
        }

        /// <summary>
        /// Lets DisplayinSybGrid queue itself onto the UI thread with BeginInvoke.
        /// </summary>
        private delegate void DisplayInvoker(ImmediatelyPriceExpand pStockItem);

        /// <summary>
        /// 显示品种即使行情数据
        /// </summary>
        private void DisplayinSybGrid(ImmediatelyPriceExpand pStockItem)
        {
            if (pStockItem == null)
            {
                return;
            }
            // Calls from other threads are re-queued with BeginInvoke and return at once, so the
            // update happens later on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DisplayInvoker(DisplayinSybGrid), pStockItem);
                return;
            }
            // The quote cache and current quote are updated only on the UI thread, where cell
            // formatting reads the cache.
            AddSymbolNotice(pStockItem);
            _mImmPrice = pStockItem;
            var firstViewStock = this.Rows.Count > 0 ? this.Rows[0].DataBoundItem as ViewStockItem : null;
            // The first quote to arrive after rows exist and a SelectItemSymbol subscriber is
            // attached selects row 0 for the linked trading view; later quotes never do this
            // again.
            if (firstViewStock != null && !_isInitViewStockItem && this.SelectItemSymbol != null)
            {
                _isInitViewStockItem = true;
                SelectItemSymbol(firstViewStock);
            }
            var bSource = this.DataSource as BindingSource;
            if (bSource != null)
            {
                foreach (var item in bSource)
                {
                    var tmpViewStockItem = item as ViewStockItem;
                    if (tmpViewStockItem != null)
                    {
                        if (pStockItem.SymbolId == tmpViewStockItem.GoodsId)
                        {
                            // The tick direction compares the stored ask with the new one. An old
                            // ask of 10.00 and a new one of 10.05 give Green and ↑, an equal ask
                            // gives Orange and -, and a lower ask gives Red and ↓. A row with no
                            // stored ask yet matches neither test and becomes Red.
                            if (tmpViewStockItem.ProductPriceAsk == pStockItem.Ask)
                            {
                                tmpViewStockItem.Status = ColorStatus.Orange;
                            }
                            else if (tmpViewStockItem.ProductPriceAsk < pStockItem.Ask)
                            {
                                tmpViewStockItem.Status = ColorStatus.Green;
                            }
                            else
                            {
                                tmpViewStockItem.Status = ColorStatus.Red;
                            }
                            tmpViewStockItem.ProductPriceAsk = pStockItem.Ask;
                            // The bid comes from the symbol looked up by the quote's MessageId; if
                            // that symbol's Bid is null, the ask is used as the bid.
                            tmpViewStockItem.ProductPriceBid =
                                SymbolContainer.Instance.GetSymbolByImmPriceMessageId(pStockItem.MessageId).Bid ??
                                pStockItem.Ask;
                            tmpViewStockItem.Times = pStockItem.AskTime;
                            if (tmpViewStockItem.Status == ColorStatus.Orange)
                            {
                                tmpViewStockItem.ChangeDirectionTextSymbol = "-";
                            }
                            else
                            {
                                tmpViewStockItem.ChangeDirectionTextSymbol = tmpViewStockItem.Status ==
                                                                             ColorStatus.Green
                                                                                 ? @"↑"
                                                                                 : @"↓";
                            }

                            if (_mClientUtilityEntityNetTran != null)
                            {
                                foreach (var subGoodsConfig in _mClientUtilityEntityNetTran.TbGoodsConfigList)
                                {
                                    if (subGoodsConfig.GoodsId == tmpViewStockItem.GoodsId)
                                    {
                                        // The rate is taken against the previous close in the
                                        // goods config, using the new ask.
                                        tmpViewStockItem.RateOfChange = SymbolRateOfChange(
                                            subGoodsConfig.YesterdayClosePrice, tmpViewStockItem.ProductPriceAsk.Value);
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // Refreshing the CurrencyManager and calling ResetBindings(false) repaints the changed
            // values without rebuilding the columns.
            if (_mSource.SupportsChangeNotification)
            {
                var cm = (CurrencyManager)this.BindingContext[_mSource];
                cm.Refresh();
                _mSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// 下面的接口函数只为界面和接口兼容留着的
        /// </summary>
        /// <param name="pDataList"></param>
        /// <param name="pActionBase"></param>
        public void UpdatePlatformData(IList<IPlatformBase> pDataList, DataAction pActionBase)
        {
        }

        /// <summary>
        /// Relays each live quote to open FrmOrder dialogs and tick charts. Subscribers are added
        /// when those windows open and removed when they close.
        /// </summary>
        private event Action<ImmediatelyPriceExpand> NotifyPriceTofrmOrder;
        /// <summary>
        /// Only ImmediatelyPriceExpand quotes are handled; other platform data is ignored.
        /// </summary>
        public void UpdatePlatformData(IPlatformBase pPrice, DataAction pActionBase)
        {
            if (pPrice is ImmediatelyPriceExpand)
            {
                var eImmPrice = pPrice as ImmediatelyPriceExpand;
                this.DisplayinSybGrid(eImmPrice);
                if (NotifyPriceTofrmOrder != null)
                {
                    // Subscribers are called on the caller's thread, possibly before the queued
                    // grid update has run.
                    NotifyPriceTofrmOrder(eImmPrice);
                }
            }
        }
        /// <summary>
        /// Holds the login snapshot of quotes per SymbolId, filled by CompleteAndInitializeData and
        /// read once by InitSymbolGridData.
        /// </summary>
        private Dictionary<int, ImmediatelyPriceExpand> _mCurrentImPriceItemList;
        /// <summary>
        /// Must be called once, after construction, to fill the grid. If the login config is
        /// missing, it shows a message and ends the process. A SymbolId that is already present
        /// makes Dictionary.Add throw, so a second call fails before any rows are added.
        /// </summary>
        public void CompleteAndInitializeData()
        {
            var tmpClientUtilityEntityNetTran = ULogin.Instance.CurrentLoginUserClientConfig();
            if (tmpClientUtilityEntityNetTran == null)
            {
                System.Windows.Forms.MessageBox.Show("对不起，登录时配置文件写入失败，请退出后在试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Process.GetCurrentProcess().Kill();
                Environment.Exit(Environment.ExitCode);
            }
            else
            {
                foreach (var item in tmpClientUtilityEntityNetTran.ImmediatelyExpand)
                {
                    _mCurrentImPriceItemList.Add(item.SymbolId, item);
                }
                this.InitSymbolGridData();
            }
        }

        /// <summary>
        /// Orders commodities by Col_Int_Index from highest to lowest; equal indexes compare as 0.
        /// </summary>
        [Serializable]
        private class MyOrderingCommodityInfo : IComparer<TB_CommodityInfo>
        {
            public int Compare(TB_CommodityInfo x, TB_CommodityInfo y)
            {
                int retval = y.Col_Int_Index.CompareTo(x.Col_Int_Index);

                if (retval != 0)
                    return retval;
                else
                    return y.Col_Int_Index.CompareTo(x.Col_Int_Index);
            }
        }

        /// <summary>
        /// The backing field for UiCompleteNotify, whose accessors only forward to it.
        /// </summary>
        private event Action<IPlatformBase> _uiCompleteHandle;
        public event Action<IPlatformBase> UiCompleteNotify
        {
            add { _uiCompleteHandle += value; }
            remove { _uiCompleteHandle -= value; }
        }

        public System.Windows.Forms.Control UControl
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        private event CompleteHandler OnCompleteHandle;
        /// <summary>
        /// The first handler is assigned directly. Later adds and removes lock on the current
        /// delegate instance before changing the field.
        /// </summary>
        event CompleteHandler IUiExtend.OnCompleteHandle
        {
            add
            {
                if (OnCompleteHandle != null)
                {
                    lock (OnCompleteHandle)
                    {
                        OnCompleteHandle += value;
                    }
                }
                else
                {
                    OnCompleteHandle = value;
                }
            }
            remove
            {
                if (OnCompleteHandle != null)
                {
                    lock (OnCompleteHandle)
                    {
                        if (OnCompleteHandle != null)
                        {
                            OnCompleteHandle -= value;
                        }
                    }
                }
            }
        }

        public void ImmediatelyPriceNotice(ImmediatelyPriceExpand e)
        {
            throw new NotImplementedException();
        }

        public void MessageNetNotice(IMessageNet e)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Colors the arrow, ask and bid columns (indexes 0, 2 and 3) of rows that have a cached
        /// quote in _mImmPriceList. Orange status paints orange, Red status paints green, and any
        /// other status paints red.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Header rows (index -1) and rows without a bound ViewStockItem return before base
            // formatting runs.
            var viewStockItem = e.RowIndex < 0 ? null : Rows[e.RowIndex].DataBoundItem as ViewStockItem;
            if (viewStockItem == null)
            {
                return;
            }
            if (!e.FormattingApplied && e.Value != System.DBNull.Value)
            {
                int index = e.ColumnIndex;
                if (index == 2 ||
                    index == 3 || index == 0)
                {
                    ImmediatelyPriceExpand tmpImmPriceExpand;
                    // The dictionary is keyed by SymbolId, so at most one entry matches the row's
                    // GoodsId; rows without a cached quote keep the default color.
                    foreach (var item in _mImmPriceList)
                    {
                        tmpImmPriceExpand = item.Value;
                        if (item.Key != viewStockItem.GoodsId)
                        {
                            continue;
                        }
                        if (tmpImmPriceExpand.SymbolId != viewStockItem.GoodsId)
                        {
                            continue;
                        }
                        if (ColorStatus.Orange == viewStockItem.Status)
                        {
                            e.CellStyle.ForeColor = Color.Orange;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = ColorStatus.Red == viewStockItem.Status ? Color.Green : Color.Red;
                        }
                    }
                }
            }
            base.OnCellFormatting(e);
        }
    }
} //end of namespace
