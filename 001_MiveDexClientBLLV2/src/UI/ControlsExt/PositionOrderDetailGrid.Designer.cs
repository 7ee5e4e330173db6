namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    partial class PositionOrderDetailGrid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionOrderDetailGrid));
            this._xpanderList = new XPanderControl.XPanderList();
            this.statusStrip1 = new VS2008StripRenderingLibrary.VS2008ToolStrip();
            this.tsi_refresh = new System.Windows.Forms.ToolStripButton();
            this.txtStatus = new System.Windows.Forms.ToolStripLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _xpanderList
            // 
            this._xpanderList.AutoScroll = true;
            this._xpanderList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._xpanderList.BackColor = System.Drawing.SystemColors.Control;
            this._xpanderList.BackColorDark = System.Drawing.SystemColors.Control;
            this._xpanderList.BackColorLight = System.Drawing.SystemColors.Control;
            this._xpanderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._xpanderList.Location = new System.Drawing.Point(0, 0);
            this._xpanderList.Name = "_xpanderList";
            this._xpanderList.Size = new System.Drawing.Size(616, 322);
            this._xpanderList.TabIndex = 9;
            this._xpanderList.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsi_refresh,
            this.txtStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 322);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(616, 25);
            this.statusStrip1.TabIndex = 23;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsi_refresh
            // 
            this.tsi_refresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsi_refresh.AutoToolTip = false;
            this.tsi_refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsi_refresh.ForeColor = System.Drawing.Color.Black;
            this.tsi_refresh.Image = ((System.Drawing.Image)(resources.GetObject("tsi_refresh.Image")));
            this.tsi_refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsi_refresh.Name = "tsi_refresh";
            this.tsi_refresh.Size = new System.Drawing.Size(35, 22);
            this.tsi_refresh.Text = "刷新";
            this.tsi_refresh.Click += new System.EventHandler(this.tsi_refresh_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(12, 22);
            this.txtStatus.Text = "-";
            // 
            // PositionOrderDetailGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 347);
            this.Controls.Add(this._xpanderList);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "PositionOrderDetailGrid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private XPanderControl.XPanderList _xpanderList;
        private VS2008StripRenderingLibrary.VS2008ToolStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton tsi_refresh;
        private System.Windows.Forms.ToolStripLabel txtStatus;
    }
}
