namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    partial class TimeTrendControl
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

        private void InitializeComponent()
        {
            this.dgv_ask = new System.Windows.Forms.DataGridView();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgv_bid = new System.Windows.Forms.DataGridView();
            this.dgv_volumes = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fourLabelControl6 = new FourLabelControl();
            this.fourLabelControl5 = new FourLabelControl();
            this.fourLabelControl4 = new FourLabelControl();
            this.fourLabelControl3 = new FourLabelControl();
            this.fourLabelControl2 = new FourLabelControl();
            this.fourLabelControl1 = new FourLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ask)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_bid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_volumes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_ask
            // 
            this.dgv_ask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ask.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgv_ask.Location = new System.Drawing.Point(0, 30);
            this.dgv_ask.Name = "dgv_ask";
            this.dgv_ask.Size = new System.Drawing.Size(220, 93);
            this.dgv_ask.TabIndex = 0;
            // 
            // lbl_Name
            // 
            this.lbl_Name.BackColor = System.Drawing.Color.Black;
            this.lbl_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Name.ForeColor = System.Drawing.Color.White;
            this.lbl_Name.Location = new System.Drawing.Point(0, 0);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(220, 29);
            this.lbl_Name.TabIndex = 1;
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_Name);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 29);
            this.panel1.TabIndex = 2;
            // 
            // dgv_bid
            // 
            this.dgv_bid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_bid.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgv_bid.Location = new System.Drawing.Point(0, 124);
            this.dgv_bid.Name = "dgv_bid";
            this.dgv_bid.Size = new System.Drawing.Size(220, 150);
            this.dgv_bid.TabIndex = 3;
            // 
            // dgv_volumes
            // 
            this.dgv_volumes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_volumes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_volumes.Location = new System.Drawing.Point(0, 414);
            this.dgv_volumes.Name = "dgv_volumes";
            this.dgv_volumes.Size = new System.Drawing.Size(220, 221);
            this.dgv_volumes.TabIndex = 5;
            // 
            // fourLabelControl6
            // 
            this.fourLabelControl6.BackColor = System.Drawing.Color.Black;
            this.fourLabelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.fourLabelControl6.Location = new System.Drawing.Point(0, 387);
            this.fourLabelControl6.Name = "fourLabelControl6";
            this.fourLabelControl6.Size = new System.Drawing.Size(220, 23);
            this.fourLabelControl6.TabIndex = 11;
            // 
            // fourLabelControl5
            // 
            this.fourLabelControl5.BackColor = System.Drawing.Color.Black;
            this.fourLabelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.fourLabelControl5.Location = new System.Drawing.Point(0, 364);
            this.fourLabelControl5.Name = "fourLabelControl5";
            this.fourLabelControl5.Size = new System.Drawing.Size(220, 23);
            this.fourLabelControl5.TabIndex = 10;
            // 
            // fourLabelControl4
            // 
            this.fourLabelControl4.BackColor = System.Drawing.Color.Black;
            this.fourLabelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.fourLabelControl4.Location = new System.Drawing.Point(0, 341);
            this.fourLabelControl4.Name = "fourLabelControl4";
            this.fourLabelControl4.Size = new System.Drawing.Size(220, 23);
            this.fourLabelControl4.TabIndex = 9;
            // 
            // fourLabelControl3
            // 
            this.fourLabelControl3.BackColor = System.Drawing.Color.Black;
            this.fourLabelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.fourLabelControl3.Location = new System.Drawing.Point(0, 318);
            this.fourLabelControl3.Name = "fourLabelControl3";
            this.fourLabelControl3.Size = new System.Drawing.Size(220, 23);
            this.fourLabelControl3.TabIndex = 8;
            // 
            // fourLabelControl2
            // 
            this.fourLabelControl2.BackColor = System.Drawing.Color.Black;
            this.fourLabelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.fourLabelControl2.Location = new System.Drawing.Point(0, 295);
            this.fourLabelControl2.Name = "fourLabelControl2";
            this.fourLabelControl2.Size = new System.Drawing.Size(220, 23);
            this.fourLabelControl2.TabIndex = 7;
            // 
            // fourLabelControl1
            // 
            this.fourLabelControl1.BackColor = System.Drawing.Color.Black;
            this.fourLabelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fourLabelControl1.Location = new System.Drawing.Point(0, 275);
            this.fourLabelControl1.Name = "fourLabelControl1";
            this.fourLabelControl1.Size = new System.Drawing.Size(220, 23);
            this.fourLabelControl1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(523, 1);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 123);
            this.label2.Name = "label1";
            this.label2.Size = new System.Drawing.Size(523, 1);
            this.label2.TabIndex = 1;
            this.label2.Text = "label1";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 274);
            this.label3.Name = "label1";
            this.label3.Size = new System.Drawing.Size(523, 1);
            this.label3.TabIndex = 1;
            this.label3.Text = "label1";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 410);
            this.label4.Name = "label1";
            this.label4.Size = new System.Drawing.Size(523, 1);
            this.label4.TabIndex = 1;
            this.label4.Text = "label1";
            // 
            // TimeTrendControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv_volumes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.fourLabelControl6);
            this.Controls.Add(this.fourLabelControl5);
            this.Controls.Add(this.fourLabelControl4);
            this.Controls.Add(this.fourLabelControl3);
            this.Controls.Add(this.fourLabelControl2);
            this.Controls.Add(this.fourLabelControl1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgv_bid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgv_ask);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "TimeTrendControl";
            this.Size = new System.Drawing.Size(220, 631);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ask)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_bid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_volumes)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgv_ask;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgv_bid;
        private System.Windows.Forms.DataGridView dgv_volumes;
        private FourLabelControl fourLabelControl1;
        private FourLabelControl fourLabelControl2;
        private FourLabelControl fourLabelControl3;
        private FourLabelControl fourLabelControl4;
        private FourLabelControl fourLabelControl5;
        private FourLabelControl fourLabelControl6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
