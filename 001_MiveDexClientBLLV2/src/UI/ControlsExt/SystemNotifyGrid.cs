/*
 * Shows notices in a grid whose columns are bound through a BindingSource to a sortable list of
 * Tb_Notice items. Rows come in through the list overload of UpdatePlatformData with
 * DataAction.AddNew, and each notice is copied into a new list item. Double-clicking a data row
 * opens a view form for that row's notice. Handlers for UiCompleteNotify are kept in one delegate
 * field that is updated without locks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;
namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 显示系统消息提醒编辑表格
    /// </summary>
    internal partial class SystemNotifyGrid : GridBase,INotifyPlatformData
    {
        #region 私有变量

        /// <summary>
        /// Sits between the grid and _mBList, and becomes the grid's DataSource in
        /// InitBindColumnPropertyName.
        /// </summary>
        BindingSource _mSource;
        /// <summary>
        /// Holds the bound rows; AddNewrRow appends here and the BindingSource passes each change
        /// on to the grid.
        /// </summary>
        SortableBindingList<Tb_Notice> _mBList;
        Action<IPlatformBase> _mUiCompleteNotify;

        #endregion

        public SystemNotifyGrid()
        {
            // Must run before InitBindColumnPropertyName, because it creates the column fields
            // that method configures; in the other order those fields would be null.
            InitializeComponent();
            InitBindColumnPropertyName();
            this.CellDoubleClick += new DataGridViewCellEventHandler(SystemNotifyGrid_CellContentDoubleClick);
        }

        // Wired to CellDoubleClick: it answers a double-click anywhere on the row, not only on cell content.
        void SystemNotifyGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index -1 marks a row or column header, which has no bound item.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                // The as-cast yields null for any bound item that is not a Tb_Notice, and the
                // check below then does nothing.
                Tb_Notice model = this.Rows[e.RowIndex].DataBoundItem as Tb_Notice;

                if (model != null)
                {
                    // Each double-click opens another non-modal form, and Show returns at once.
                    FrmViewNoticecs viewForm = new FrmViewNoticecs(model);
                    viewForm.Activate();
                    viewForm.Show();
                }

            }

        }

        public SystemNotifyGrid(IContainer container):base(container)
        {
            container.Add(this);
        
            InitializeComponent();
            InitBindColumnPropertyName();
            this.CellDoubleClick += new DataGridViewCellEventHandler(SystemNotifyGrid_CellContentDoubleClick);
        }

        private void InitBindColumnPropertyName()
        {
            // Columns find their values by these property-name strings, so renaming a Tb_Notice
            // property without changing the string leaves that column blank.
            ColumnGuid.DataPropertyName = "CoNvaNoticeGuid";
            ColumnGuid.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            ColumnTitle.DataPropertyName = "ColNvaTitle";
            ColumnTitle.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            ColumnTime.DataPropertyName = "ColDtPublicTime";
            ColumnTime.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            //设置显示默认设置
            ColumnTime.DefaultCellStyle.Format = "yy-MM-dd";
            //初始化
            _mSource = new BindingSource();
            _mBList = new SortableBindingList<Tb_Notice>();
            // Lets additions to _mBList reach the grid through the BindingSource.
            _mSource.RaiseListChangedEvents = true;
            _mSource.DataSource = _mBList;
            this.DataSource = _mSource;
        }

        private void AddNewrRow(Tb_Notice e)
        {
            // AddNew puts a default item into the list; the fields below are copied into it, so
            // the row holds a separate object from the caller's e.
            Tb_Notice model = _mBList.AddNew();
            if (model != null)
            {
                model.CoNvaNoticeGuid = e.CoNvaNoticeGuid;
                model.ColDtExpiredToTime = e.ColDtExpiredToTime;
                model.ColDtPublicTime = e.ColDtPublicTime;
                model.ColIntNoticeType = e.ColIntNoticeType;
                model.ColIntStatus = e.ColIntStatus;
                model.ColNvaContent = e.ColNvaContent;
                model.ColNvaIpAddress = e.ColNvaIpAddress;
                model.ColNvaTitle = e.ColNvaTitle;
                // Commits the pending new item at its index, so a later CancelNew cannot drop it.
                _mBList.EndNew(_mBList.IndexOf(model));
            }
        }


        #region INotifyPlatformData 成员
      
        /// <summary>
        /// Empty: single-item updates change nothing.
        /// </summary>
        public void UpdatePlatformData(IPlatformBase pSingleData, DataAction pActionBase)
        {
            
        }

        public void UpdatePlatformData(IList<IPlatformBase> pDataList, DataAction pActionBase)
        {

            // A null list is ignored.
            if (pDataList != null)
            {

                // Only AddNew is handled; other actions leave the rows as they are.
                switch (pActionBase)
                {
                    case DataAction.AddNew:
                        foreach (var item in pDataList)
                        {

                            // Items that are not Tb_Notice are skipped.
                            Tb_Notice modelNotice = item as Tb_Notice;
                            if (modelNotice != null)
                            {
                                this.AddNewrRow(modelNotice);

                            }

                        }
                    break;
                }
            }
        }

        public void CompleteAndInitializeData()
        {
        }

        #endregion

        public event Action<IPlatformBase> UiCompleteNotify
        {
            add {   Action<IPlatformBase> newcurrptr;
            // Reads the current delegate and combines the new handler into it; CompareExchange
            // stores the result only if the field still holds the value that was read, and
            // otherwise the loop retries with the newer value.
            Action<IPlatformBase> curInvokePtr; curInvokePtr = _mUiCompleteNotify; do { newcurrptr = curInvokePtr; Action<IPlatformBase> newPtr = (Action <IPlatformBase>)Delegate.Combine(newcurrptr, value);
            curInvokePtr = System.Threading.Interlocked.CompareExchange<Action<IPlatformBase>>(ref _mUiCompleteNotify, newPtr, newcurrptr); } while (newcurrptr != curInvokePtr); }
            remove
            {
                Action<IPlatformBase> newcurrptr;
            // Same retry loop with Delegate.Remove; removing a handler that was never added leaves
            // the list unchanged.
            Action<IPlatformBase> curInvokePtr; curInvokePtr = _mUiCompleteNotify; do { newcurrptr = curInvokePtr; Action<IPlatformBase> newPtr = (Action <IPlatformBase>)Delegate.Remove(newcurrptr, value);
            curInvokePtr = System.Threading.Interlocked.CompareExchange<Action<IPlatformBase>>(ref _mUiCompleteNotify, newPtr, newcurrptr); } while (newcurrptr != curInvokePtr);
            }
        }
    }
}
