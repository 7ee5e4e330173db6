/*
 * Shows user login and exit history records in a Windows Forms grid, through a BindingSource that
 * wraps a sortable binding list. Both constructors create the designer columns first and then run
 * InitUi, which wires the binding, maps four columns to record properties and hides the fifth.
 * Bind copies incoming records into the shared list on the control's thread, cutting each IP text
 * at its first colon, and then forces the bound view to refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    internal class UserLoginHistoryGrid : GridBase
    {
        #region 变量

        #region UI绑定变量

        /// <summary>
        /// The grid's DataSource is this BindingSource, which in turn wraps _mBList, so rows come
        /// only from items added to _mBList.
        /// </summary>
        private System.Windows.Forms.BindingSource _mSource;
        private SortableBindingList<TB_UserLoginAndExitHistory> _mBList;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        #endregion
        #region 构造函数
        public UserLoginHistoryGrid()
        {
            this.InitializeComponent();
            this.InitUi();
        }

        /// <summary>
        /// Adding the grid to the container lets the container dispose the grid together with its
        /// other components.
        /// </summary>
        public UserLoginHistoryGrid(IContainer container)
            : base(container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.InitUi();
        }
        #endregion
        #region 私有方法


        /// <summary>
        /// 主要处理必要的UI初始化
        /// </summary>
        private void InitUi()
        {
            // InitUi must run after InitializeComponent, because it sets properties on the columns
            // that method creates.
            this._mSource = new BindingSource();
            this._mBList = new SortableBindingList<TB_UserLoginAndExitHistory>();
            this._mSource.RaiseListChangedEvents = true;
            this._mSource.DataSource = this._mBList;
            base.DataSource = this._mSource;

            //数据绑定
            this.Column1.DataPropertyName = "Col_Int_HandleType";
            this.Column2.DataPropertyName = "Col_Dat_UserHandleTime";
            this.Column3.DataPropertyName = "Col_Nva_UserHandleIp";
            this.Column4.DataPropertyName = "Col_Nva_UserHandleMac";
            // Column5 gets no DataPropertyName, so it stays hidden and empty.
            this.Column5.Visible = false;
        }
        /// <summary>
        /// Bind is wrapped in this delegate so that it can be posted to the control's thread.
        /// </summary>
        delegate void DisplayInvoker(List<TB_UserLoginAndExitHistory> pStockItem);
        #endregion
        #region 公共方法
        /// <summary>
        /// 绑定对象呈现到界面
        /// </summary>
        /// <param name="pViewList"></param>
        public void Bind(IList<TB_UserLoginAndExitHistory> pViewList)
        {
            // A null list is dropped before the thread check, so nothing is posted for it.
            if (pViewList == null)
            { return; }
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call without waiting, so the caller returns before any
                // rows are added.
                this.BeginInvoke(new DisplayInvoker(Bind), new object[] { pViewList});
                return;
            }
            // An empty list returns early and leaves the rows already shown unchanged.
            if (pViewList.Count <= 0) { return; }
            this.Rows.Clear();
            TB_UserLoginAndExitHistory item;
            foreach (TB_UserLoginAndExitHistory model in pViewList)
            {
                // AddNew appends an uncommitted item to the end of the list, and EndNew below
                // commits the item at the last index.
                item = this._mBList.AddNew();
                if (null != item)
                {
                    item.Col_Int_HandleType = model.Col_Int_HandleType;
                    item.Col_Nva_UserClientLoginGuid = model.Col_Nva_UserClientLoginGuid;
                    item.Col_Nva_UserGuid = model.Col_Nva_UserGuid;
                    if (model.Col_Nva_UserHandleIp != null && model.Col_Nva_UserHandleIp.IndexOf(':') > 0)
                    {
                        item.Col_Nva_UserHandleIp = model.Col_Nva_UserHandleIp.Substring(0, model.Col_Nva_UserHandleIp.IndexOf(':'));
                    }
                    else
                    {
                        item.Col_Nva_UserHandleIp = model.Col_Nva_UserHandleIp;
                    }
                    item.Col_Nva_UserHandleMac = model.Col_Nva_UserHandleMac;
                    item.Col_Dat_UserHandleTime = model.Col_Dat_UserHandleTime;
                    item.Col_Nva_UserPCInfo = model.Col_Nva_UserPCInfo;
                }
                this._mBList.EndNew(this._mBList.Count - 1);
            }
            // After the bulk add, refreshing the currency manager and resetting the bindings with
            // true makes the grid re-read the list, including its schema.
            if (this._mSource.SupportsChangeNotification)
            {
                System.Windows.Forms.CurrencyManager cm = (System.Windows.Forms.CurrencyManager)this.BindingContext[this._mSource];
                cm.Refresh();
                this._mSource.ResetBindings(true);
            }
        }

        private void mContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        #endregion
        #region UI元素



        /// <summary>
        /// 处理单元格鼠标事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, never from
            // the finalizer path.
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
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // Column1
            // 
            this.Column1.HeaderText = "类型";
            this.Column1.MinimumWidth = 60;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "时间";
            this.Column2.MinimumWidth = 120;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "IP地址";
            this.Column3.MinimumWidth = 140;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 140;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Mac地址";
            this.Column4.MinimumWidth = 100;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "登录客户端信息";
            this.Column5.MinimumWidth = 280;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 280;
            // 
            // UserLoginHistoryGrid
            // 
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.RowTemplate.Height = 23;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
