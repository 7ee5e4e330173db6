namespace MiveDex.ClientBLLV2.UI
{
    internal partial class FrmOrder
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrder));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelQty = new System.Windows.Forms.Label();
            this.labelCommodity = new System.Windows.Forms.Label();
            this.comboBoxCommodity = new System.Windows.Forms.ComboBox();
            this.ComboBox_TradeType = new System.Windows.Forms.ComboBox();
            this.labelTradeType = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtBidAndAskView = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxConfirm = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOrder = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.labelQty);
            this.groupBox1.Controls.Add(this.labelCommodity);
            this.groupBox1.Controls.Add(this.comboBoxCommodity);
            this.groupBox1.Controls.Add(this.ComboBox_TradeType);
            this.groupBox1.Controls.Add(this.labelTradeType);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(7, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 121);
            this.groupBox1.TabIndex = 105;
            this.groupBox1.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(107, 85);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(223, 25);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // labelQty
            // 
            this.labelQty.AutoSize = true;
            this.labelQty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelQty.Location = new System.Drawing.Point(19, 91);
            this.labelQty.Name = "labelQty";
            this.labelQty.Size = new System.Drawing.Size(67, 14);
            this.labelQty.TabIndex = 0;
            this.labelQty.Text = "手　　数";
            // 
            // labelCommodity
            // 
            this.labelCommodity.AutoEllipsis = true;
            this.labelCommodity.AutoSize = true;
            this.labelCommodity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCommodity.Location = new System.Drawing.Point(19, 55);
            this.labelCommodity.Name = "labelCommodity";
            this.labelCommodity.Size = new System.Drawing.Size(67, 14);
            this.labelCommodity.TabIndex = 0;
            this.labelCommodity.Text = "商　　品";
            this.labelCommodity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxCommodity
            // 
            this.comboBoxCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommodity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCommodity.FormattingEnabled = true;
            this.comboBoxCommodity.Location = new System.Drawing.Point(107, 51);
            this.comboBoxCommodity.Name = "comboBoxCommodity";
            this.comboBoxCommodity.Size = new System.Drawing.Size(223, 22);
            this.comboBoxCommodity.TabIndex = 1;
            // 
            // ComboBox_TradeType
            // 
            this.ComboBox_TradeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_TradeType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBox_TradeType.FormattingEnabled = true;
            this.ComboBox_TradeType.Location = new System.Drawing.Point(107, 19);
            this.ComboBox_TradeType.Name = "ComboBox_TradeType";
            this.ComboBox_TradeType.Size = new System.Drawing.Size(223, 20);
            this.ComboBox_TradeType.TabIndex = 0;
            this.ComboBox_TradeType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_TradeType_SelectedIndexChanged);
            // 
            // labelTradeType
            // 
            this.labelTradeType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTradeType.Location = new System.Drawing.Point(19, 24);
            this.labelTradeType.Name = "labelTradeType";
            this.labelTradeType.Size = new System.Drawing.Size(67, 14);
            this.labelTradeType.TabIndex = 0;
            this.labelTradeType.Text = "交易类型";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 372);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(368, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 106;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabelInfo.Text = "信息提示";
            this.toolStripStatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBidAndAskView
            // 
            this.txtBidAndAskView.BackColor = System.Drawing.SystemColors.Control;
            this.txtBidAndAskView.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBidAndAskView.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtBidAndAskView.Location = new System.Drawing.Point(27, 124);
            this.txtBidAndAskView.Name = "txtBidAndAskView";
            this.txtBidAndAskView.ReadOnly = true;
            this.txtBidAndAskView.Size = new System.Drawing.Size(323, 40);
            this.txtBidAndAskView.TabIndex = 107;
            this.txtBidAndAskView.TabStop = false;
            this.txtBidAndAskView.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(7, 170);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(355, 147);
            this.groupBox2.TabIndex = 109;
            this.groupBox2.TabStop = false;
            // 
            // checkBoxConfirm
            // 
            this.checkBoxConfirm.AutoSize = true;
            this.checkBoxConfirm.Checked = true;
            this.checkBoxConfirm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxConfirm.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxConfirm.Location = new System.Drawing.Point(33, 323);
            this.checkBoxConfirm.Name = "checkBoxConfirm";
            this.checkBoxConfirm.Size = new System.Drawing.Size(101, 18);
            this.checkBoxConfirm.TabIndex = 110;
            this.checkBoxConfirm.Text = "下单前确认";
            this.checkBoxConfirm.UseVisualStyleBackColor = true;
            this.checkBoxConfirm.CheckedChanged += new System.EventHandler(this.checkBoxConfirm_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(199, 346);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(102, 23);
            this.buttonCancel.TabIndex = 112;
            this.buttonCancel.TabStop = false;
            this.buttonCancel.Text = "关闭";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOrder
            // 
            this.buttonOrder.Location = new System.Drawing.Point(93, 345);
            this.buttonOrder.Name = "buttonOrder";
            this.buttonOrder.Size = new System.Drawing.Size(100, 23);
            this.buttonOrder.TabIndex = 111;
            this.buttonOrder.Text = "确定";
            this.buttonOrder.UseVisualStyleBackColor = true;
            this.buttonOrder.Click += new System.EventHandler(this.buttonOrder_Click);
            // 
            // FrmOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(368, 394);
            this.Controls.Add(this.checkBoxConfirm);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOrder);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtBidAndAskView);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "订单";
            this.Load += new System.EventHandler(this.frmOrder_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOrder_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelQty;
        private System.Windows.Forms.Label labelCommodity;
        private System.Windows.Forms.ComboBox comboBoxCommodity;
        private System.Windows.Forms.ComboBox ComboBox_TradeType;
        private System.Windows.Forms.Label labelTradeType;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.TextBox txtBidAndAskView;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxConfirm;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOrder;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
