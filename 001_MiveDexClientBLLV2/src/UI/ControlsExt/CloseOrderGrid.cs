/*
 * Shows closed orders in a read-only grid bound through a BindingSource to a sortable list of
 * Odr_CloseOrder copies. Data comes in two ways: CompleteAndInitializeData loads the cached closed
 * orders and passes them to Bind in bulk, and UpdatePlatformData with DataAction.AddNew hands each
 * new order to AddNew, which skips orders whose GUID is already listed. Both paths move to the UI
 * thread with BeginInvoke, copy fields into a new list item, merge the two commissions and cut the
 * operator address at its first colon, then refresh the binding. OnCellFormatting colours the
 * profit column by sign.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.UniversalV2;
using MiveDex.UniversalEntityV2;



namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 表格控件的继承，主要用于显示交易列表 。
    /// </summary>
    public partial class CloseOrderGrid : GridBase, INotifyPlatformData
    {
       

        /// <summary>
        /// Sits between the grid and _mBList so the grid sees list changes; created once in
        /// InitUiAndData and kept for the control's lifetime.
        /// </summary>
        private BindingSource _mSource;
        /// <summary>
        /// Holds the row copies the grid displays; Bind and AddNew append to it through
        /// AddNew/EndNew rather than adding to Rows directly.
        /// </summary>
        private SortableBindingList<Odr_CloseOrder> _mBList;
        public event Action<IPlatformBase> UiCompleteNotify;  
        /// <summary>
        /// Creates the grid for code or designer use; the columns and data binding are ready once
        /// the constructor returns.
        /// </summary>
        public CloseOrderGrid()
        {
            // Must run before InitUiAndData, which sets properties on the column fields this call
            // creates.
            InitializeComponent();
            InitUiAndData();
        }

        /// <summary>
        /// Designer-composition overload: registers the control with the given container, then
        /// builds the grid the same way as the parameterless constructor.
        /// </summary>
        public CloseOrderGrid(IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);

            InitializeComponent();
            InitUiAndData();
        }

        /// <summary>
        /// Maps each column to an Odr_CloseOrder property by name and attaches the binding chain.
        /// The names are plain strings, so renaming a property on the entity leaves its column
        /// empty without a compile error.
        /// </summary>
        private void InitUiAndData()
        {
            ColumnCloseOrderGUID.DataPropertyName = "Col_Nva_CloseOrderGUID";       //GUID
            ColumnCloseOrderNum.DataPropertyName = "Col_Nva_CloseOrderNum";         //单号
            ColumnCo_CommodityName.DataPropertyName = "Col_Nva_CommInfo_CommodityName";         //商品
            ColumnCo_TypeOFTradeName.DataPropertyName = "Col_Nva_TypeOFTradeName";         //买卖类型

            ColumnCo_Quantity.DataPropertyName = "Col_Int_Quantity";                       //数量
            ColumnCo_PositionPrice.DataPropertyName = "Col_Flo_HoldPositionPrice";     //建仓价
            ColumnCo_ClosePrice.DataPropertyName = "Col_Flo_ClosePrice";                 //平仓价

            ColumnCo_CloseCommission.DataPropertyName = "Col_Dec_CloseCommission";         //平仓佣金
            // The localized text replaces the designer header; when the lookup's TextMessage is
            // null the fixed fallback is used.
            ColumnCo_CloseCommission.HeaderText = ClientConfigUnity.Instance.GetNativeLanguageById("closeodrgrid1002").TextMessage ?? "平仓佣金";

            ColumnCo_OvernightInterest.HeaderText = ClientConfigUnity.Instance.GetNativeLanguageById("closeodrgrid1003").TextMessage ?? "仓息";
            ColumnCo_OvernightInterest.DataPropertyName = "Col_Dec_OvernightInterest"; //仓息

            ColumnCo_ProfitAndLoss.DataPropertyName = "Col_Flo_ProfitAndLoss";       //盈亏

            ColumnCo_PositionOrderCreateTime.HeaderText = ClientConfigUnity.Instance.GetNativeLanguageById("closeodrgrid1004").TextMessage ?? "建仓时间";
            ColumnCo_PositionOrderCreateTime.DataPropertyName = "Col_Dat_PositionOrderCreateTime";//建仓时间
            // Shows month/day and 24-hour time with no year.
            ColumnCo_PositionOrderCreateTime.DefaultCellStyle.Format = "MM/dd HH:mm";

            ColumnCo_CreateTime.DataPropertyName = "Col_Dat_CreateTime";             //平仓时间
            // This header is set to fixed text here, replacing the designer value, and is not
            // looked up like the columns above.
            ColumnCo_CreateTime.HeaderText = "平仓时间";
            ColumnCo_CreateTime.DefaultCellStyle.Format = "MM/dd HH:mm";


            ColumnCo_OperatorIP.DataPropertyName = "Col_Nva_OperatorIP";               //操作IP


            //数据绑定
            _mSource = new BindingSource();
            // Must be created before DataSource is set below, since the grid builds its rows from
            // this list through _mSource.
            _mBList = new SortableBindingList<Odr_CloseOrder>();
            _mSource.RaiseListChangedEvents = true;
            _mSource.DataSource = _mBList;
            DataSource = _mSource;
        }
         /// <summary>
         /// Runs for every cell paint after the base formatting; only the profit column gets extra
         /// styling.
         /// </summary>
         protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            // Negative row indexes are header cells, which have no bound item.
            if (e.RowIndex < 0)
                return;
            var i = Rows[e.RowIndex].DataBoundItem as Odr_CloseOrder;//订单
            if (i == null) return;
            if (!e.FormattingApplied && e.Value != DBNull.Value)
            {
                switch (e.ColumnIndex)
                {
                    // Index 9 is ColumnCo_ProfitAndLoss in the order the designer adds the
                    // columns, so reordering columns changes which column this styles.
                    case 9://盈亏
                        // Strictly positive profit is red; zero and losses both fall to green,
                        // e.g. 0 shows green and 0.01 shows red.
                        if (i.Col_Flo_ProfitAndLoss > 0)
                        {
                            Rows[e.RowIndex].Cells[9].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            Rows[e.RowIndex].Cells[9].Style.ForeColor = Color.Green;
                        }
                        // A new larger font is set on each formatting pass for this cell only, so
                        // the profit figure stands out from the Verdana 8 used elsewhere.
                        e.CellStyle.Font = new Font("Verdana", 11, FontStyle.Regular);
                        break;

                }
            }
        }

         private delegate void DisplayInvoker(IList<Odr_CloseOrder> pStockItem);
         /// <summary>
         /// Bulk-loads closed orders. Called off the UI thread it queues itself with BeginInvoke
         /// and returns before any row is added.
         /// </summary>
         public void Bind(IList<Odr_CloseOrder> pCloseOrderList)
         {
             if (InvokeRequired)
             {
                 BeginInvoke(new DisplayInvoker(Bind), new object[] { pCloseOrderList });
             }
             else
             {
                 // A non-empty list replaces the grid; an empty list returns early and keeps the
                 // current rows, while null still reaches Rows.Clear below.
                 if (pCloseOrderList != null && pCloseOrderList.Count <= 0) return;  //如果传入的列表没有记录则退出
                 Rows.Clear();
                 if (pCloseOrderList != null)
                     foreach (Odr_CloseOrder i in pCloseOrderList)
                     {
                         // Creates the list item and raises the binding's new-item notification;
                         // EndNew below commits it.
                         Odr_CloseOrder j = _mBList.AddNew();
                         if (j != null)
                         {

                             j.Col_Nva_CloseOrderGUID = i.Col_Nva_CloseOrderGUID;       //唯一标识，随机
                             j.Col_Nva_CloseOrderNum = i.Col_Nva_CloseOrderNum;

                             // The grid shows one combined fee, e.g. open commission 2.5 plus
                             // close commission 3.0 displays as 5.5, while the open part is also
                             // kept separately.
                             j.Col_Dec_CloseCommission = i.Col_Dec_OpenCommission + i.Col_Dec_CloseCommission;
                             j.Col_Flo_ClosePrice = i.Col_Flo_ClosePrice;
                             j.Col_Nva_CommInfo_CommodityGUID = i.Col_Nva_CommInfo_CommodityGUID;
                             j.Col_Nva_CommInfo_CommodityName = i.Col_Nva_CommInfo_CommodityName;
                             j.Col_Dat_CreateTime = i.Col_Dat_CreateTime;
                             j.Col_Dec_OpenCommission = i.Col_Dec_OpenCommission;
                             j.Col_Nva_OperatorGUID = i.Col_Nva_OperatorGUID;
                             // Keeps only the text before the first colon, so "host:80" shows
                             // "host". A colon at index 0 or no colon at all (-1) keeps the whole
                             // string.
                             int intIndex = i.Col_Nva_OperatorIP.IndexOf(':');
                             if (intIndex > 0)
                             {
                                 j.Col_Nva_OperatorIP = i.Col_Nva_OperatorIP.Substring(0, intIndex);
                             }
                             else
                             {
                                 j.Col_Nva_OperatorIP = i.Col_Nva_OperatorIP;
                             }
                             j.Col_Dec_OvernightInterest = i.Col_Dec_OvernightInterest;
                             j.Col_Dat_PositionOrderCreateTime = i.Col_Dat_PositionOrderCreateTime;
                             j.Col_Flo_HoldPositionPrice = i.Col_Flo_HoldPositionPrice;
                             j.Col_Flo_ProfitAndLoss = i.Col_Flo_ProfitAndLoss;
                             j.Col_Int_Quantity = i.Col_Int_Quantity;
                             j.Col_Int_TypeOFTrade = i.Col_Int_TypeOFTrade;
                             // Only the Bid value maps to the buy label; any other trade type
                             // value is shown as sell.
                             var strTypeName = i.Col_Int_TypeOFTrade == (int)OrderTradeType.Bid ? "买入" : "卖出";
                             j.Col_Nva_TypeOFTradeName = strTypeName;
                             j.Col_Nva_UserGUID = i.Col_Nva_UserGUID;

                         }

                         // Commits the item just added, which is always the last one in the list.
                         _mBList.EndNew(_mBList.Count - 1);
                     }

                 // Forces the currency manager and BindingSource to re-read the list so the grid
                 // redraws with the appended items.
                 if (_mSource.SupportsChangeNotification)
                 {
                     var cm = (CurrencyManager)BindingContext[_mSource];
                     cm.Refresh();
                     _mSource.ResetBindings(true);
                 }

             }
         }

          /// <summary>
        /// 检查订单是否已经添加到表格中
        /// </summary>
        /// <param name="pCloseOdrGuid"></param>
        /// <returns></returns>
        private bool CheckCloseOdr(string pCloseOdrGuid)
        {
            bool bHasRecord = false;
            var mCurrency = (CurrencyManager)BindingContext[_mSource];
            if (mCurrency.List != null && mCurrency.List.Count > 0)
            {
                foreach (var i in mCurrency.List)
                {
                    if (String.Compare(((Odr_CloseOrder)i).Col_Nva_CloseOrderGUID, pCloseOdrGuid, false) == 0)
                    {
                        bHasRecord = true;
                        break;
                    }
                }
            }
            return bHasRecord;
        }

        private delegate void DisplayInvokerSingle(IPlatformBase pStockItem);
        /// <summary>
        /// Appends one closed order when its GUID is not already in the grid; called for each item
        /// in an AddNew notification, with the same UI-thread marshaling as Bind.
        /// </summary>
        private void AddNew(IPlatformBase pOrder)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DisplayInvokerSingle(AddNew), new object[] { pOrder });
            }
            else
            {
                if (pOrder == null) return;  //如果传入的参数为空则退出
                var i = pOrder as Odr_CloseOrder;
                if (i != null)
                {
                    if (!CheckCloseOdr(i.Col_Nva_CloseOrderGUID))
                    {
                        Odr_CloseOrder j = _mBList.AddNew();
                        if (j != null)
                        {

                            j.Col_Nva_CloseOrderGUID = i.Col_Nva_CloseOrderGUID;       //唯一标识，随机
                            j.Col_Nva_CloseOrderNum = i.Col_Nva_CloseOrderNum;

                            // Same field copy as in Bind: the combined commission and the
                            // colon-trimmed operator address are computed the same way.
                            j.Col_Dec_CloseCommission = i.Col_Dec_OpenCommission + i.Col_Dec_CloseCommission;
                            j.Col_Flo_ClosePrice = i.Col_Flo_ClosePrice;
                            j.Col_Nva_CommInfo_CommodityGUID = i.Col_Nva_CommInfo_CommodityGUID;
                            j.Col_Nva_CommInfo_CommodityName = i.Col_Nva_CommInfo_CommodityName;
                            j.Col_Dat_CreateTime = i.Col_Dat_CreateTime;
                            j.Col_Dec_OpenCommission = i.Col_Dec_OpenCommission;
                            j.Col_Nva_OperatorGUID = i.Col_Nva_OperatorGUID;
                            int intIndex = i.Col_Nva_OperatorIP.IndexOf(':');
                            if (intIndex >0)
                            {
                                j.Col_Nva_OperatorIP = i.Col_Nva_OperatorIP.Substring(0, intIndex);
                            }
                            else
                            {
                                j.Col_Nva_OperatorIP = i.Col_Nva_OperatorIP;
                            }
                            j.Col_Dec_OvernightInterest = i.Col_Dec_OvernightInterest;
                            j.Col_Dat_PositionOrderCreateTime = i.Col_Dat_PositionOrderCreateTime;
                            j.Col_Flo_HoldPositionPrice = i.Col_Flo_HoldPositionPrice;
                            j.Col_Flo_ProfitAndLoss = i.Col_Flo_ProfitAndLoss;
                            j.Col_Int_Quantity = i.Col_Int_Quantity;
                            j.Col_Int_TypeOFTrade = i.Col_Int_TypeOFTrade;
                            var strTypeName = i.Col_Int_TypeOFTrade == (int)OrderTradeType.Bid ? "买入" : "卖出";
                            j.Col_Nva_TypeOFTradeName = strTypeName;
                            j.Col_Nva_UserGUID = i.Col_Nva_UserGUID;

                        }
                    }
                }
                // Runs whether or not an item was added just above, and commits the last item in
                // the list.
                _mBList.EndNew(_mBList.Count - 1);
                if (_mSource.SupportsChangeNotification)
                {
                    var cm = (CurrencyManager)BindingContext[_mSource];
                    cm.Refresh();
                    _mSource.ResetBindings(true);
                }
            }
        }

        /// <summary>
        /// 完成初始化以及数据加载
        /// </summary>
        public void CompleteAndInitializeData()
        {
            // Reads closed orders from the client cache; other entity types in the cached list are
            // dropped, and nothing is bound when none remain.
            IList<IPlatformBase> iplatform = ClientCacheEx.Instance.Get("_CloseOrder");  //平仓单
            IList<Odr_CloseOrder> closeOrders = new List<Odr_CloseOrder>();
            if (iplatform != null)
            {
                foreach (IPlatformBase i in iplatform)
                {
                    var j = i as Odr_CloseOrder;
                    if (j != null) closeOrders.Add(j);
                }
                // Bind is called only with a non-empty list, so an empty cache leaves the grid as
                // it is.
                if (closeOrders.Count > 0) Bind(closeOrders);

            }
        }

         /// <summary>
        /// 更新表格数据
        /// </summary>
        /// <param name="pDataList"></param>
        /// <param name="pActionBase"></param>
        public void UpdatePlatformData(IList<IPlatformBase> pDataList, DataAction pActionBase)
        {
            switch (pActionBase)
            {
                // Only AddNew is handled; any other action leaves the grid unchanged. pDataList must
                // not be null.
                case DataAction.AddNew://添加
                    // Each matching item is passed on separately, so off the UI thread every one
                    // is queued as its own BeginInvoke call, in list order.
                    foreach (var i in pDataList)
                    {
                       
                        if (i is Odr_CloseOrder)
                        {
                            var j = i as Odr_CloseOrder;
                            
                            AddNew(j);                           //添加数据

                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// INotifyPlatformData实现
        /// </summary>
        /// <param name="pPrice"></param>
        /// <param name="pActionBase"></param>
        public void UpdatePlatformData(IPlatformBase pPrice, DataAction pActionBase)
        {
        }
    }
}
