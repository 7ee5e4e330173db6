using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 持仓单列表：显示当前持仓，按每笔行情重算浮动盈亏，并把持仓汇总通知账户状态栏；
    /// 双击或右键菜单平仓，启用提货时右键菜单也可提货。
    /// </summary>
    public class PositionOrderGrid : GridBase, INotifyPlatformData
    {
        #region 变量
        private BindingSource _mSource;
        private SortableBindingList<Odr_PositionOrder> _mBList;
        /// <summary>
        /// 最近一次账户推送的可用预付款，收到之前为空
        /// </summary>
        private decimal? _mAmountOfMoney;

        private DataGridViewTextBoxColumn _mColumnProfit;
        private ContextMenuStrip _mContextMenu;

        public event Action<IPlatformBase> UiCompleteNotify;

        /// <summary>
        /// 持仓汇总（浮动盈亏、加工费、仓息）变化时通知
        /// </summary>
        public event Action<DictionaryEx<OrderInfoExpUiTypes>> RefreshOrderNotify;

        private delegate void DisplayInvoker(IList<IPlatformBase> pDataList, DataAction pActionBase);
        private delegate void DisplayInvokerSingle(IPlatformBase pData, DataAction pActionBase);
        #endregion

        #region 构造函数
        public PositionOrderGrid()
        {
            InitializeComponent();
            InitUiAndData();
        }

        public PositionOrderGrid(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            InitUiAndData();
        }
        #endregion

        #region 私有方法
        private void InitUiAndData()
        {
            //数据绑定
            _mSource = new BindingSource();
            _mBList = new SortableBindingList<Odr_PositionOrder>();
            _mSource.RaiseListChangedEvents = true;
            _mSource.DataSource = _mBList;
            DataSource = _mSource;

            _mContextMenu = new ContextMenuStrip();
            _mContextMenu.Items.Add("平仓", null, (s, e) =>
            {
                if (CurrentRow != null) RemovePositionOrder(CurrentRow.DataBoundItem as Odr_PositionOrder, 0);
            });
            if (ClientConfigUnity.Instance.ClientPlatform.IsDeliveryOrder)
            {
                _mContextMenu.Items.Add("提货", null, (s, e) =>
                {
                    if (CurrentRow != null) RemovePositionOrder(CurrentRow.DataBoundItem as Odr_PositionOrder, 1);
                });
            }
            ContextMenuStrip = _mContextMenu;
        }

        /// <summary>
        /// 确认后发送 Action = Remove 的 RequestModeifyPosOdr：pModifyOperType 0 平仓，1 提货，服务器按商品最新行情成交
        /// </summary>
        private void RemovePositionOrder(Odr_PositionOrder pOrder, int pModifyOperType)
        {
            if (pOrder == null) return;
            string operation = pModifyOperType == 1 ? "提货" : "平仓";
            if (MessageBox.Show("确定要" + operation + "吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            ImmediatelyPriceExpand last = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pOrder.Col_Nva_CommInfo_CommodityGUID);
            SendOrderRequest(new RequestModeifyPosOdr
            {
                UserGuid = pOrder.Col_Nva_UserInfo_UserGUID,
                PosOdrGuid = pOrder.Col_Nva_PositionOrderGUID,
                OdrTypeOfTrade = pOrder.Col_Int_TypeOFTrade,
                SymbolMessageId = last == null ? null : last.MessageId,
                Action = DataAction.Remove,
                ModifyOperType = pModifyOperType
            }, operation);
        }

        private int IndexOfOrder(string pPositionOrderGuid)
        {
            for (int i = 0; i < _mBList.Count; i++)
            {
                if (string.Compare(_mBList[i].Col_Nva_PositionOrderGUID, pPositionOrderGuid, false) == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 按商品最新行情计算持仓单的当前价与浮动盈亏，没有该商品行情(或不是 pPrice 的商品)时返回 false。
        /// 买入单按买价(卖价+点差)建仓，平仓时按卖价成交；卖出单按卖价建仓，平仓时按买价成交。
        /// 浮动盈亏 = (平仓价 - 建仓价) × 方向 × 数量 × 合约单位，保留两位小数。
        /// </summary>
        private static bool CalculateProfit(Odr_PositionOrder pOrder, ImmediatelyPriceExpand pPrice)
        {
            ImPriceExpandExt price = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pOrder.Col_Nva_CommInfo_CommodityGUID);
            if (price == null || (pPrice != null && price.SymbolId != pPrice.SymbolId)) return false;
            bool isBuy = pOrder.Col_Int_TypeOFTrade == (int)OrderTradeType.Bid;
            decimal closePrice = isBuy ? BidAskCalculateUtils.GetPointSet(2, price.Ask) : price.Bid ?? price.Ask;
            pOrder.CurrentPrice = closePrice;
            pOrder.CurrentProfit = BidAskCalculateUtils.GetPointSet(2,
                (closePrice - pOrder.Col_Flo_HoldPositionPrice) * (isBuy ? 1 : -1) * pOrder.Col_Int_Quantity * ContractUnit(pOrder));
            return true;
        }

        /// <summary>
        /// 合约单位：取持仓单建仓时记录的值，没有时取商品信息中的值，都没有按 1 计
        /// </summary>
        private static int ContractUnit(Odr_PositionOrder pOrder)
        {
            if (pOrder.Col_Int_PosOdr_ContractUnit > 0) return pOrder.Col_Int_PosOdr_ContractUnit;
            var clientInfo = ULogin.Instance.CurrentLoginUserClientConfig();
            if (clientInfo != null && clientInfo.CommodityInfoList != null)
            {
                foreach (TB_CommodityInfo info in clientInfo.CommodityInfoList)
                {
                    if (info.Col_Nva_CommodityGUID == pOrder.Col_Nva_CommInfo_CommodityGUID && info.Col_Int_ContractUnit > 0)
                        return info.Col_Int_ContractUnit;
                }
            }
            return 1;
        }

        /// <summary>
        /// 汇总全部持仓并通知；已收到账户资金时一并带上可用预付款，使状态栏的净值与浮动盈亏同步
        /// </summary>
        private void NotifyOrderSum()
        {
            var handler = RefreshOrderNotify;
            if (handler == null) return;
            decimal profit = 0, commission = 0, interest = 0;
            foreach (Odr_PositionOrder order in _mBList)
            {
                profit += order.CurrentProfit;
                commission += order.Col_Dec_OpenCommission;
                interest += order.Col_Dec_OvernightInterest;
            }
            var dr = new DictionaryEx<OrderInfoExpUiTypes>
            {
                {OrderInfoExpUiTypes.DyncAccountBalances, profit},
                {OrderInfoExpUiTypes.OpenPositionsCommission, commission},
                {OrderInfoExpUiTypes.PositionsInInterest, interest}
            };
            if (_mAmountOfMoney.HasValue) dr.Add(OrderInfoExpUiTypes.AmountOfMoney, _mAmountOfMoney.Value);
            handler(dr);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0) RemovePositionOrder(Rows[e.RowIndex].DataBoundItem as Odr_PositionOrder, 0);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            // 盈利显示红色，亏损及零显示绿色
            if (e.RowIndex >= 0 && e.ColumnIndex == _mColumnProfit.Index && e.Value is decimal)
                e.CellStyle.ForeColor = (decimal)e.Value > 0 ? Color.Red : Color.Green;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 账户资金变化时记录可用预付款并重新通知持仓汇总
        /// </summary>
        public void CalculateFloatingProfitForAvailableUseMoney(decimal pAmountOfMoney)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<decimal>(CalculateFloatingProfitForAvailableUseMoney), pAmountOfMoney);
                return;
            }
            _mAmountOfMoney = pAmountOfMoney;
            NotifyOrderSum();
        }

        /// <summary>
        /// 清空持仓(爆仓后)
        /// </summary>
        public void Clear()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Clear));
                return;
            }
            _mSource.Clear();
            NotifyOrderSum();
        }

        /// <summary>
        /// 完成初始化以及数据加载
        /// </summary>
        public void CompleteAndInitializeData()
        {
            IList<IPlatformBase> iplatform = ClientCacheEx.Instance.Get("_PositionOrder");  //持仓单
            if (iplatform != null && iplatform.Count > 0) UpdatePlatformData(iplatform, DataAction.Refresh);
        }

        /// <summary>
        /// 更新表格数据：Remove 删除同 GUID 的持仓，Refresh 先清空再载入全部，其余动作添加或替换
        /// </summary>
        public void UpdatePlatformData(IList<IPlatformBase> pDataList, DataAction pActionBase)
        {
            if (pDataList == null) return;
            if (InvokeRequired)
            {
                BeginInvoke(new DisplayInvoker(UpdatePlatformData), new object[] { pDataList, pActionBase });
                return;
            }
            if (pActionBase == DataAction.Refresh) _mSource.Clear();
            foreach (IPlatformBase i in pDataList)
            {
                var order = i as Odr_PositionOrder;
                if (order == null) continue;
                int index = IndexOfOrder(order.Col_Nva_PositionOrderGUID);
                if (pActionBase == DataAction.Remove)
                {
                    if (index >= 0) _mSource.RemoveAt(index);
                    continue;
                }
                order.Col_Nva_TypeOFTradeName = order.Col_Int_TypeOFTrade == (int)OrderTradeType.Bid ? "买入" : "卖出";
                CalculateProfit(order, null);
                if (index >= 0) _mSource[index] = order;
                else _mSource.Add(order);
            }
            NotifyOrderSum();
        }

        /// <summary>
        /// 行情到达时重算该商品持仓的浮动盈亏；单张持仓单按列表处理
        /// </summary>
        public void UpdatePlatformData(IPlatformBase pData, DataAction pActionBase)
        {
            var price = pData as ImmediatelyPriceExpand;
            if (price == null)
            {
                if (pData != null) UpdatePlatformData(new List<IPlatformBase> { pData }, pActionBase);
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new DisplayInvokerSingle(UpdatePlatformData), new object[] { pData, pActionBase });
                return;
            }
            bool changed = false;
            for (int i = 0; i < _mBList.Count; i++)
            {
                if (!CalculateProfit(_mBList[i], price)) continue;
                _mSource.ResetItem(i);
                changed = true;
            }
            if (changed) NotifyOrderSum();
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            _mColumnProfit = NewColumn("CurrentProfit", "浮动盈亏", 80, "0.00");
            Columns.AddRange(new DataGridViewColumn[] {
            NewColumn("Col_Nva_PositionOrderGUID", "GUID", 40, null),
            NewColumn("Col_Nva_PositionOrderNum", "单号", 120, null),
            NewColumn("Col_Nva_CommInfo_CommodityName", "商品", 80, null),
            NewColumn("Col_Nva_TypeOFTradeName", "买卖", 50, null),
            NewColumn("Col_Int_Quantity", "数量", 50, null),
            NewColumn("Col_Flo_HoldPositionPrice", "建仓价", 70, "0.00"),
            NewColumn("CurrentPrice", "当前价", 70, "0.00"),
            NewColumn("Col_Flo_StopLossPrice", "止损价", 70, "0.00"),
            NewColumn("Col_Flo_StopProfitPrice", "止盈价", 70, "0.00"),
            NewColumn("Col_Dec_OpenCommission", "建仓佣金", 70, "0.00"),
            NewColumn("Col_Dec_OvernightInterest", "仓息", 60, "0.00"),
            NewColumn("Col_Dec_OccupiedCapital", "占用预付款", 80, "0.00"),
            _mColumnProfit,
            NewColumn("Col_Dat_CreateTime", "建仓时间", 80, "MM/dd HH:mm")});
            Columns[0].Visible = false;
            Columns[Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
