using System;
using System.Windows.Forms;
using MiveDex.UI;
using MiveDex.UniversalEntityV2;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;
namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 提货订单
    /// </summary>
    internal partial class UcDeliveryOrderGrid : GridBase, INotifyPlatformData, IUiExtend
    {
        #region 变量
        #region UI绑定变量

        private System.Windows.Forms.BindingSource _mSource;
        private SortableBindingList<Odr_DeliveryOrder> _mBList;
        #endregion
        
        #region  UI元素变量
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNvaDeliveryGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNvaCommodityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNvaTypeOfTradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFloQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFloHoldPositionPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFloDeliveryPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFloDeliveryAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDatHoldPositionTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDatDeliveryTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFloOpenCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFloDeliveryCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFloOvernightInterest;
        #endregion
        #endregion
        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first, because it creates the columns that OnInitColUi
        /// configures. OInit sets DataSource before the column bindings are assigned.
        /// </summary>
        public UcDeliveryOrderGrid()
        {
            InitializeComponent();
            OInit();
            OnInitColUi();
        }

        public UcDeliveryOrderGrid(IContainer container)
        {
            // This overload registers the control with the container itself and does not pass the
            // container to GridBase.
            container.Add(this);
            InitializeComponent();
            OInit();
            OnInitColUi();
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 设置用户订单SourceBind
        /// </summary>
        private void OInit() {
            // The list is wrapped in a BindingSource so that added rows raise ListChanged and the
            // grid updates without rebinding.
            _mSource = new BindingSource();
            _mBList = new SortableBindingList<Odr_DeliveryOrder>();
            _mSource.RaiseListChangedEvents = true;
            _mSource.DataSource = _mBList;
            base.DataSource = _mSource;

        }
        /// <summary>
        /// 设置列绑定
        /// </summary>
        private void OnInitColUi() 
        {
            // Each DataPropertyName must match a property name on Odr_DeliveryOrder exactly. A
            // misspelt name leaves the column empty without raising an error.
            ColDatDeliveryTime.DataPropertyName = "ColDatDeliveryTime";
            // The time format omits the year. A value of 2 March 14:05 shows as "03/02 14:05".
            ColDatDeliveryTime.DefaultCellStyle.Format = "MM/dd HH:mm";
            ColDatDeliveryTime.DefaultCellStyle.Font = new Font("Verdana", 8F,
                     FontStyle.Regular);

            ColDatHoldPositionTime.DataPropertyName = "ColDatHoldPositionTime";
            ColDatHoldPositionTime.DefaultCellStyle.Format = "MM/dd HH:mm";
            ColDatHoldPositionTime.DefaultCellStyle.Font = new Font("Verdana", 8F,
                     FontStyle.Regular);

            ColFloDeliveryAmount.DataPropertyName = "ColFloDeliveryAmount";

            ColFloDeliveryCommission.DataPropertyName = "ColFloDeliveryCommission";
            // F2 rounds to two decimals for display only; 12.345 shows as "12.35". Quantity and
            // total amount have no format and show their raw value.
            ColFloDeliveryCommission.DefaultCellStyle.Format = "F2";

            ColFloDeliveryPrice.DataPropertyName = "ColFloDeliveryPrice";
            ColFloDeliveryPrice.DefaultCellStyle.Format = "F2";

            ColFloHoldPositionPrice.DataPropertyName = "ColFloHoldPositionPrice";
            ColFloHoldPositionPrice.DefaultCellStyle.Format = "F2";

            ColFloOpenCommission.DataPropertyName = "ColFloOpenCommission";
            ColFloOpenCommission.DefaultCellStyle.Format = "F2";

            ColFloOvernightInterest.DataPropertyName = "ColFloOvernightInterest";
            ColFloOvernightInterest.DefaultCellStyle.Format = "F2";

            ColFloQuantity.DataPropertyName = "ColFloQuantity";

            ColNvaCommodityName.DataPropertyName = "ColNvaCommodityName";

            // The GUID column is hidden, but it stays bound because it is the key used to detect
            // duplicates.
            ColNvaDeliveryGuid.DataPropertyName = "ColNvaDeliveryGuid";

            ColNvaTypeOfTradeName.DataPropertyName = "ColNvaTypeOfTradeName";
        }
        #endregion
        #region INotifyPlatformData

        /// <summary>
        /// 刷新用户订单数据
        /// </summary>
        /// <param name="pDataList"></param>
        /// <param name="pActionBase"></param>
        public void UpdatePlatformData(System.Collections.Generic.IList<MiveDex.UniversalV2.IPlatformBase> pDataList, DataAction pActionBase)
        {
            // Only Odr_DeliveryOrder items are taken from the list; other IPlatformBase entries
            // are skipped. pActionBase is not read, so every batch is treated as an add. A null
            // pDataList throws here.
            foreach (IPlatformBase item in pDataList)
            {
                if (item is Odr_DeliveryOrder)
                {
                    Odr_DeliveryOrder entity = item as Odr_DeliveryOrder;
                    AddNewData(entity);
                }
            }
        }

        /// <summary>
        /// 添加单个提货单
        /// </summary>
        public void UpdatePlatformData(IPlatformBase pSingleData, DataAction pActionBase)
        {
            AddNewData(pSingleData as Odr_DeliveryOrder);
        }

        /// <summary>
        /// 载入缓存中的提货单
        /// </summary>
        public void CompleteAndInitializeData()
        {
            var cached = USPClientDataController.ClientCacheEx.Instance.Get("_DeliveryOrder");
            if (cached != null) UpdatePlatformData(cached, DataAction.Notify);
        }
        #endregion

        #region INotifyPlatformData的方法实现

        /// <summary>
        /// 向用户订单列表添加数据
        /// </summary>
        /// <param name="pItem"></param>
        public void AddNewData(Odr_DeliveryOrder pItem) {
            if (null == pItem)
            { return; }
            // Platform data can arrive on a worker thread. BeginInvoke queues the call on the UI
            // thread and returns at once, so the row appears later. Because every insert runs on
            // the UI thread, the duplicate check and the add cannot interleave.
            if (this.InvokeRequired)
            {
                BeginInvoke(new ViewUpdateInvoker(AddNewData), new object[] { pItem });
                return;
            }
            // The duplicate scan reads the CurrencyManager's view of the bound list, which is the
            // same collection _mBList holds.
            System.Windows.Forms.CurrencyManager cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[_mSource];
            if (cm.List != null && cm.List.Count > 0)
            {
                foreach (Odr_DeliveryOrder entity in cm.List)
                {
                    // A row counts as a duplicate only when both delivery GUIDs are non-empty and
                    // equal. string.Compare is culture-sensitive and case-sensitive. Orders with a
                    // null or empty GUID are always added, even if they repeat.
                    if (!string.IsNullOrEmpty(entity.ColNvaDeliveryGuid) &&
                        !string.IsNullOrEmpty(pItem.ColNvaDeliveryGuid) &&
                        string.Compare(pItem.ColNvaDeliveryGuid, entity.ColNvaDeliveryGuid) == 0)
                    {
                        return;
                    }
                    
                }
            }
            
            // AddNew creates the row inside the list. All fields are copied onto it before EndNew
            // commits it.
            Odr_DeliveryOrder entityGrid = _mBList.AddNew();
            if (entityGrid != null)
            {
                entityGrid.ColDatDeliveryTime = pItem.ColDatDeliveryTime;
                entityGrid.ColDatHoldPositionTime = pItem.ColDatHoldPositionTime;
                entityGrid.ColFloDeliveryAmount = pItem.ColFloDeliveryAmount;
                entityGrid.ColFloDeliveryCommission = pItem.ColFloDeliveryCommission;
                entityGrid.ColFloDeliveryPrice = pItem.ColFloDeliveryPrice;
                entityGrid.ColFloHoldPositionPrice = pItem.ColFloHoldPositionPrice;
                entityGrid.ColFloOpenCommission = pItem.ColFloOpenCommission;
                entityGrid.ColFloOvernightInterest = pItem.ColFloOvernightInterest;
                entityGrid.ColFloQuantity = pItem.ColFloQuantity;
                // ColIntTypeOfTrade, ColNvaCommodityGuid, ColNvaDeliveryNumber, ColNvaUserGuid and
                // ColNvaUserIpAddress have no column. They are copied so the row holds the full
                // order.
                entityGrid.ColIntTypeOfTrade = pItem.ColIntTypeOfTrade;
                entityGrid.ColNvaCommodityGuid = pItem.ColNvaCommodityGuid;
                entityGrid.ColNvaCommodityName = pItem.ColNvaCommodityName;
                entityGrid.ColNvaDeliveryGuid = pItem.ColNvaDeliveryGuid;
                entityGrid.ColNvaDeliveryNumber = pItem.ColNvaDeliveryNumber;
                entityGrid.ColNvaTypeOfTradeName = pItem.ColNvaTypeOfTradeName;
                entityGrid.ColNvaUserGuid = pItem.ColNvaUserGuid;
                entityGrid.ColNvaUserIpAddress = pItem.ColNvaUserIpAddress;
                _mBList.EndNew(_mBList.Count - 1);
            }
            RefreshNotifySource();
        }
        private void RefreshNotifySource() {
            if (_mSource.SupportsChangeNotification)
            {
                // A refresh scrolls the grid back to the top, so the first visible row is saved
                // first. For example, with row 15 at the top, the grid is scrolled back to 15
                // after new data arrives.
                Int32 TopRowIndex = FirstDisplayedScrollingRowIndex;
                System.Windows.Forms.CurrencyManager cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[_mSource];
                // Refresh is skipped while binding is suspended.
                if (!cm.IsBindingSuspended)
                {
                    cm.Refresh();
                }
                // Only positive indexes are restored. 0 is already the top after a refresh, and -1
                // means no rows are displayed.
                if (TopRowIndex > 0)
                {
                    FirstDisplayedScrollingRowIndex = TopRowIndex;
                }
            }
        }
        #endregion

        #region IUiExtend 接口
        public event Action<IPlatformBase> UiCompleteNotify;

        public Control UControl
        {
            get { return this._mUcControl; }
            set { this._mUcControl = value; }
        }
        Control _mUcControl;

        public event CompleteHandler OnCompleteHandle;
        #endregion
        #region INotifyPlatformData 接口
        /// <summary>
        /// Price ticks do not affect delivery orders, so this handler does nothing.
        /// </summary>
        public void ImmediatelyPriceNotice(ImmediatelyPriceExpand e)
        {
        }
        #endregion
        #region UI元素

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ColNvaDeliveryGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNvaCommodityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNvaTypeOfTradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFloQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFloHoldPositionPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFloDeliveryPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFloDeliveryAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDatHoldPositionTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDatDeliveryTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFloOpenCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFloDeliveryCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFloOvernightInterest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ColNvaDeliveryGuid
            // 
            this.ColNvaDeliveryGuid.HeaderText = "Column1";
            this.ColNvaDeliveryGuid.Name = "ColNvaDeliveryGuid";
            this.ColNvaDeliveryGuid.ReadOnly = true;
            this.ColNvaDeliveryGuid.Visible = false;
            // 
            // ColNvaCommodityName
            // 
            this.ColNvaCommodityName.HeaderText = "商品名";
            this.ColNvaCommodityName.Name = "ColNvaCommodityName";
            this.ColNvaCommodityName.ReadOnly = true;
            // 
            // ColNvaTypeOfTradeName
            // 
            this.ColNvaTypeOfTradeName.HeaderText = "类型";
            this.ColNvaTypeOfTradeName.Name = "ColNvaTypeOfTradeName";
            this.ColNvaTypeOfTradeName.ReadOnly = true;
            // 
            // ColFloQuantity
            // 
            this.ColFloQuantity.HeaderText = "数量";
            this.ColFloQuantity.Name = "ColFloQuantity";
            this.ColFloQuantity.ReadOnly = true;
            // 
            // ColFloHoldPositionPrice
            // 
            this.ColFloHoldPositionPrice.HeaderText = "定货价";
            this.ColFloHoldPositionPrice.Name = "ColFloHoldPositionPrice";
            this.ColFloHoldPositionPrice.ReadOnly = true;
            // 
            // ColFloDeliveryPrice
            // 
            this.ColFloDeliveryPrice.HeaderText = "提货价";
            this.ColFloDeliveryPrice.Name = "ColFloDeliveryPrice";
            this.ColFloDeliveryPrice.ReadOnly = true;
            // 
            // ColFloDeliveryAmount
            // 
            this.ColFloDeliveryAmount.HeaderText = "交易总价";
            this.ColFloDeliveryAmount.Name = "ColFloDeliveryAmount";
            this.ColFloDeliveryAmount.ReadOnly = true;
            // 
            // ColDatHoldPositionTime
            // 
            this.ColDatHoldPositionTime.HeaderText = "定货时间";
            this.ColDatHoldPositionTime.Name = "ColDatHoldPositionTime";
            this.ColDatHoldPositionTime.ReadOnly = true;
            // 
            // ColDatDeliveryTime
            // 
            this.ColDatDeliveryTime.HeaderText = "提货时间";
            this.ColDatDeliveryTime.Name = "ColDatDeliveryTime";
            this.ColDatDeliveryTime.ReadOnly = true;
            // 
            // ColFloOpenCommission
            // 
            this.ColFloOpenCommission.HeaderText = "定货手续费";
            this.ColFloOpenCommission.Name = "ColFloOpenCommission";
            this.ColFloOpenCommission.ReadOnly = true;
            // 
            // ColFloDeliveryCommission
            // 
            this.ColFloDeliveryCommission.HeaderText = "提货手续费";
            this.ColFloDeliveryCommission.Name = "ColFloDeliveryCommission";
            this.ColFloDeliveryCommission.ReadOnly = true;
            // 
            // ColFloOvernightInterest
            // 
            this.ColFloOvernightInterest.HeaderText = "仓息";
            this.ColFloOvernightInterest.Name = "ColFloOvernightInterest";
            this.ColFloOvernightInterest.ReadOnly = true;
            // 
            // UcDeliveryOrderGrid
            // 
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColNvaDeliveryGuid,
            this.ColNvaCommodityName,
            this.ColNvaTypeOfTradeName,
            this.ColFloQuantity,
            this.ColFloHoldPositionPrice,
            this.ColFloDeliveryPrice,
            this.ColFloDeliveryAmount,
            this.ColDatHoldPositionTime,
            this.ColDatDeliveryTime,
            this.ColFloOpenCommission,
            this.ColFloDeliveryCommission,
            this.ColFloOvernightInterest});
            this.RowTemplate.Height = 24;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        /// <summary>
        /// This signature must match AddNewData so that BeginInvoke can call it again on the UI
        /// thread.
        /// </summary>
        delegate void ViewUpdateInvoker(Odr_DeliveryOrder item);
    }
}
