/*
 * Password change dialog for the logged-in user. On load it takes the current client configuration
 * from ULogin.Instance into _clientEntityInfo and shows the login id and user name read-only. If
 * that configuration or its user GUID is missing, it shows a timeout message and ends the whole
 * application. On confirm it checks that the old and new passwords are filled in and differ, packs
 * them with the GUID into a NetUserModifyEntity and hands it to
 * SocketManager.Instance.SendMessage. The form closes only when that call returns true.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;

namespace MiveDex.ClientBLLV2.UI
{
    public class FrmUserModify : Form
    {
        /// <summary>
        /// Set in FrmUserModify_Load and read by btnModify_Click, so the click handler relies on
        /// Load having run first.
        /// </summary>
        private ClientUtilityEntityNetTran _clientEntityInfo;
        private IContainer components;
        private Label label1;
        private StatusStrip statusStrip1;
        private GroupBox groupBox1;
        private Label label2;
        private TextBox textBox1;
        private Label label3;
        private TextBox textBox2;
        private Label label4;
        private Label label5;
        private TextBox txtOldPwd;
        private TextBox txtNewPwd;
        private Label label6;
        private Button btnModify;
        private Button button2;

        public FrmUserModify()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确认修改
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (_clientEntityInfo != null)
            {
                //获取客户端里面的用户guid值
                string tUserGuid = _clientEntityInfo.UserInfo.Col_Nva_UserGUID;
                // The GUID is checked again at click time because it is sent as UserGuid; an empty
                // value ends the process instead of returning to the form.
                if (string.IsNullOrEmpty(tUserGuid))
                {
                    MessageBox.Show("登录超时,请退出后在试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Application.ExitThread(); //关闭多窗体
                    Application.Exit(); //退出当前窗体
                    Process.GetCurrentProcess().Kill(); //关闭当前进程
                    Environment.Exit(Environment.ExitCode); //关闭当前程序
                }
                string tOldPwd = txtOldPwd.Text;
                if (string.IsNullOrEmpty(tOldPwd))
                {
                    MessageBox.Show("你没有填写原始密码,请填写后在试 !", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtOldPwd.Focus();
                    return;
                }
                //下面是获取数据
                string tNewPwd = txtNewPwd.Text;
                if (string.IsNullOrEmpty(tNewPwd))
                {
                    MessageBox.Show("你没有填写新密码,请填写后在试 !", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtNewPwd.Focus();
                    return;
                }
                //判断新密码与旧密码是否相同
                int tCompareResult = string.Compare(tNewPwd, tOldPwd, false, CultureInfo.CurrentCulture);
                if (tCompareResult == 0)
                {
                    MessageBox.Show("你填写的新密码与旧密码相同,系统不允许提交 !", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtNewPwd.Focus();
                    return;
                }
                var sendMsg = new NetUserModifyEntity();
                sendMsg.UserGuid = tUserGuid;
                sendMsg.UserNewPassWord = tNewPwd;
                sendMsg.UserOldPassWord = tOldPwd;
                //发送数据
                bool isSend = SocketManager.Instance.SendMessage(sendMsg);
                if (isSend)
                {
                    Close();
                }
                else
                {
                    MessageBox.Show("网络超时,请退出后在试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("登录超时,请退出后在试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.ExitThread(); //关闭多窗体
                Application.Exit(); //退出当前窗体
                Process.GetCurrentProcess().Kill(); //关闭当前进程
                Environment.Exit(Environment.ExitCode); //关闭当前程序
            }
        }

        /// <summary>
        /// 加载当前用户信息
        /// </summary>
        private void FrmUserModify_Load(object sender, EventArgs e)
        {
            _clientEntityInfo = ULogin.Instance.CurrentLoginUserClientConfig();
            //判断是否登录超时,false-超时  true-不超时
            if (_clientEntityInfo == null || string.IsNullOrEmpty(_clientEntityInfo.UserInfo.Col_Nva_UserGUID))
            {
                MessageBox.Show("登录超时,请退出后在试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.ExitThread(); //关闭多窗体
                Application.Exit(); //退出当前窗体
                Process.GetCurrentProcess().Kill(); //关闭当前进程
                Environment.Exit(Environment.ExitCode); //关闭当前程序
            }
            if (_clientEntityInfo != null)
            {
                textBox1.Text = _clientEntityInfo.UserInfo.Col_Nva_UserID;
                textBox2.Text = _clientEntityInfo.UserInfo.Col_Nva_UserName;
            }
            else
            {
                MessageBox.Show("登录超时,请退出后在试!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.ExitThread(); //关闭多窗体
                Application.Exit(); //退出当前窗体
                Process.GetCurrentProcess().Kill(); //关闭当前进程
                Environment.Exit(Environment.ExitCode); //关闭当前程序
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtOldPwd and txtNewPwd mask input and cap it at 20 characters; AcceptButton maps Enter
        /// to btnModify and CancelButton maps Esc to button2.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmUserModify));
            label1 = new Label();
            statusStrip1 = new StatusStrip();
            groupBox1 = new GroupBox();
            button2 = new Button();
            btnModify = new Button();
            label6 = new Label();
            txtNewPwd = new TextBox();
            label5 = new Label();
            txtOldPwd = new TextBox();
            label4 = new Label();
            textBox2 = new TextBox();
            label3 = new Label();
            textBox1 = new TextBox();
            label2 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // label1
            label1.BackColor = SystemColors.ActiveCaption;
            label1.Dock = DockStyle.Top;
            label1.Font = new Font("宋体", 12F);
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(527, 51);
            label1.TabIndex = 0;
            label1.Text = "用户信息修改";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // statusStrip1
            statusStrip1.Location = new Point(0, 311);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(527, 22);
            statusStrip1.TabIndex = 1;
            statusStrip1.Text = "statusStrip1";
            // groupBox1
            groupBox1.Controls.Add(button2);
            groupBox1.Controls.Add(btnModify);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(txtNewPwd);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(txtOldPwd);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(textBox2);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Location = new Point(12, 54);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(503, 254);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            // button2
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new Point(287, 215);
            button2.Name = "button2";
            button2.Size = new Size(75, 23);
            button2.TabIndex = 10;
            button2.Text = "放弃";
            button2.UseVisualStyleBackColor = true;
            // btnModify
            btnModify.Location = new Point(151, 215);
            btnModify.Name = "btnModify";
            btnModify.Size = new Size(75, 23);
            btnModify.TabIndex = 9;
            btnModify.Text = "确定修改";
            btnModify.UseVisualStyleBackColor = true;
            btnModify.Click += btnModify_Click;
            // label6
            label6.BackColor = SystemColors.ActiveCaptionText;
            label6.Location = new Point(71, 196);
            label6.Name = "label6";
            label6.Size = new Size(365, 1);
            label6.TabIndex = 8;
            label6.Text = "label6";
            // txtNewPwd
            txtNewPwd.Location = new Point(199, 156);
            txtNewPwd.MaxLength = 20;
            txtNewPwd.Name = "txtNewPwd";
            txtNewPwd.PasswordChar = '*';
            txtNewPwd.Size = new Size(173, 21);
            txtNewPwd.TabIndex = 7;
            // label5
            label5.AutoSize = true;
            label5.Location = new Point(117, 156);
            label5.Name = "label5";
            label5.Size = new Size(47, 12);
            label5.TabIndex = 6;
            label5.Text = "新密码:";
            // txtOldPwd
            txtOldPwd.Location = new Point(199, 115);
            txtOldPwd.MaxLength = 20;
            txtOldPwd.Name = "txtOldPwd";
            txtOldPwd.PasswordChar = '*';
            txtOldPwd.Size = new Size(173, 21);
            txtOldPwd.TabIndex = 5;
            // label4
            label4.AutoSize = true;
            label4.Location = new Point(117, 118);
            label4.Name = "label4";
            label4.Size = new Size(59, 12);
            label4.TabIndex = 4;
            label4.Text = "原始密码:";
            // textBox2
            textBox2.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            textBox2.Location = new Point(199, 75);
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new Size(173, 21);
            textBox2.TabIndex = 3;
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(117, 75);
            label3.Name = "label3";
            label3.Size = new Size(47, 12);
            label3.TabIndex = 2;
            label3.Text = "用户名:";
            // textBox1
            textBox1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            textBox1.Location = new Point(199, 34);
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new Size(173, 21);
            textBox1.TabIndex = 1;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(117, 37);
            label2.Name = "label2";
            label2.Size = new Size(47, 12);
            label2.TabIndex = 0;
            label2.Text = "登录Id:";
            // FrmUserModify
            AcceptButton = btnModify;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = button2;
            ClientSize = new Size(527, 333);
            Controls.Add(groupBox1);
            Controls.Add(statusStrip1);
            Controls.Add(label1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmUserModify";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "修改用户信息";
            Load += FrmUserModify_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
