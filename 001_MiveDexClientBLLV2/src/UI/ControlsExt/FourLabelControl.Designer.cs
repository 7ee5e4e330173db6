using System;
using System.Drawing;
using System.Windows.Forms;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    public class FourLabelControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lbl_item1;
        private Label lbl_item2;
        private Label lbl_item3;
        private Label lbl_item4;

        public FourLabelControl()
        {
            InitializeComponent();

            this.BackColor = Color.Black;
            lbl_item1.BackColor = Color.Black;
            lbl_item1.ForeColor = Color.White;

            lbl_item2.BackColor = Color.Black;
            lbl_item2.ForeColor = Color.White;

            lbl_item3.BackColor = Color.Black;
            lbl_item3.ForeColor = Color.White;

            lbl_item4.BackColor = Color.Black;
            lbl_item4.ForeColor = Color.White;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public Label Item1
        {
            get { return lbl_item1; }
        }

        public Label Item2
        {
            get { return lbl_item2; }
        }

        public Label Item3
        {
            get { return lbl_item3; }
        }

        public Label Item4
        {
            get { return lbl_item4; }
        }


        public Color Item2ForeColor
        {
            get { return lbl_item2.ForeColor; }
            set { lbl_item2.ForeColor = value; }
        }

        public Color Item4ForeColor
        {
            get { return lbl_item4.ForeColor; }
            set { lbl_item4.ForeColor = value; }
        }

        public void Clear()
        {
            // 标签只显示绑定值: 空文本不回写数据源 (Mono 下 "" 转 decimal 抛异常)
            foreach (Binding binding in lbl_item2.DataBindings) binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            foreach (Binding binding in lbl_item4.DataBindings) binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            lbl_item2.Text = string.Empty;
            lbl_item4.Text = string.Empty;
        }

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
            this.lbl_item1 = new System.Windows.Forms.Label();
            this.lbl_item2 = new System.Windows.Forms.Label();
            this.lbl_item3 = new System.Windows.Forms.Label();
            this.lbl_item4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_item1
            // 
            this.lbl_item1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_item1.Location = new System.Drawing.Point(0, 0);
            this.lbl_item1.Name = "lbl_item1";
            this.lbl_item1.Size = new System.Drawing.Size(50, 23);
            this.lbl_item1.TabIndex = 0;
            this.lbl_item1.Text = "label1";
            this.lbl_item1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_item2
            // 
            this.lbl_item2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_item2.Location = new System.Drawing.Point(50, 0);
            this.lbl_item2.Name = "lbl_item2";
            this.lbl_item2.Size = new System.Drawing.Size(60, 23);
            this.lbl_item2.TabIndex = 1;
            this.lbl_item2.Text = "label2";
            this.lbl_item2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_item3
            // 
            this.lbl_item3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_item3.Location = new System.Drawing.Point(110, 0);
            this.lbl_item3.Name = "lbl_item3";
            this.lbl_item3.Size = new System.Drawing.Size(50, 23);
            this.lbl_item3.TabIndex = 2;
            this.lbl_item3.Text = "label3";
            this.lbl_item3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_item4
            // 
            this.lbl_item4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_item4.Location = new System.Drawing.Point(160, 0);
            this.lbl_item4.Name = "lbl_item4";
            this.lbl_item4.Size = new System.Drawing.Size(60, 23);
            this.lbl_item4.TabIndex = 3;
            this.lbl_item4.Text = "label4";
            this.lbl_item4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FourLabelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_item4);
            this.Controls.Add(this.lbl_item3);
            this.Controls.Add(this.lbl_item2);
            this.Controls.Add(this.lbl_item1);
            this.Name = "FourLabelControl";
            this.Size = new System.Drawing.Size(220, 23);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
