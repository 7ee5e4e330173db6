namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    partial class CloseOrderGrid
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ColumnCloseOrderGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCloseOrderNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_CommodityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_TypeOFTradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_PositionPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_ClosePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_CloseCommission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_OvernightInterest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_ProfitAndLoss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_PositionOrderCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_CreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCo_OperatorIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ColumnCloseOrderGUID
            // 
            this.ColumnCloseOrderGUID.HeaderText = "Column1";
            this.ColumnCloseOrderGUID.Name = "ColumnCloseOrderGUID";
            this.ColumnCloseOrderGUID.ReadOnly = true;
            this.ColumnCloseOrderGUID.Visible = false;
            // 
            // ColumnCloseOrderNum
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCloseOrderNum.DefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnCloseOrderNum.HeaderText = "单号";
            this.ColumnCloseOrderNum.MinimumWidth = 140;
            this.ColumnCloseOrderNum.Name = "ColumnCloseOrderNum";
            this.ColumnCloseOrderNum.ReadOnly = true;
            this.ColumnCloseOrderNum.Width = 140;
            // 
            // ColumnCo_CommodityName
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_CommodityName.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnCo_CommodityName.FillWeight = 150F;
            this.ColumnCo_CommodityName.HeaderText = "商品";
            this.ColumnCo_CommodityName.MinimumWidth = 150;
            this.ColumnCo_CommodityName.Name = "ColumnCo_CommodityName";
            this.ColumnCo_CommodityName.ReadOnly = true;
            this.ColumnCo_CommodityName.Width = 150;
            // 
            // ColumnCo_TypeOFTradeName
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_TypeOFTradeName.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnCo_TypeOFTradeName.FillWeight = 60F;
            this.ColumnCo_TypeOFTradeName.HeaderText = "类型";
            this.ColumnCo_TypeOFTradeName.MinimumWidth = 60;
            this.ColumnCo_TypeOFTradeName.Name = "ColumnCo_TypeOFTradeName";
            this.ColumnCo_TypeOFTradeName.ReadOnly = true;
            this.ColumnCo_TypeOFTradeName.Width = 60;
            // 
            // ColumnCo_Quantity
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_Quantity.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnCo_Quantity.HeaderText = "数量";
            this.ColumnCo_Quantity.MinimumWidth = 60;
            this.ColumnCo_Quantity.Name = "ColumnCo_Quantity";
            this.ColumnCo_Quantity.ReadOnly = true;
            // 
            // ColumnCo_PositionPrice
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_PositionPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnCo_PositionPrice.FillWeight = 60F;
            this.ColumnCo_PositionPrice.HeaderText = "订货价";
            this.ColumnCo_PositionPrice.MinimumWidth = 60;
            this.ColumnCo_PositionPrice.Name = "ColumnCo_PositionPrice";
            this.ColumnCo_PositionPrice.ReadOnly = true;
            this.ColumnCo_PositionPrice.Width = 60;
            // 
            // ColumnCo_ClosePrice
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_ClosePrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnCo_ClosePrice.FillWeight = 60F;
            this.ColumnCo_ClosePrice.HeaderText = "平仓价";
            this.ColumnCo_ClosePrice.MinimumWidth = 60;
            this.ColumnCo_ClosePrice.Name = "ColumnCo_ClosePrice";
            this.ColumnCo_ClosePrice.ReadOnly = true;
            this.ColumnCo_ClosePrice.Width = 60;
            // 
            // ColumnCo_CloseCommission
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_CloseCommission.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnCo_CloseCommission.FillWeight = 60F;
            this.ColumnCo_CloseCommission.HeaderText = "加工费";
            this.ColumnCo_CloseCommission.MinimumWidth = 60;
            this.ColumnCo_CloseCommission.Name = "ColumnCo_CloseCommission";
            this.ColumnCo_CloseCommission.ReadOnly = true;
            this.ColumnCo_CloseCommission.Width = 60;
            // 
            // ColumnCo_OvernightInterest
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_OvernightInterest.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnCo_OvernightInterest.FillWeight = 60F;
            this.ColumnCo_OvernightInterest.HeaderText = "仓息";
            this.ColumnCo_OvernightInterest.MinimumWidth = 60;
            this.ColumnCo_OvernightInterest.Name = "ColumnCo_OvernightInterest";
            this.ColumnCo_OvernightInterest.ReadOnly = true;
            this.ColumnCo_OvernightInterest.Width = 60;
            // 
            // ColumnCo_ProfitAndLoss
            // 
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_ProfitAndLoss.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnCo_ProfitAndLoss.FillWeight = 60F;
            this.ColumnCo_ProfitAndLoss.HeaderText = "盈亏";
            this.ColumnCo_ProfitAndLoss.MinimumWidth = 60;
            this.ColumnCo_ProfitAndLoss.Name = "ColumnCo_ProfitAndLoss";
            this.ColumnCo_ProfitAndLoss.ReadOnly = true;
            this.ColumnCo_ProfitAndLoss.Width = 60;
            // 
            // ColumnCo_PositionOrderCreateTime
            // 
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_PositionOrderCreateTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnCo_PositionOrderCreateTime.FillWeight = 80F;
            this.ColumnCo_PositionOrderCreateTime.HeaderText = "定货时间";
            this.ColumnCo_PositionOrderCreateTime.MinimumWidth = 80;
            this.ColumnCo_PositionOrderCreateTime.Name = "ColumnCo_PositionOrderCreateTime";
            this.ColumnCo_PositionOrderCreateTime.ReadOnly = true;
            this.ColumnCo_PositionOrderCreateTime.Width = 80;
            // 
            // ColumnCo_CreateTime
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_CreateTime.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnCo_CreateTime.FillWeight = 80F;
            this.ColumnCo_CreateTime.HeaderText = "平仓时间";
            this.ColumnCo_CreateTime.MinimumWidth = 80;
            this.ColumnCo_CreateTime.Name = "ColumnCo_CreateTime";
            this.ColumnCo_CreateTime.ReadOnly = true;
            this.ColumnCo_CreateTime.Width = 80;
            // 
            // ColumnCo_OperatorIP
            // 
            this.ColumnCo_OperatorIP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Verdana", 8F);
            this.ColumnCo_OperatorIP.DefaultCellStyle = dataGridViewCellStyle12;
            this.ColumnCo_OperatorIP.HeaderText = "操作IP";
            this.ColumnCo_OperatorIP.MinimumWidth = 120;
            this.ColumnCo_OperatorIP.Name = "ColumnCo_OperatorIP";
            this.ColumnCo_OperatorIP.ReadOnly = true;
            // 
            // CloseOrderGrid
            // 
            this.AllowUserToResizeRows = false;
            this.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCloseOrderGUID,
            this.ColumnCloseOrderNum,
            this.ColumnCo_CommodityName,
            this.ColumnCo_TypeOFTradeName,
            this.ColumnCo_Quantity,
            this.ColumnCo_PositionPrice,
            this.ColumnCo_ClosePrice,
            this.ColumnCo_CloseCommission,
            this.ColumnCo_OvernightInterest,
            this.ColumnCo_ProfitAndLoss,
            this.ColumnCo_PositionOrderCreateTime,
            this.ColumnCo_CreateTime,
            this.ColumnCo_OperatorIP});
            this.RowTemplate.Height = 24;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCloseOrderGUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCloseOrderNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_CommodityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_TypeOFTradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_PositionPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_ClosePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_CloseCommission;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_OvernightInterest;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_ProfitAndLoss;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_PositionOrderCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_CreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCo_OperatorIP;
    }
}
