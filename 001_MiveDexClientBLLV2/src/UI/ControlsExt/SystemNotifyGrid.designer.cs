namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    partial class SystemNotifyGrid
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemNotifyGrid));
            this.ColumnGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMessageCategory = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ColumnGuid
            // 
            this.ColumnGuid.HeaderText = "Column1";
            this.ColumnGuid.Name = "ColumnGuid";
            this.ColumnGuid.ReadOnly = true;
            this.ColumnGuid.Visible = false;
            // 
            // ColumnMessageCategory
            // 
            this.ColumnMessageCategory.HeaderText = "类别";
            this.ColumnMessageCategory.Image = ((System.Drawing.Image)(resources.GetObject("ColumnMessageCategory.Image")));
            this.ColumnMessageCategory.MinimumWidth = 40;
            this.ColumnMessageCategory.Name = "ColumnMessageCategory";
            this.ColumnMessageCategory.ReadOnly = true;
            this.ColumnMessageCategory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnMessageCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnMessageCategory.ToolTipText = "类别提示";
            this.ColumnMessageCategory.Width = 40;
            // 
            // ColumnTitle
            // 
            this.ColumnTitle.HeaderText = "消息摘要";
            this.ColumnTitle.MinimumWidth = 400;
            this.ColumnTitle.Name = "ColumnTitle";
            this.ColumnTitle.ReadOnly = true;
            this.ColumnTitle.Width = 400;
            // 
            // ColumnTime
            // 
            this.ColumnTime.HeaderText = "时间";
            this.ColumnTime.MinimumWidth = 160;
            this.ColumnTime.Name = "ColumnTime";
            this.ColumnTime.ReadOnly = true;
            this.ColumnTime.Width = 160;
            // 
            // SystemNotifyGrid
            // 
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnGuid,
            this.ColumnMessageCategory,
            this.ColumnTitle,
            this.ColumnTime});
            this.RowTemplate.Height = 23;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGuid;
        private System.Windows.Forms.DataGridViewImageColumn ColumnMessageCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTime;
    }
}
