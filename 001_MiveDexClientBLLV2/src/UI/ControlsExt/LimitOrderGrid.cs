using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 委托单列表：显示未成交的限价委托，双击或右键菜单打开修改窗口并把修改结果发送到服务器，右键菜单也可撤销委托。
    /// </summary>
    public class LimitOrderGrid : GridBase, INotifyPlatformData
    {
        #region 变量
        /// <summary>
        /// 委托类型 Col_Int_StopLossAndProfitType 1..4 的显示名称
        /// </summary>
        private static readonly string[] LimitTypeNames = { "", "低位挂多", "高位挂空", "高位挂多", "低位挂空" };

        private BindingSource _mSource;
        private SortableBindingList<Odr_LimitOrder> _mBList;
        /// <summary>
        /// 正在打开的修改窗口，行情转发给它
        /// </summary>
        private FrmLimitOdrModify _mModifyForm;

        private DataGridViewTextBoxColumn _mColumnLimitType;
        private ContextMenuStrip _mContextMenu;

        public event Action<IPlatformBase> UiCompleteNotify;

        private delegate void DisplayInvoker(IList<IPlatformBase> pDataList, DataAction pActionBase);
        private delegate void DisplayInvokerSingle(IPlatformBase pData, DataAction pActionBase);
        #endregion

        #region 构造函数
        public LimitOrderGrid()
        {
            InitializeComponent();
            InitUiAndData();
        }

        public LimitOrderGrid(IContainer container)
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
            _mBList = new SortableBindingList<Odr_LimitOrder>();
            _mSource.RaiseListChangedEvents = true;
            _mSource.DataSource = _mBList;
            DataSource = _mSource;

            _mContextMenu = new ContextMenuStrip();
            _mContextMenu.Items.Add("修改委托单", null, (s, e) =>
            {
                if (CurrentRow != null) ModifyLimitOrder(CurrentRow.DataBoundItem as Odr_LimitOrder);
            });
            _mContextMenu.Items.Add("撤销委托单", null, (s, e) =>
            {
                if (CurrentRow != null) CancelLimitOrder(CurrentRow.DataBoundItem as Odr_LimitOrder);
            });
            ContextMenuStrip = _mContextMenu;
        }

        private int IndexOfOrder(string pLimitOrderGuid)
        {
            for (int i = 0; i < _mBList.Count; i++)
            {
                if (string.Compare(_mBList[i].Col_Nva_LimitOrderGUID, pLimitOrderGuid, false) == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 打开修改窗口(传入委托单的副本，服务器确认前表格不变)，确定后发送 RequestModeifyLimitOdr
        /// </summary>
        private void ModifyLimitOrder(Odr_LimitOrder pOrder)
        {
            if (pOrder == null) return;
            ImmediatelyPriceExpand price = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pOrder.Col_Nva_CommInfo_CommodityGUID);
            using (var frm = new FrmLimitOdrModify(ProtoBuf.Serializer.DeepClone(pOrder), price))
            {
                _mModifyForm = frm;
                DialogResult result = frm.ShowDialog(this);
                _mModifyForm = null;
                if (result != DialogResult.OK || frm.ModifyLimitOrder == null) return;
                Odr_LimitOrder order = frm.ModifyLimitOrder;
                ImmediatelyPriceExpand last = SymbolContainer.Instance.GetSymbolByCommInfoGuid(order.Col_Nva_CommInfo_CommodityGUID) ?? price;
                // StopLossAndProfitType 保持 0：止损及止盈都修改(未勾选的为 0，即取消)
                var request = new RequestModeifyLimitOdr
                {
                    LimitOdrGuid = order.Col_Nva_LimitOrderGUID,
                    UserGuid = order.Col_Nva_UserInfo_UserGUID,
                    ModifyLimitPrice = order.Col_Flo_LimitPrice,
                    CurrentHoldPositionPrice = order.Col_Flo_HoldPositionPrice,
                    StopLossPrice = order.Col_Flo_StopLossPrice,
                    StopProfitPrice = order.Col_Flo_StopProfitPrice,
                    Action = DataAction.UpDate,
                    SymbolTime = last.AskTime,
                    SymbolMessageId = last.MessageId
                };
                SendOrderRequest(request, "修改");
            }
        }

        /// <summary>
        /// 确认后发送 Action = Remove 的 RequestModeifyLimitOdr，服务器撤销委托并退回冻结预付款
        /// </summary>
        private void CancelLimitOrder(Odr_LimitOrder pOrder)
        {
            if (pOrder == null) return;
            if (MessageBox.Show("确定要撤销委托单吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            ImmediatelyPriceExpand last = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pOrder.Col_Nva_CommInfo_CommodityGUID);
            SendOrderRequest(new RequestModeifyLimitOdr
            {
                LimitOdrGuid = pOrder.Col_Nva_LimitOrderGUID,
                UserGuid = pOrder.Col_Nva_UserInfo_UserGUID,
                Action = DataAction.Remove,
                SymbolTime = last.AskTime,
                SymbolMessageId = last.MessageId
            }, "撤销");
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0) ModifyLimitOrder(Rows[e.RowIndex].DataBoundItem as Odr_LimitOrder);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex >= 0 && e.ColumnIndex == _mColumnLimitType.Index && e.Value is int)
            {
                int kind = (int)e.Value;
                e.Value = kind > 0 && kind < LimitTypeNames.Length ? LimitTypeNames[kind] : string.Empty;
                e.FormattingApplied = true;
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 完成初始化以及数据加载
        /// </summary>
        public void CompleteAndInitializeData()
        {
            IList<IPlatformBase> iplatform = ClientCacheEx.Instance.Get("_LimitOrder");  //委托单
            if (iplatform != null && iplatform.Count > 0) UpdatePlatformData(iplatform, DataAction.Refresh);
        }

        /// <summary>
        /// 更新表格数据：Remove 删除同 GUID 的委托(成交或撤销)，Refresh 先清空再载入全部，其余动作添加或替换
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
                var order = i as Odr_LimitOrder;
                if (order == null) continue;
                int index = IndexOfOrder(order.Col_Nva_LimitOrderGUID);
                if (pActionBase == DataAction.Remove)
                {
                    if (index >= 0) _mSource.RemoveAt(index);
                    continue;
                }
                order.Col_Nva_TypeOFTradeName = order.Col_Int_TypeOFTrade == (int)OrderTradeType.Bid ? "买入" : "卖出";
                if (index >= 0) _mSource[index] = order;
                else _mSource.Add(order);
            }
        }

        /// <summary>
        /// 行情转发给打开中的修改窗口；单张委托单按列表处理
        /// </summary>
        public void UpdatePlatformData(IPlatformBase pData, DataAction pActionBase)
        {
            var price = pData as ImmediatelyPriceExpand;
            if (price == null)
            {
                if (pData != null) UpdatePlatformData(new List<IPlatformBase> { pData }, pActionBase);
                return;
            }
            if (_mModifyForm == null) return;
            if (InvokeRequired)
            {
                BeginInvoke(new DisplayInvokerSingle(UpdatePlatformData), new object[] { pData, pActionBase });
                return;
            }
            if (_mModifyForm != null && _mModifyForm.IsHandleCreated && !_mModifyForm.IsDisposed)
                _mModifyForm.UpdatePlatformData(price);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            _mColumnLimitType = NewColumn("Col_Int_StopLossAndProfitType", "委托类型", 70, null);
            Columns.AddRange(new DataGridViewColumn[] {
            NewColumn("Col_Nva_LimitOrderGUID", "GUID", 40, null),
            NewColumn("Col_Nva_LimitOrderNum", "单号", 120, null),
            NewColumn("Col_Nva_CommInfo_CommodityName", "商品", 80, null),
            NewColumn("Col_Nva_TypeOFTradeName", "买卖", 50, null),
            _mColumnLimitType,
            NewColumn("Col_Int_Quantity", "数量", 50, null),
            NewColumn("Col_Flo_LimitPrice", "委托价", 70, "0.00"),
            NewColumn("Col_Flo_StopLossPrice", "止损价", 70, "0.00"),
            NewColumn("Col_Flo_StopProfitPrice", "止盈价", 70, "0.00"),
            NewColumn("Col_Dec_FrozenCapital", "冻结预付款", 80, "0.00"),
            NewColumn("Col_Dat_Validity", "有效期", 80, "MM/dd HH:mm"),
            NewColumn("Col_Dat_CreateTime", "委托时间", 80, "MM/dd HH:mm")});
            Columns[0].Visible = false;
            Columns[Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
