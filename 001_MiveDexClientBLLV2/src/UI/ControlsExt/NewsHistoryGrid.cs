/*
 * Defines a read-only news-history grid with four text columns: a hidden id column, then category,
 * title and publish time, with fixed minimum widths.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    internal class NewsHistoryGrid : GridBase
    {
        private IContainer components;
        private DataGridViewTextBoxColumn ColumnNewGuid;
        private DataGridViewTextBoxColumn ColumnNewsCategory;
        private DataGridViewTextBoxColumn ColumnNewsTitle;
        private DataGridViewTextBoxColumn ColumnNewsTime;

        public NewsHistoryGrid()
        {
            this.InitializeComponent();
        }

        public NewsHistoryGrid(IContainer container)
            : base(container)
        {
            // Registers the grid with the container so that the grid is disposed together with it.
            container.Add(this);
            InitializeComponent();
        }
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ColumnNewGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNewsCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNewsTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNewsTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ColumnNewGuid
            // 
            this.ColumnNewGuid.HeaderText = "Column1";
            this.ColumnNewGuid.Name = "ColumnNewGuid";
            this.ColumnNewGuid.ReadOnly = true;
            this.ColumnNewGuid.Visible = false;
            // 
            // ColumnNewsCategory
            // 
            this.ColumnNewsCategory.HeaderText = "类别";
            this.ColumnNewsCategory.MaxInputLength = 100;
            this.ColumnNewsCategory.MinimumWidth = 100;
            this.ColumnNewsCategory.Name = "ColumnNewsCategory";
            this.ColumnNewsCategory.ReadOnly = true;
            // 
            // ColumnNewsTitle
            // 
            this.ColumnNewsTitle.HeaderText = "标题";
            this.ColumnNewsTitle.MaxInputLength = 500;
            this.ColumnNewsTitle.MinimumWidth = 400;
            this.ColumnNewsTitle.Name = "ColumnNewsTitle";
            this.ColumnNewsTitle.ReadOnly = true;
            this.ColumnNewsTitle.ToolTipText = "新闻标题";
            this.ColumnNewsTitle.Width = 400;
            // 
            // ColumnNewsTime
            // 
            this.ColumnNewsTime.HeaderText = "发布时间";
            this.ColumnNewsTime.MaxInputLength = 100;
            this.ColumnNewsTime.MinimumWidth = 100;
            this.ColumnNewsTime.Name = "ColumnNewsTime";
            this.ColumnNewsTime.ReadOnly = true;
            // 
            // NewsHistoryGrid
            // 
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNewGuid,
            this.ColumnNewsCategory,
            this.ColumnNewsTitle,
            this.ColumnNewsTime});
            this.RowTemplate.Height = 24; 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
