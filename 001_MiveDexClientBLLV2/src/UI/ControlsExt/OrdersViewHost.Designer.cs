namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    partial class OrdersViewHost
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
			this.statusStrip1 = new VS2008StripRenderingLibrary.VS2008ToolStrip();
			this.neoTabWindow1 = new NeoTabControlLibrary.NeoTabWindow();
			this.neoTabPage1 = new NeoTabControlLibrary.NeoTabPage();
			this.neoTabPage2 = new NeoTabControlLibrary.NeoTabPage();
			this.neoTabPage3 = new NeoTabControlLibrary.NeoTabPage();
			this.neoTabPage8 = new NeoTabControlLibrary.NeoTabPage();
			this.neoTabPage4 = new NeoTabControlLibrary.NeoTabPage();
			this.neoTabPage5 = new NeoTabControlLibrary.NeoTabPage();
			this.neoTabPage6 = new NeoTabControlLibrary.NeoTabPage();
			this.neoTabPage7 = new NeoTabControlLibrary.NeoTabPage();
			this.popupNotifier1 = new NotificationWindow.PopupNotifier();
			((System.ComponentModel.ISupportInitialize)(this.neoTabWindow1)).BeginInit();
			this.neoTabWindow1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.AutoSize = false;
			this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusStrip1.Location = new System.Drawing.Point(0, 238);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(800, 22);
			this.statusStrip1.TabIndex = 10;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// neoTabWindow1
			// 
			this.neoTabWindow1.Controls.Add(this.neoTabPage1);
			this.neoTabWindow1.Controls.Add(this.neoTabPage2);
			this.neoTabWindow1.Controls.Add(this.neoTabPage3);
			this.neoTabWindow1.Controls.Add(this.neoTabPage8);
			this.neoTabWindow1.Controls.Add(this.neoTabPage4);
			this.neoTabWindow1.Controls.Add(this.neoTabPage5);
			this.neoTabWindow1.Controls.Add(this.neoTabPage6);
			this.neoTabWindow1.Controls.Add(this.neoTabPage7);
			this.neoTabWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.neoTabWindow1.DraggingStyle = NeoTabControlLibrary.NeoTabWindow.DragDropStyle.Default;
			this.neoTabWindow1.Location = new System.Drawing.Point(0, 0);
			this.neoTabWindow1.Name = "neoTabWindow1";
			this.neoTabWindow1.RendererName = null;
			this.neoTabWindow1.SelectedIndex = 0;
			this.neoTabWindow1.Size = new System.Drawing.Size(800, 238);
			this.neoTabWindow1.TabIndex = 11;
			this.neoTabWindow1.TooltipRenderer.BarBorderColor = System.Drawing.Color.Transparent;
			this.neoTabWindow1.TooltipRenderer.BorderColor = System.Drawing.Color.Transparent;
			this.neoTabWindow1.SelectedIndexChanged += new System.EventHandler<NeoTabControlLibrary.SelectedIndexChangedEventArgs>(this.neoTabWindow1_SelectedIndexChanged);
			// 
			// neoTabPage1
			// 
			this.neoTabPage1.AutoScroll = true;
			this.neoTabPage1.BackColor = System.Drawing.Color.Transparent;
			this.neoTabPage1.IsCloseable = false;
			this.neoTabPage1.Name = "neoTabPage1";
			this.neoTabPage1.Text = "持仓单";
			this.neoTabPage1.ToolTipText = "持仓单";
			// 
			// neoTabPage2
			// 
			this.neoTabPage2.BackColor = System.Drawing.Color.Transparent;
			this.neoTabPage2.IsCloseable = false;
			this.neoTabPage2.Name = "neoTabPage2";
			this.neoTabPage2.Text = "委托单";
			this.neoTabPage2.ToolTipText = "委托单";
			// 
			// neoTabPage3
			// 
			this.neoTabPage3.BackColor = System.Drawing.Color.Transparent;
			this.neoTabPage3.IsCloseable = false;
			this.neoTabPage3.Name = "neoTabPage3";
			this.neoTabPage3.Text = "平仓单";
			this.neoTabPage3.ToolTipText = "平仓单";
			// 
			// neoTabPage8
			// 
			this.neoTabPage8.Name = "neoTabPage8";
			this.neoTabPage8.Text = "提货单";
			this.neoTabPage8.ToolTipText = "neoTabPage8";
			// 
			// neoTabPage4
			// 
			this.neoTabPage4.AutoScroll = true;
			this.neoTabPage4.IsCloseable = false;
			this.neoTabPage4.Name = "neoTabPage4";
			this.neoTabPage4.Text = "登录历史";
			this.neoTabPage4.ToolTipText = "登录历史";
			// 
			// neoTabPage5
			// 
			this.neoTabPage5.IsCloseable = false;
			this.neoTabPage5.Name = "neoTabPage5";
			this.neoTabPage5.Text = "系统消息";
			this.neoTabPage5.ToolTipText = "系统消息";
			// 
			// neoTabPage6
			// 
			this.neoTabPage6.IsCloseable = false;
			this.neoTabPage6.Name = "neoTabPage6";
			this.neoTabPage6.Text = "新闻咨讯";
			this.neoTabPage6.ToolTipText = "新闻咨讯";
			// 
			// neoTabPage7
			// 
			this.neoTabPage7.BackColor = System.Drawing.Color.Transparent;
			this.neoTabPage7.IsCloseable = false;
			this.neoTabPage7.Name = "neoTabPage7";
			this.neoTabPage7.Text = "用户信息";
			this.neoTabPage7.ToolTipText = "用户信息";
			// 
			// popupNotifier1
			// 
			this.popupNotifier1.ContentFont = new System.Drawing.Font("Tahoma", 8F);
			this.popupNotifier1.ContentPadding = new System.Windows.Forms.Padding(0);
			this.popupNotifier1.ContentText = null;
			this.popupNotifier1.Image = null;
			this.popupNotifier1.ImagePadding = new System.Windows.Forms.Padding(0);
			this.popupNotifier1.ImageSize = new System.Drawing.Size(0, 0);
			this.popupNotifier1.MessageBody = null;
			this.popupNotifier1.OptionsMenu = null;
			this.popupNotifier1.Size = new System.Drawing.Size(400, 100);
			this.popupNotifier1.TitleFont = new System.Drawing.Font("宋体", 9F);
			this.popupNotifier1.TitlePadding = new System.Windows.Forms.Padding(0);
			this.popupNotifier1.TitleText = null;
			// 
			// OrdersViewHost
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.neoTabWindow1);
			this.Controls.Add(this.statusStrip1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "OrdersViewHost";
			this.Size = new System.Drawing.Size(800, 260);
			((System.ComponentModel.ISupportInitialize)(this.neoTabWindow1)).EndInit();
			this.neoTabWindow1.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private VS2008StripRenderingLibrary.VS2008ToolStrip statusStrip1;
        private NeoTabControlLibrary.NeoTabWindow neoTabWindow1;
        private NeoTabControlLibrary.NeoTabPage neoTabPage1;
        private NeoTabControlLibrary.NeoTabPage neoTabPage2;
        private NeoTabControlLibrary.NeoTabPage neoTabPage3;
        private NotificationWindow.PopupNotifier popupNotifier1;
        private NeoTabControlLibrary.NeoTabPage neoTabPage4;
        private NeoTabControlLibrary.NeoTabPage neoTabPage5;
        private NeoTabControlLibrary.NeoTabPage neoTabPage6;
        private NeoTabControlLibrary.NeoTabPage neoTabPage7;
        private NeoTabControlLibrary.NeoTabPage neoTabPage8;
    }
}
