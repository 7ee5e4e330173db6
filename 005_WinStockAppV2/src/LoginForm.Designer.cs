namespace WinStockAppV2
{
    partial class LoginForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.toolShow = new System.Windows.Forms.ToolTip(this.components);
            this.btnRegister = new CCWin.SkinControl.SkinButton();
            this.skinPanelLogo = new CCWin.SkinControl.SkinPanel();
            this.link_url = new System.Windows.Forms.LinkLabel();
            this.buttonLogin = new CCWin.SkinControl.SkinButton();
            this.pnlTx = new CCWin.SkinControl.SkinPanel();
            this.skinPanelMarket = new CCWin.SkinControl.SkinPanel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.cbMarket = new CCWin.SkinControl.SkinCheckBox();
            this.buttonServer = new CCWin.SkinControl.SkinButton();
            this.buttonId = new CCWin.SkinControl.SkinButton();
            this.textBoxServer = new CCWin.SkinControl.SkinTextBox();
            this.rbtTest = new CCWin.SkinControl.SkinRadioButton();
            this.rbtActive = new CCWin.SkinControl.SkinRadioButton();
            this.textBoxId = new CCWin.SkinControl.SkinTextBox();
            this.textBoxPwd = new CCWin.SkinControl.SkinTextBox();
            this.checkBoxRememberPwd = new CCWin.SkinControl.SkinCheckBox();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.imgLoadding = new System.Windows.Forms.PictureBox();
            this.menuStripId = new CCWin.SkinControl.SkinContextMenuStrip();
            this.automaticUpdater = new wyDay.Controls.AutomaticUpdater();
            this.menuStripServer = new CCWin.SkinControl.SkinContextMenuStrip();
            this.GetNetAgencyWorker = new System.ComponentModel.BackgroundWorker();
            this.txtStatus = new CCWin.SkinControl.SkinLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.PingWorker = new System.ComponentModel.BackgroundWorker();
            this.skinPanelLogo.SuspendLayout();
            this.pnlTx.SuspendLayout();
            this.skinPanelMarket.SuspendLayout();
            this.textBoxServer.SuspendLayout();
            this.textBoxId.SuspendLayout();
            this.textBoxPwd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.automaticUpdater)).BeginInit();
            this.SuspendLayout();
            // 
            // toolShow
            // 
            this.toolShow.IsBalloon = true;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.BaseColor = System.Drawing.Color.FromArgb(86, 118, 156);
            this.btnRegister.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRegister.Create = true;
            this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegister.DownBack = global::WinStockAppV2.Properties.Resources.zhuce_press;
            this.btnRegister.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRegister.Location = new System.Drawing.Point(373, 47);
            this.btnRegister.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegister.MouseBack = global::WinStockAppV2.Properties.Resources.zhuce_hover;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormlBack = global::WinStockAppV2.Properties.Resources.zhuce;
            this.btnRegister.Size = new System.Drawing.Size(51, 16);
            this.btnRegister.TabIndex = 43;
            this.toolShow.SetToolTip(this.btnRegister, "注册模拟账户");
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // skinPanelLogo
            // 
            this.skinPanelLogo.BackColor = System.Drawing.Color.Transparent;
            this.skinPanelLogo.BackgroundImage = global::WinStockAppV2.Properties.Resources.moren;
            this.skinPanelLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinPanelLogo.Controls.Add(this.link_url);
            this.skinPanelLogo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinPanelLogo.DownBack = null;
            this.skinPanelLogo.Location = new System.Drawing.Point(4, 28);
            this.skinPanelLogo.Margin = new System.Windows.Forms.Padding(0);
            this.skinPanelLogo.MouseBack = null;
            this.skinPanelLogo.Name = "skinPanelLogo";
            this.skinPanelLogo.NormlBack = null;
            this.skinPanelLogo.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinPanelLogo.Size = new System.Drawing.Size(504, 87);
            this.skinPanelLogo.TabIndex = 13;
            // 
            // link_url
            // 
            this.link_url.ActiveLinkColor = System.Drawing.Color.Red;
            this.link_url.AutoSize = true;
            this.link_url.BackColor = System.Drawing.Color.Transparent;
            this.link_url.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.link_url.LinkColor = System.Drawing.Color.Black;
            this.link_url.Location = new System.Drawing.Point(156, 67);
            this.link_url.Name = "link_url";
            this.link_url.Size = new System.Drawing.Size(0, 19);
            this.link_url.TabIndex = 57;
            this.link_url.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_url_LinkClicked);
            // 
            // buttonLogin
            // 
            this.buttonLogin.BackColor = System.Drawing.Color.Transparent;
            this.buttonLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonLogin.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.buttonLogin.BaseColor = System.Drawing.Color.FromArgb(86, 118, 156);
            this.buttonLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonLogin.Create = true;
            this.buttonLogin.DownBack = global::WinStockAppV2.Properties.Resources.button_login_down;
            this.buttonLogin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.buttonLogin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.buttonLogin.ForeColor = System.Drawing.Color.Black;
            this.buttonLogin.Location = new System.Drawing.Point(163, 295);
            this.buttonLogin.Margin = new System.Windows.Forms.Padding(0);
            this.buttonLogin.MouseBack = global::WinStockAppV2.Properties.Resources.button_login_hover;
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.NormlBack = global::WinStockAppV2.Properties.Resources.button_login_normal;
            this.buttonLogin.Palace = true;
            this.buttonLogin.Size = new System.Drawing.Size(185, 49);
            this.buttonLogin.TabIndex = 5;
            this.buttonLogin.Text = "登        录";
            this.buttonLogin.UseVisualStyleBackColor = false;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // pnlTx
            // 
            this.pnlTx.BackColor = System.Drawing.Color.Transparent;
            this.pnlTx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlTx.Controls.Add(this.skinPanelMarket);
            this.pnlTx.Controls.Add(this.buttonServer);
            this.pnlTx.Controls.Add(this.buttonId);
            this.pnlTx.Controls.Add(this.textBoxServer);
            this.pnlTx.Controls.Add(this.rbtTest);
            this.pnlTx.Controls.Add(this.rbtActive);
            this.pnlTx.Controls.Add(this.textBoxId);
            this.pnlTx.Controls.Add(this.textBoxPwd);
            this.pnlTx.Controls.Add(this.btnRegister);
            this.pnlTx.Controls.Add(this.checkBoxRememberPwd);
            this.pnlTx.Controls.Add(this.skinLabel4);
            this.pnlTx.Controls.Add(this.skinLabel3);
            this.pnlTx.Controls.Add(this.skinLabel1);
            this.pnlTx.Controls.Add(this.skinLabel2);
            this.pnlTx.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlTx.DownBack = null;
            this.pnlTx.Location = new System.Drawing.Point(0, 116);
            this.pnlTx.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTx.MouseBack = null;
            this.pnlTx.Name = "pnlTx";
            this.pnlTx.NormlBack = null;
            this.pnlTx.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.pnlTx.Size = new System.Drawing.Size(512, 143);
            this.pnlTx.TabIndex = 12;
            // 
            // skinPanelMarket
            // 
            this.skinPanelMarket.BackColor = System.Drawing.Color.Transparent;
            this.skinPanelMarket.Controls.Add(this.linkLabel1);
            this.skinPanelMarket.Controls.Add(this.cbMarket);
            this.skinPanelMarket.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanelMarket.DownBack = null;
            this.skinPanelMarket.Location = new System.Drawing.Point(364, 106);
            this.skinPanelMarket.MouseBack = null;
            this.skinPanelMarket.Name = "skinPanelMarket";
            this.skinPanelMarket.NormlBack = null;
            this.skinPanelMarket.Size = new System.Drawing.Size(141, 33);
            this.skinPanelMarket.TabIndex = 56;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.linkLabel1.Location = new System.Drawing.Point(61, 7);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(61, 19);
            this.linkLabel1.TabIndex = 56;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "入市协议";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // cbMarket
            // 
            this.cbMarket.AutoSize = true;
            this.cbMarket.BackColor = System.Drawing.Color.Transparent;
            this.cbMarket.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbMarket.DefaultCheckButtonWidth = 15;
            this.cbMarket.DownBack = global::WinStockAppV2.Properties.Resources.checkbox_pushed;
            this.cbMarket.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cbMarket.ForeColor = System.Drawing.Color.Black;
            this.cbMarket.LightEffect = false;
            this.cbMarket.Location = new System.Drawing.Point(3, 5);
            this.cbMarket.MouseBack = global::WinStockAppV2.Properties.Resources.checkbox_hightlight;
            this.cbMarket.Name = "cbMarket";
            this.cbMarket.NormlBack = ((System.Drawing.Image)(resources.GetObject("cbMarket.NormlBack")));
            this.cbMarket.SelectedDownBack = global::WinStockAppV2.Properties.Resources.checkbox_tick_pushed;
            this.cbMarket.SelectedMouseBack = global::WinStockAppV2.Properties.Resources.checkbox_tick_highlight;
            this.cbMarket.SelectedNormlBack = global::WinStockAppV2.Properties.Resources.checkbox_tick_normal;
            this.cbMarket.Size = new System.Drawing.Size(54, 23);
            this.cbMarket.TabIndex = 55;
            this.cbMarket.Text = "同意";
            this.cbMarket.UseVisualStyleBackColor = false;
            // 
            // buttonServer
            // 
            this.buttonServer.BackColor = System.Drawing.Color.White;
            this.buttonServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonServer.BaseColor = System.Drawing.Color.FromArgb(86, 118, 156);
            this.buttonServer.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonServer.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonServer.DownBack = global::WinStockAppV2.Properties.Resources.login_inputbtn_down;
            this.buttonServer.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.buttonServer.Location = new System.Drawing.Point(329, 108);
            this.buttonServer.Margin = new System.Windows.Forms.Padding(0);
            this.buttonServer.MouseBack = global::WinStockAppV2.Properties.Resources.login_inputbtn_highlight;
            this.buttonServer.Name = "buttonServer";
            this.buttonServer.NormlBack = global::WinStockAppV2.Properties.Resources.login_inputbtn_normal;
            this.buttonServer.Size = new System.Drawing.Size(22, 24);
            this.buttonServer.TabIndex = 54;
            this.buttonServer.UseVisualStyleBackColor = false;
            this.buttonServer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonServer_MouseDown);
            // 
            // buttonId
            // 
            this.buttonId.BackColor = System.Drawing.Color.White;
            this.buttonId.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonId.BaseColor = System.Drawing.Color.FromArgb(86, 118, 156);
            this.buttonId.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonId.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonId.DownBack = global::WinStockAppV2.Properties.Resources.login_inputbtn_down;
            this.buttonId.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.buttonId.Location = new System.Drawing.Point(329, 42);
            this.buttonId.Margin = new System.Windows.Forms.Padding(0);
            this.buttonId.MouseBack = global::WinStockAppV2.Properties.Resources.login_inputbtn_highlight;
            this.buttonId.Name = "buttonId";
            this.buttonId.NormlBack = global::WinStockAppV2.Properties.Resources.login_inputbtn_normal;
            this.buttonId.Size = new System.Drawing.Size(22, 24);
            this.buttonId.TabIndex = 44;
            this.buttonId.UseVisualStyleBackColor = true;
            this.buttonId.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonId_MouseDown);
            // 
            // textBoxServer
            // 
            this.textBoxServer.BackColor = System.Drawing.Color.Transparent;
            this.textBoxServer.Icon = null;
            this.textBoxServer.IconIsButton = false;
            this.textBoxServer.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxServer.Location = new System.Drawing.Point(170, 106);
            this.textBoxServer.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxServer.MinimumSize = new System.Drawing.Size(28, 28);
            this.textBoxServer.MouseBack = null;
            this.textBoxServer.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.NormlBack = null;
            this.textBoxServer.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.textBoxServer.Size = new System.Drawing.Size(185, 28);
            this.textBoxServer.SkinTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxServer.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxServer.SkinTxt.Enabled = false;
            this.textBoxServer.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.textBoxServer.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBoxServer.SkinTxt.Name = "BaseText";
            this.textBoxServer.SkinTxt.Size = new System.Drawing.Size(152, 18);
            this.textBoxServer.SkinTxt.TabIndex = 0;
            this.textBoxServer.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.textBoxServer.SkinTxt.WaterText = "主服务器";
            this.textBoxServer.TabIndex = 52;
            // 
            // rbtTest
            // 
            this.rbtTest.AutoSize = true;
            this.rbtTest.BackColor = System.Drawing.Color.Transparent;
            this.rbtTest.Checked = true;
            this.rbtTest.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbtTest.DownBack = null;
            this.rbtTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtTest.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.rbtTest.Location = new System.Drawing.Point(275, 8);
            this.rbtTest.MouseBack = null;
            this.rbtTest.Name = "rbtTest";
            this.rbtTest.NormlBack = null;
            this.rbtTest.SelectedDownBack = null;
            this.rbtTest.SelectedMouseBack = null;
            this.rbtTest.SelectedNormlBack = null;
            this.rbtTest.Size = new System.Drawing.Size(65, 23);
            this.rbtTest.TabIndex = 49;
            this.rbtTest.TabStop = true;
            this.rbtTest.Text = "模拟盘";
            this.rbtTest.UseVisualStyleBackColor = true;
            this.rbtTest.CheckedChanged += new System.EventHandler(this.rbtTest_CheckedChanged);
            // 
            // rbtActive
            // 
            this.rbtActive.AutoSize = true;
            this.rbtActive.BackColor = System.Drawing.Color.Transparent;
            this.rbtActive.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbtActive.DownBack = null;
            this.rbtActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtActive.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.rbtActive.Location = new System.Drawing.Point(184, 8);
            this.rbtActive.MouseBack = null;
            this.rbtActive.Name = "rbtActive";
            this.rbtActive.NormlBack = null;
            this.rbtActive.SelectedDownBack = null;
            this.rbtActive.SelectedMouseBack = null;
            this.rbtActive.SelectedNormlBack = null;
            this.rbtActive.Size = new System.Drawing.Size(52, 23);
            this.rbtActive.TabIndex = 47;
            this.rbtActive.Text = "实盘";
            this.rbtActive.UseVisualStyleBackColor = true;
            this.rbtActive.CheckedChanged += new System.EventHandler(this.rbtActive_CheckedChanged);
            // 
            // textBoxId
            // 
            this.textBoxId.BackColor = System.Drawing.Color.Transparent;
            this.textBoxId.Icon = null;
            this.textBoxId.IconIsButton = false;
            this.textBoxId.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxId.Location = new System.Drawing.Point(170, 40);
            this.textBoxId.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxId.MinimumSize = new System.Drawing.Size(28, 28);
            this.textBoxId.MouseBack = null;
            this.textBoxId.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.NormlBack = null;
            this.textBoxId.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.textBoxId.Size = new System.Drawing.Size(185, 28);
            this.textBoxId.SkinTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxId.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxId.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.textBoxId.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBoxId.SkinTxt.Name = "BaseText";
            this.textBoxId.SkinTxt.Size = new System.Drawing.Size(152, 18);
            this.textBoxId.SkinTxt.TabIndex = 0;
            this.textBoxId.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.textBoxId.SkinTxt.WaterText = "账号";
            this.textBoxId.TabIndex = 45;
            // 
            // textBoxPwd
            // 
            this.textBoxPwd.BackColor = System.Drawing.Color.Transparent;
            this.textBoxPwd.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.textBoxPwd.Icon = ((System.Drawing.Image)(resources.GetObject("textBoxPwd.Icon")));
            this.textBoxPwd.IconIsButton = true;
            this.textBoxPwd.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxPwd.Location = new System.Drawing.Point(170, 73);
            this.textBoxPwd.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxPwd.MinimumSize = new System.Drawing.Size(0, 28);
            this.textBoxPwd.MouseBack = null;
            this.textBoxPwd.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxPwd.Name = "textBoxPwd";
            this.textBoxPwd.NormlBack = null;
            this.textBoxPwd.Padding = new System.Windows.Forms.Padding(5, 5, 120, 5);
            this.textBoxPwd.Size = new System.Drawing.Size(185, 28);
            this.textBoxPwd.SkinTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPwd.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPwd.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.textBoxPwd.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBoxPwd.SkinTxt.Name = "BaseText";
            this.textBoxPwd.SkinTxt.PasswordChar = '●';
            this.textBoxPwd.SkinTxt.Size = new System.Drawing.Size(152, 18);
            this.textBoxPwd.SkinTxt.TabIndex = 0;
            this.textBoxPwd.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.textBoxPwd.SkinTxt.WaterText = "密码";
            this.textBoxPwd.TabIndex = 46;
            this.textBoxPwd.IconClick += new System.EventHandler(this.textBoxPwd_IconClick);
            // 
            // checkBoxRememberPwd
            // 
            this.checkBoxRememberPwd.AutoSize = true;
            this.checkBoxRememberPwd.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxRememberPwd.Checked = true;
            this.checkBoxRememberPwd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRememberPwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.checkBoxRememberPwd.DefaultCheckButtonWidth = 15;
            this.checkBoxRememberPwd.DownBack = global::WinStockAppV2.Properties.Resources.checkbox_pushed;
            this.checkBoxRememberPwd.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.checkBoxRememberPwd.ForeColor = System.Drawing.Color.Black;
            this.checkBoxRememberPwd.LightEffect = false;
            this.checkBoxRememberPwd.Location = new System.Drawing.Point(367, 76);
            this.checkBoxRememberPwd.MouseBack = global::WinStockAppV2.Properties.Resources.checkbox_hightlight;
            this.checkBoxRememberPwd.Name = "checkBoxRememberPwd";
            this.checkBoxRememberPwd.NormlBack = ((System.Drawing.Image)(resources.GetObject("checkBoxRememberPwd.NormlBack")));
            this.checkBoxRememberPwd.SelectedDownBack = global::WinStockAppV2.Properties.Resources.checkbox_tick_pushed;
            this.checkBoxRememberPwd.SelectedMouseBack = global::WinStockAppV2.Properties.Resources.checkbox_tick_highlight;
            this.checkBoxRememberPwd.SelectedNormlBack = global::WinStockAppV2.Properties.Resources.checkbox_tick_normal;
            this.checkBoxRememberPwd.Size = new System.Drawing.Size(80, 23);
            this.checkBoxRememberPwd.TabIndex = 42;
            this.checkBoxRememberPwd.Text = "记住密码";
            this.checkBoxRememberPwd.UseVisualStyleBackColor = false;
            // 
            // skinLabel4
            // 
            this.skinLabel4.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel4.BorderColor = System.Drawing.Color.White;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.skinLabel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.skinLabel4.Location = new System.Drawing.Point(87, 110);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(74, 19);
            this.skinLabel4.TabIndex = 53;
            this.skinLabel4.Text = "主服务器：";
            // 
            // skinLabel3
            // 
            this.skinLabel3.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.skinLabel3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.skinLabel3.Location = new System.Drawing.Point(87, 77);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(74, 19);
            this.skinLabel3.TabIndex = 51;
            this.skinLabel3.Text = "登录密码：";
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.skinLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.skinLabel1.Location = new System.Drawing.Point(87, 10);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(74, 19);
            this.skinLabel1.TabIndex = 48;
            this.skinLabel1.Text = "帐号类型：";
            // 
            // skinLabel2
            // 
            this.skinLabel2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.skinLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.skinLabel2.Location = new System.Drawing.Point(87, 44);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(74, 19);
            this.skinLabel2.TabIndex = 50;
            this.skinLabel2.Text = "登录账号：";
            // 
            // imgLoadding
            // 
            this.imgLoadding.Image = ((System.Drawing.Image)(resources.GetObject("imgLoadding.Image")));
            this.imgLoadding.Location = new System.Drawing.Point(0, 288);
            this.imgLoadding.Margin = new System.Windows.Forms.Padding(0);
            this.imgLoadding.Name = "imgLoadding";
            this.imgLoadding.Size = new System.Drawing.Size(512, 3);
            this.imgLoadding.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgLoadding.TabIndex = 17;
            this.imgLoadding.TabStop = false;
            this.imgLoadding.Visible = false;
            // 
            // menuStripId
            // 
            this.menuStripId.Arrow = System.Drawing.Color.Black;
            this.menuStripId.Back = System.Drawing.Color.White;
            this.menuStripId.BackColor = System.Drawing.Color.White;
            this.menuStripId.BackRadius = 4;
            this.menuStripId.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.menuStripId.DropDownImageSeparator = System.Drawing.Color.FromArgb(0, 147, 209);
            this.menuStripId.Fore = System.Drawing.Color.Black;
            this.menuStripId.HoverFore = System.Drawing.Color.White;
            this.menuStripId.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.menuStripId.ItemAnamorphosis = false;
            this.menuStripId.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripId.ItemBorderShow = false;
            this.menuStripId.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripId.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripId.ItemRadius = 4;
            this.menuStripId.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.menuStripId.ItemSplitter = System.Drawing.Color.FromArgb(197, 197, 197);
            this.menuStripId.Name = "MenuId";
            this.menuStripId.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.menuStripId.Size = new System.Drawing.Size(61, 4);
            this.menuStripId.SkinAllColor = true;
            this.menuStripId.TitleAnamorphosis = false;
            this.menuStripId.TitleColor = System.Drawing.Color.White;
            this.menuStripId.TitleRadius = 4;
            this.menuStripId.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.menuStripId.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.menuStripId_Closing);
            // 
            // automaticUpdater
            // 
            this.automaticUpdater.Animate = false;
            this.automaticUpdater.BackColor = System.Drawing.Color.Transparent;
            this.automaticUpdater.ContainerForm = this;
            this.automaticUpdater.DaysBetweenChecks = 0;
            this.automaticUpdater.Enabled = false;
            this.automaticUpdater.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.automaticUpdater.GUID = "1e312808-d78c-4466-8ef5-c790cd548943";
            this.automaticUpdater.Location = new System.Drawing.Point(3, 265);
            this.automaticUpdater.Name = "automaticUpdater";
            this.automaticUpdater.Size = new System.Drawing.Size(506, 18);
            this.automaticUpdater.TabIndex = 25;
            this.automaticUpdater.WaitBeforeCheckSecs = 1;
            this.automaticUpdater.wyUpdateCommandline = null;
            this.automaticUpdater.CheckingFailed += new wyDay.Controls.FailHandler(this.automaticUpdater_CheckingFailed);
            this.automaticUpdater.CloseAppNow += new System.EventHandler(this.automaticUpdater_CloseAppNow);
            this.automaticUpdater.ReadyToBeInstalled += new System.EventHandler(this.automaticUpdater_ReadyToBeInstalled);
            this.automaticUpdater.UpToDate += new wyDay.Controls.SuccessHandler(this.automaticUpdater_UpToDate);
            // 
            // menuStripServer
            // 
            this.menuStripServer.Arrow = System.Drawing.Color.Black;
            this.menuStripServer.Back = System.Drawing.Color.White;
            this.menuStripServer.BackRadius = 4;
            this.menuStripServer.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.menuStripServer.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.menuStripServer.Fore = System.Drawing.Color.Black;
            this.menuStripServer.HoverFore = System.Drawing.Color.White;
            this.menuStripServer.ItemAnamorphosis = true;
            this.menuStripServer.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripServer.ItemBorderShow = true;
            this.menuStripServer.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripServer.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripServer.ItemRadius = 4;
            this.menuStripServer.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.menuStripServer.ItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripServer.Name = "menuStripServer";
            this.menuStripServer.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.menuStripServer.Size = new System.Drawing.Size(61, 4);
            this.menuStripServer.SkinAllColor = true;
            this.menuStripServer.TitleAnamorphosis = true;
            this.menuStripServer.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.menuStripServer.TitleRadius = 4;
            this.menuStripServer.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.menuStripServer.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.menuStripServer_Closing);
            // 
            // GetNetAgencyWorker
            // 
            this.GetNetAgencyWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.GetNetAgencyWorker_DoWork);
            this.GetNetAgencyWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.GetNetAgencyWorker_RunWorkerCompleted);
            // 
            // txtStatus
            // 
            this.txtStatus.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.txtStatus.AutoSize = true;
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.BorderColor = System.Drawing.Color.White;
            this.txtStatus.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtStatus.Location = new System.Drawing.Point(4, 263);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(0, 19);
            this.txtStatus.TabIndex = 26;
            this.txtStatus.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // PingWorker
            // 
            this.PingWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PingWorker_DoWork);
            this.PingWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PingWorker_RunWorkerCompleted);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.buttonLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Back = global::WinStockAppV2.Properties.Resources.back2;
            this.BackPalace = global::WinStockAppV2.Properties.Resources.texture;
            this.BackToColor = false;
            this.BorderPalace = global::WinStockAppV2.Properties.Resources.BackPalace;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(512, 347);
            this.CloseBoxSize = new System.Drawing.Size(39, 20);
            this.CloseDownBack = global::WinStockAppV2.Properties.Resources.btn_close_down;
            this.CloseMouseBack = global::WinStockAppV2.Properties.Resources.btn_close_highlight;
            this.CloseNormlBack = global::WinStockAppV2.Properties.Resources.btn_close_disable;
            this.ControlBoxOffset = new System.Drawing.Point(0, -1);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.skinPanelLogo);
            this.Controls.Add(this.imgLoadding);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.pnlTx);
            this.Controls.Add(this.automaticUpdater);
            this.DropBack = false;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxDownBack = global::WinStockAppV2.Properties.Resources.btn_max_down;
            this.MaximizeBox = false;
            this.MaxMouseBack = global::WinStockAppV2.Properties.Resources.btn_max_highlight;
            this.MaxNormlBack = global::WinStockAppV2.Properties.Resources.btn_max_normal;
            this.MaxSize = new System.Drawing.Size(28, 20);
            this.MiniDownBack = global::WinStockAppV2.Properties.Resources.btn_mini_down;
            this.MiniMouseBack = global::WinStockAppV2.Properties.Resources.btn_mini_highlight;
            this.MiniNormlBack = global::WinStockAppV2.Properties.Resources.btn_mini_normal;
            this.MiniSize = new System.Drawing.Size(28, 20);
            this.Name = "LoginForm";
            this.Radius = 10;
            this.RestoreDownBack = global::WinStockAppV2.Properties.Resources.btn_restore_down;
            this.RestoreMouseBack = global::WinStockAppV2.Properties.Resources.btn_restore_highlight;
            this.RestoreNormlBack = global::WinStockAppV2.Properties.Resources.btn_restore_normal;
            this.ShowBorder = false;
            this.Special = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线订货与回购系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LoginForm_FormClosed);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.skinPanelLogo.ResumeLayout(false);
            this.skinPanelLogo.PerformLayout();
            this.pnlTx.ResumeLayout(false);
            this.pnlTx.PerformLayout();
            this.skinPanelMarket.ResumeLayout(false);
            this.skinPanelMarket.PerformLayout();
            this.textBoxServer.ResumeLayout(false);
            this.textBoxServer.PerformLayout();
            this.textBoxId.ResumeLayout(false);
            this.textBoxId.PerformLayout();
            this.textBoxPwd.ResumeLayout(false);
            this.textBoxPwd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.automaticUpdater)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CCWin.SkinControl.SkinButton buttonLogin;
        private CCWin.SkinControl.SkinPanel pnlTx;
        private System.Windows.Forms.ToolTip toolShow;
        private System.Windows.Forms.PictureBox imgLoadding;
        private CCWin.SkinControl.SkinPanel skinPanelLogo;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinRadioButton rbtTest;
        private CCWin.SkinControl.SkinRadioButton rbtActive;
        private CCWin.SkinControl.SkinButton buttonId;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinTextBox textBoxId;
        private CCWin.SkinControl.SkinTextBox textBoxPwd;
        private CCWin.SkinControl.SkinButton btnRegister;
        private CCWin.SkinControl.SkinCheckBox checkBoxRememberPwd;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private CCWin.SkinControl.SkinTextBox textBoxServer;
        private CCWin.SkinControl.SkinButton buttonServer;
        private CCWin.SkinControl.SkinContextMenuStrip menuStripId;
        private wyDay.Controls.AutomaticUpdater automaticUpdater;
        private CCWin.SkinControl.SkinContextMenuStrip menuStripServer;
        private CCWin.SkinControl.SkinPanel skinPanelMarket;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private CCWin.SkinControl.SkinCheckBox cbMarket;
        private System.ComponentModel.BackgroundWorker GetNetAgencyWorker;
        private CCWin.SkinControl.SkinLabel txtStatus;
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.BackgroundWorker PingWorker;
        private System.Windows.Forms.LinkLabel link_url;
    }
}
