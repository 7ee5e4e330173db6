/*
 * Shows three history tables for one position order: overnight interest charges, daily settlements
 * and stop-profit/stop-loss edits. On load it builds one grid per table, wraps each grid in a
 * collapsed expandable panel, subscribes to SocketManager's segment event and sends the
 * order-detail request. Incoming segments are moved onto the UI thread, routed by table type and
 * appended to that table's list, which is then rebound to its grid. The refresh button resends the
 * same request at most once every five seconds, and closing the form removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using VS2008StripRenderingLibrary;
using XPanderControl;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    public partial class PositionOrderDetailGrid : Form
    {
        /// <summary>
        /// Request object passed to the constructor. It is sent unchanged on load and on every
        /// accepted refresh, and its PositionOrderNum becomes the window title. When it is null, no
        /// request is ever sent and refresh does nothing.
        /// </summary>
        private NetPositionOrderDetail NetPositionOrderDetail { get; set; }

        /// <summary>
        /// 最后刷新时间
        /// </summary>
        private int m_lastRefreshTick = 0;

        /// <summary>
        /// 历史记录集合
        /// </summary>
        List<Odr_PositionOrderOvernightInterest> m_OvernightInterestHistory = new List<Odr_PositionOrderOvernightInterest>();
        /// <summary>
        /// The three lists are the grids' data sources and live as long as the form. Segments after
        /// the first page add to what earlier pages left, so a multi-page reply builds up in
        /// arrival order.
        /// </summary>
        List<Odr_PositionOrderSettlementHistory> m_SettlementHistory = new List<Odr_PositionOrderSettlementHistory>();
        List<Odr_StopProfitAndLossHistory> m_StopProfitAndLossHistory = new List<Odr_StopProfitAndLossHistory>();

        #region

        /// <summary>
        /// The grids are null until InitDataGridView runs in OnLoad. Both InitXPanderList and
        /// BindDataGridView rely on them already existing.
        /// </summary>
        private DataGridView m_dgv_OvernightInterestHistory; //仓息收取历史
        private DataGridView m_dgv_SettlementHistory; //日结历史
        private DataGridView m_dgv_StopProfitAndLossHistory;//止盈止损修改历史
        #endregion

        /// <summary>
        /// Only stores the request. Building the grids, subscribing and sending all wait for
        /// OnLoad, so nothing arrives before the form is shown.
        /// </summary>
        public PositionOrderDetailGrid(NetPositionOrderDetail netPositionOrderDetail)
        {
            InitializeComponent();
            NetPositionOrderDetail = netPositionOrderDetail;
        }

        /// <summary>
        /// The order matters: the grids must exist before InitXPanderList puts them into panels,
        /// and both must exist before the subscription can deliver segments to BindDataGridView.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitDataGridView();
            InitXPanderList();
            // Starts the refresh throttle window, so the refresh button is refused for the first
            // five seconds after opening, while the load request is still recent.
            m_lastRefreshTick = Environment.TickCount;
            // Subscribing before the request is sent means a reply that comes back quickly still
            // reaches this form.
            SocketManager.Instance.MessageSegmentHandle += Instance_MessageSegmentHandle;
            if (NetPositionOrderDetail != null)
            {
                Text = string.Format("订单 {0} 详情", NetPositionOrderDetail.PositionOrderNum);
                // The status text reports only whether the send call succeeded, not whether any
                // data has come back.
                bool isSuccessful = SocketManager.Instance.SendMessage(NetPositionOrderDetail);
                txtStatus.Text = isSuccessful ? "发送请求订单详细信息" : "发送信息失败";
            }
        }

        /// <summary>
        /// 数据消息回调
        /// </summary>
        /// <param name="segment"></param>
        private void Instance_MessageSegmentHandle(DataSegment segment)
        {
            // Null segments are dropped here, before any switch to the UI thread.
            if (segment == null) return;
            // The event may be raised off the UI thread, and grids may only be touched on it.
            // Invoke runs the binding there and blocks the raising thread until the binding
            // finishes.
            this.Invoke(new MethodInvoker(() =>
            {
                BindDataGridView(segment);
            }));
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        /// <param name="segment"></param>
        private void BindDataGridView(DataSegment segment)
        {
            // Each table's first page (PageIndex 0) empties its own list, so a new reply replaces
            // old rows instead of adding to them, whatever order the tables arrive in.
            if (segment.DataTablesType == TsNetDataTablesType.OvernightInterest)
            {
                // Only this table resets the status label, so the send message stays visible until
                // an overnight-interest first page arrives.
                if (segment.PageIndex == 0)
                {
                    txtStatus.Text = "-";
                    m_OvernightInterestHistory.Clear();
                }
                try
                {
                    // Items that are not of this table's entity type are skipped silently. A first
                    // page with no items leaves the grid empty.
                    foreach (var iIPlatformEntity in segment.Items)
                    {
                        var positionOrderOvernightInterest = iIPlatformEntity as Odr_PositionOrderOvernightInterest;
                        if (positionOrderOvernightInterest != null)
                        {
                            m_OvernightInterestHistory.Add(positionOrderOvernightInterest);
                        }
                    }
                    // A List<T> raises no change events, and assigning the same instance again
                    // would not refresh the grid. Clearing the source first forces the grid to
                    // rebind and show the new rows.
                    m_dgv_OvernightInterestHistory.DataSource = null;
                    m_dgv_OvernightInterestHistory.DataSource = m_OvernightInterestHistory;
                }
                catch (Exception exception)
                {
                   
                    Console.WriteLine(exception);
                    throw;
                }
                
            }
            else if (segment.DataTablesType == TsNetDataTablesType.SettlementHistory)
            {
                if (segment.PageIndex == 0)
                {
                    m_SettlementHistory.Clear();
                }
                // Same pattern as the table above: cast, keep matching items, then rebind through
                // null.
                foreach (var iIPlatformEntity in segment.Items)
                {
                    var settlementHistory = iIPlatformEntity as Odr_PositionOrderSettlementHistory;
                    if (settlementHistory != null)
                    {
                        m_SettlementHistory.Add(settlementHistory);
                    }
                }
                m_dgv_SettlementHistory.DataSource = null;
                m_dgv_SettlementHistory.DataSource = m_SettlementHistory;
            }
            else if (segment.DataTablesType == TsNetDataTablesType.StopProfitAndLossHistory)
            {
                if (segment.PageIndex == 0)
                {
                    m_StopProfitAndLossHistory.Clear();
                }
                foreach (var iIPlatformEntity in segment.Items)
                {
                    var stopProfitAndLossHistory = iIPlatformEntity as Odr_StopProfitAndLossHistory;
                    if (stopProfitAndLossHistory != null)
                    {
                        m_StopProfitAndLossHistory.Add(stopProfitAndLossHistory);
                    }
                }
                // Rebinding through null again, so rows appended to the same list instance are
                // actually displayed.
                m_dgv_StopProfitAndLossHistory.DataSource = null;
                m_dgv_StopProfitAndLossHistory.DataSource = m_StopProfitAndLossHistory;
            }
        }
        #region 初始化
        /// <summary>
        /// Each grid is wrapped in a collapsed expandable panel with a caption and added to the
        /// scrolling panel list. The panels hold the instances that InitDataGridView created, so
        /// that method must run first.
        /// </summary>
        private void InitXPanderList()
        {
            //仓息收取历史
            XPander m_xp_OvernightInterestHistory = new XPander();
            m_xp_OvernightInterestHistory.CaptionText = "仓息收取历史";
            m_xp_OvernightInterestHistory.Height = 300;
            m_xp_OvernightInterestHistory.Dock = DockStyle.Top;
            m_xp_OvernightInterestHistory.Controls.Add(m_dgv_OvernightInterestHistory);
            // Panels start collapsed, and the user expands the history they want to see.
            m_xp_OvernightInterestHistory.Collapse();

            _xpanderList.Controls.Add(m_xp_OvernightInterestHistory);
            //日结历史
            XPander m_xp_SettlementHistory = new XPander();
            m_xp_SettlementHistory.CaptionText = "日结历史";
            m_xp_SettlementHistory.Height = 300;
            m_xp_SettlementHistory.Dock = DockStyle.Top;
            m_xp_SettlementHistory.Controls.Add(m_dgv_SettlementHistory);
            m_xp_SettlementHistory.Collapse();

            _xpanderList.Controls.Add(m_xp_SettlementHistory);
            //止盈止损修改历史
            XPander m_xp_StopProfitAndLossHistory = new XPander();
            m_xp_StopProfitAndLossHistory.CaptionText = "止盈止损修改历史";
            m_xp_StopProfitAndLossHistory.Height = 300;
            m_xp_StopProfitAndLossHistory.Dock = DockStyle.Top;
            m_xp_StopProfitAndLossHistory.Controls.Add(m_dgv_StopProfitAndLossHistory);
            m_xp_StopProfitAndLossHistory.Collapse();

            _xpanderList.Controls.Add(m_xp_StopProfitAndLossHistory);
        }
        /// <summary>
        /// Columns are declared by hand. Each DataPropertyName must match a public property name on
        /// that table's entity type, or the column stays unbound and shows nothing.
        /// </summary>
        private void InitDataGridView()
        {
            #region DataGridView
            m_dgv_OvernightInterestHistory = new DataGridView { Dock = DockStyle.Fill };
           
            m_dgv_OvernightInterestHistory.Margin = new Padding(0, 120, 0, 0);
            // With auto-generation off, only the columns declared here appear, in this order,
            // whatever other properties the entities have.
            m_dgv_OvernightInterestHistory.AutoGenerateColumns = false;
            // One variable is reused for every column, but each is a new instance. Adding the same
            // column object to a grid a second time would throw.
            DataGridViewColumn m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "订单号";
            m_dgvDoc.Width = 130;
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Nva_PositionOrder_PositionOrderNum";
            m_dgv_OvernightInterestHistory.Columns.Add(m_dgvDoc);

            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "仓息";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Dec_PositionOrder_OvernightInterest";
            m_dgv_OvernightInterestHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "操作时间";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            // The last column of each grid fills the leftover width, so the grid has no blank
            // strip on the right.
            m_dgvDoc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_dgvDoc.DataPropertyName = "Col_Dat_OperateTime";
            m_dgv_OvernightInterestHistory.Columns.Add(m_dgvDoc);

            //*************日结历史
            m_dgv_SettlementHistory = new DataGridView { Dock = DockStyle.Fill };
           
            // This grid is read-only as a whole, which covers its commodity-name column, the one
            // column here not set read-only on its own.
            m_dgv_SettlementHistory.ReadOnly = true;
            m_dgv_SettlementHistory.Margin = new Padding(0, 120, 0, 0);
            m_dgv_SettlementHistory.AutoGenerateColumns = false;
          
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "订单号";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.Width = 130;
            m_dgvDoc.DataPropertyName = "Col_Settlement_PosOdrNumber";
            m_dgv_SettlementHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "商品名称";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.DataPropertyName = "Col_Settlement_CommInfo_CommodityName";
            m_dgv_SettlementHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "交易类型";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Settlement_PosTypeOfTradeName";
            m_dgv_SettlementHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "持仓价";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Settlement_PosHoldPositionPrice";
            m_dgv_SettlementHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "手数";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Settlement_PosQuantity";
            m_dgv_SettlementHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "日结价格";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Settlement_SettlementPrice";
            m_dgv_SettlementHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "日结盈亏";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Settlement_SettlementProfitAndLoss";
            m_dgv_SettlementHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "日结时间";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_dgvDoc.DataPropertyName = "Col_Settlement_SettlementDateTime";
            m_dgv_SettlementHistory.Columns.Add(m_dgvDoc);

            //**************止盈止损修改历史
            m_dgv_StopProfitAndLossHistory = new DataGridView { Dock = DockStyle.Fill };
        
            m_dgv_StopProfitAndLossHistory.Margin = new Padding(0, 120, 0, 0);
            m_dgv_StopProfitAndLossHistory.AutoGenerateColumns = false;
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "订单号";
            m_dgvDoc.Width = 130;
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            // Property names here follow this table's entity and differ from the other two tables,
            // for example the order number column.
            m_dgvDoc.DataPropertyName = "Col_Nva_PositionOrderNum";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "商品名称";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Nva_CommInfo_CommodityName";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "交易类型";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Nva_TypeOFTradeName";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "止损价";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Flo_StopLossPrice";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "止盈价";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Flo_StopProfitPrice";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "更新后止损价";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Flo_UpdateLossPrice";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "更新后止盈价";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Flo_UpdateProfitPrice";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "手数";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Int_Quantity";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "持仓价";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Flo_HoldPositionPrice";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "开仓佣金";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Dec_OpenCommission";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "平仓佣金";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Dec_CloseCommission";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "占用预付款";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Dec_OccupiedCapital";
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            m_dgvDoc = new DataGridViewColumn();
            m_dgvDoc.HeaderText = "更新时间";
            m_dgvDoc.CellTemplate = new DataGridViewTextBoxCell();
            m_dgvDoc.ReadOnly = true;
            m_dgvDoc.DataPropertyName = "Col_Dat_UpdateCreateTime";
            // A fill column again, as the final column of this grid.
            m_dgvDoc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_dgv_StopProfitAndLossHistory.Columns.Add(m_dgvDoc);
            #endregion
        }
        #endregion
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private  void tsi_refresh_Click(object sender, EventArgs e)
        {
            // The throttle allows one request per five seconds. Example: last send at tick 10000,
            // click at 13000 gives 3000, so it is ignored. A click at 16000 gives 6000, so the
            // request is sent and the window restarts at 16000.
            if (Environment.TickCount - m_lastRefreshTick > 5000 && NetPositionOrderDetail != null)
            {
                m_lastRefreshTick = Environment.TickCount;
                bool isSuccessful = SocketManager.Instance.SendMessage(NetPositionOrderDetail);
                // When the reply arrives, its first pages clear the lists, so a refresh replaces
                // the rows instead of duplicating them.
                txtStatus.Text = isSuccessful ? "发送持仓单详细信息请求" : "发送信息失败";
            }
        }
        /// <summary>
        /// SocketManager.Instance outlives this form. Without removing the handler, it would keep
        /// calling into this form after it closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            SocketManager.Instance.MessageSegmentHandle -= Instance_MessageSegmentHandle;
            base.OnClosed(e);
        }
    }
}
