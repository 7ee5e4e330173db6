/*
 * A registration dialog with five fields. A click validates them, connects the socket manager to
 * the given servers and sends a NetUserRegister, and the reply arrives through the socket
 * manager's message event. An error reply re-enables the button and shows the reason. An accepted
 * reply stores the new account id with the typed password in RegisteredUser and closes the dialog
 * with OK. Closing the dialog unsubscribes and closes the socket connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using MiveDex.ClientBLLV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;
using MiveDex.UniversalV2;

namespace WinStockAppV2
{
    /// <summary>
    /// 注册模拟帐户：向模拟服务器发送 NetUserRegister，服务器接受后返回 DialogResult.OK
    /// </summary>
    public class RegisterForm : Form
    {
        private readonly List<ServerUrl> _serverList;  //模拟服务器
        private readonly NetAgency _netAgency;         //网络供应商
        private readonly TextBox _txtUserId;
        private readonly TextBox _txtUserName;
        private readonly TextBox _txtPwd;
        private readonly TextBox _txtPwdConfirm;
        private readonly TextBox _txtPhone;
        private readonly Button _btnRegister = new Button { Text = @"注册", Location = new Point(110, 185), Size = new Size(80, 28) };
        private readonly Label _lblStatus = new Label { Location = new Point(20, 222), Size = new Size(300, 20) };

        /// <summary>
        /// 注册成功的用户
        /// </summary>
        public UserRegister RegisteredUser { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RegisterForm(List<ServerUrl> serverList, NetAgency netAgency)
        {
            _serverList = serverList;
            _netAgency = netAgency;
            Text = @"注册模拟帐户";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 250);
            // Rows are 32 pixels apart, so row 4 puts the phone box at y = 15 + 4 * 32 = 143.
            _txtUserId = AddField(@"登录帐号", 0);
            _txtUserName = AddField(@"姓名", 1);
            _txtPwd = AddField(@"登录密码", 2);
            _txtPwdConfirm = AddField(@"确认密码", 3);
            _txtPhone = AddField(@"手机号码", 4);
            _txtPwd.UseSystemPasswordChar = _txtPwdConfirm.UseSystemPasswordChar = true;
            _btnRegister.Click += btnRegister_Click;
            Controls.Add(_btnRegister);
            Controls.Add(_lblStatus);
            // Subscribed in the constructor, so messages arriving before any click are handled
            // too. The handler drops anything that is not an error or an accepted data reply.
            SocketManager.Instance.MessageMessageNotifyHandle += Instance_MessageMessageNotifyHandle;
        }

        private TextBox AddField(string text, int row)
        {
            Controls.Add(new Label { Text = text, Location = new Point(20, 18 + row * 32), Size = new Size(80, 20) });
            var box = new TextBox { Location = new Point(110, 15 + row * 32), Size = new Size(200, 22) };
            Controls.Add(box);
            return box;
        }

        /// <summary>
        /// 检查输入，连接模拟服务器并发送注册信息
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The checks use trimmed text, so whitespace-only entries count as empty. The phone
            // number may be left blank.
            if (_txtUserId.Text.Trim().Length == 0 || _txtUserName.Text.Trim().Length == 0 || _txtPwd.Text.Trim().Length == 0)
            {
                MessageBoxEx.Show("登录帐号、姓名和登录密码必须填写!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Compares the untrimmed passwords, so " abc" and "abc" differ here, although the
            // trimmed value is what gets sent.
            if (_txtPwd.Text != _txtPwdConfirm.Text)
            {
                MessageBoxEx.Show("两次输入的密码不一致!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A null server list is treated the same as a failed connection.
            if (_serverList == null || !SocketManager.Instance.Connect(_serverList, _netAgency))
            {
                MessageBoxEx.Show("连接服务器失败,请检查网络后重试!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The button stays disabled until a reply comes. An error re-enables it, and an
            // acceptance closes the form.
            _btnRegister.Enabled = false;
            _lblStatus.Text = @"正在发送注册信息,请稍等......";
            SocketManager.Instance.SendMessage(new NetUserRegister
            {
                UserId = _txtUserId.Text.Trim(),
                UserName = _txtUserName.Text.Trim(),
                UserPassWord = _txtPwd.Text.Trim(),
                UserPhone = _txtPhone.Text.Trim()
            });
        }

        /// <summary>
        /// 服务器应答：MessageDataExpand(Status=true，TablesTypes=UserInfo，值为新帐户的 TB_UserInfo)表示接受，
        /// MessageErrorExpand 为拒绝原因
        /// </summary>
        private void Instance_MessageMessageNotifyHandle(IPlatformBase pEntityMessage)
        {
            // Control updates are posted to the UI thread with BeginInvoke.
            if (pEntityMessage is MessageErrorExpand error)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    _btnRegister.Enabled = true;
                    _lblStatus.Text = error.MessageContent;
                }));
                return;
            }
            var data = pEntityMessage as MessageDataExpand;
            // Failed or non-data replies are ignored, which leaves the button disabled.
            if (data == null || !data.Status)
            {
                return;
            }
            foreach (var package in data.MessagePackageList)
            {
                // Only the first package of type UserInfo whose first value is a TB_UserInfo is
                // used. Any packages after it are skipped.
                if (package.TablesTypes == TsNetDataTablesType.UserInfo && package.Values.Count > 0 && package.Values[0] is TB_UserInfo user)
                {
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        // The id comes from the server's record, and the password is read again
                        // from the box on the UI thread.
                        RegisteredUser = new UserRegister(user.Col_Nva_UserID, _txtPwd.Text.Trim());
                        // Setting DialogResult on a modal form closes it, which runs OnFormClosed.
                        DialogResult = DialogResult.OK;
                    }));
                    return;
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unsubscribes from the singleton and closes the connection, whether or not the
            // registration succeeded.
            SocketManager.Instance.MessageMessageNotifyHandle -= Instance_MessageMessageNotifyHandle;
            SocketManager.Instance.Close();
            base.OnFormClosed(e);
        }
    }
}
