/*
 * Runs the sign-in window of the client. On load it fills the account and server menus for the
 * chosen mode and starts a forced update check, and the login button stays disabled until the
 * updater reports up to date, a failed check or an aborted close. Pressing login either pings the
 * listed servers on a background worker to pick a NetAgency, or goes straight to StartLogin when
 * the user picked a server by hand. StartLogin resets the socket and cache, connects and sends the
 * credentials, and a timer marks the request as failed if no reply comes. SocketManager events
 * feed segments into the cache, and the final segment decides between an error box, a retried
 * login, or saving the account and closing with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using wyDay.Controls;
using CCWin;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;
using MiveDex.ClientBLLV2;
using System.Net.Sockets;
using System.Drawing;
using System.ComponentModel;
using MiveDex.UniversalV2;
using NLog;
using CCWin.SkinClass;
using CCWin.SkinControl;
using MiveDex.UPracticalClientV2;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using System.Diagnostics;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UI;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;

namespace WinStockAppV2
{
    public partial class LoginForm : CCSkinMain
    {
        readonly Logger m_logger = LogManager.GetCurrentClassLogger(); 
        /// <summary>
        /// Set only by DoCloseAndExit; while false, FormClosing asks the user to confirm the exit.
        /// </summary>
        private bool _mIsLoginExit = false; //窗口是否退出
        /// <summary>
        /// Loaded once in FrmLogin_Load and used to build the account drop-down lists;
        /// UpdateOrSaveUserInfo reloads its own copy before saving.
        /// </summary>
        private LoginUser loginUser = null;  //用户数据

        /// <summary>
        /// Both server lists are filled by InitUserInfoAndServerInfo for the mode shown, so the
        /// list for a mode stays null until that mode has been selected once; StartLogin checks for
        /// null before connecting.
        /// </summary>
        private List<ServerUrl> ulistTest = null;  //模拟服务器
        private List<ServerUrl> ulistActive = null;//实盘服务器
        /// <summary>
        /// Chosen by a menu click, by CheckNetSpeed or by StartGetNetAgency, then handed to
        /// SocketManager.Connect and used by ShowError to word its status text.
        /// </summary>
        private NetAgency netAgency;   //网络供应商
        /// <summary>
        /// True only after the user clicks a server entry with a nonzero ServerIndex; while false,
        /// a login click runs the ping-based selection first.
        /// </summary>
        private bool SelectNet = false;    //选择服务器

        //记录Ip地址
        private string IpAddress = "127.0.0.1";
        /// <summary>
        /// Counts StartLogin attempts; buttonLogin_Click resets it to 0, and StartLogin stops once
        /// it exceeds 5, so one click allows at most six connects.
        /// </summary>
        private int m_count = 0;

        /// <summary>
        /// Captured from the text boxes at click time, because the reply handlers run later and
        /// must not pick up edits made while waiting.
        /// </summary>
        private string m_UserId = "";
        private string m_UserPwd = "";

        /// <summary>
        /// Hold each button's normal background while its menu is open, so the Closing handlers can
        /// put it back after the pressed image was swapped in.
        /// </summary>
        private Image buttonServerImage;
        private Image buttonIdImage;
        /// <summary>
        /// Filled with one entry per pinged server by NetSpeed, then sorted by CheckNetSpeed; it is
        /// cleared at the start of each selection run.
        /// </summary>
        readonly List<ItemSpeed> _listTimeSpeed = new List<ItemSpeed>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载时触发
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // Keeps only the newest five simulated-mode accounts by dropping entries from the
            // front, then saves the trimmed list. For example, 8 entries lose indices 0 to 2. The
            // live-mode list is not trimmed.
            loginUser = LoginUserLoad.Instance.AllLoginUser;
            
            if (loginUser.TestUserInfo.Count > 5)
            {
                loginUser.TestUserInfo.RemoveRange(0, loginUser.TestUserInfo.Count - 5);
                LoginUserLoad.Instance.SaveLoginUser(loginUser);
            }

            //用户界面进行初始化
            Ui_isCheck(loginUser.LinkType);

            //设置系统按钮不可用
            buttonLogin.Enabled = false;

            //提示信息窗口
            txtStatus.Visible = false;

            m_logger.Info("Loading");
            //版本升级信息初始化
            automaticUpdater.Translation.Checking = @"正在查询可用更新,请稍候...";
            automaticUpdater.Translation.FailedToCheck = @"检测更新失败,请检查网络!";
            automaticUpdater.Translation.AlreadyUpToDate = @"已是最新版本,不需要更新!----当前版本:" + Application.ProductVersion;
            automaticUpdater.Translation.Downloading = @"正在下载可用更新,请稍候...";
            automaticUpdater.Translation.Extracting = @"正在安装最新版本,请稍候...";
            automaticUpdater.Translation.InstallOnNextStart = @"下次启动时将安装更新!";
            automaticUpdater.Translation.SuccessfullyUpdated = @"成功更新到版本:%version%";

            //事件注册
            automaticUpdater.ReadyToBeInstalled += automaticUpdater_ReadyToBeInstalled;
            automaticUpdater.CloseAppNow += automaticUpdater_CloseAppNow;
            automaticUpdater.UpToDate += automaticUpdater_UpToDate;
            automaticUpdater.CheckingFailed += automaticUpdater_CheckingFailed;
            automaticUpdater.ClosingAborted += automaticUpdater_ClosingAborted;
            automaticUpdater.DownloadingOrExtractingFailed += automaticUpdater_DownloadingOrExtractingFailed;
            automaticUpdater.Cancelled += automaticUpdater_Cancelled;
            automaticUpdater.UpdateFailed += automaticUpdater_UpdateFailed;
            //强制更新
            automaticUpdater.ForceCheckForUpdate(true);

            //事件初始化
            SocketManager.Instance.MessageMessageNotifyHandle += Instance_LoginMessageMessageNotifyHandle;//错误信息推送
            SocketManager.Instance.SocketErrorHandle += Instance_SocketErrorHandle;//连接错误
            SocketManager.Instance.MessageSegmentHandle += Instance_MessageSegmentHandle;//数据接收
        }

        

        private void automaticUpdater_UpdateFailed(object sender, FailArgs e)
        {
           
        }

        private void automaticUpdater_Cancelled(object sender, EventArgs e)
        {
            
        }
        void automaticUpdater_ReadyToBeInstalled(object sender, EventArgs e)
        {
            // Installs as soon as the download is ready, without asking the user.
            automaticUpdater.InstallNow();
        }
        void automaticUpdater_CloseAppNow(object sender, EventArgs e)
        {
            // The updater asks for the app to close; the process is ended at once instead of
            // closing the form normally.
            Process.GetCurrentProcess().Kill();
            Environment.Exit(Environment.ExitCode);
        }
        void automaticUpdater_CheckingFailed(object sender, FailArgs e)
        {
            // The handlers that re-enable the login button let the user sign in after a failed
            // check, an up-to-date result or an aborted close.
            buttonLogin.Enabled = true;
        }
        void automaticUpdater_UpToDate(object sender, SuccessArgs e)
        {
            buttonLogin.Enabled = true;
        }
        void automaticUpdater_ClosingAborted(object sender, EventArgs e)
        {
            buttonLogin.Enabled = true;
        }
        void automaticUpdater_DownloadingOrExtractingFailed(object sender, FailArgs e)
        {
            
        }

        /// <summary>
        /// 用户界面进行初始化
        /// </summary>
        /// <param name="platformType"></param>
        private void Ui_isCheck(LinkType platformType)
        {
            // Reads branding and switches from the client config. A missing website, name, icon or
            // picture leaves the designer defaults in place.
            btnRegister.Visible = ClientConfigUnity.Instance.ClientPlatform.UiLoginCf.UserRegister;

            skinPanelMarket.Visible = ClientConfigUnity.Instance.ClientPlatform.UiLoginCf.IsAgreedEnterTheMarket;
            //画面网站链接初始化
            var strUrlStr = ClientConfigUnity.Instance.ClientPlatform.PlatformWebSite;
            if (!string.IsNullOrEmpty(strUrlStr))
            {
                link_url.Text = strUrlStr;
                link_url.Visible = true;
            }
            //设置平台名称
            var pltName = ClientConfigUnity.Instance.ClientPlatform.PlatformName;
            if (!string.IsNullOrEmpty(pltName))
            {
                Text = pltName;
                var version = Assembly.GetExecutingAssembly().GetName().Version;
                Text = $@"{Text}--V{version}";
            }
            //设置平台ico
            var pltIco = ClientConfigUnity.Instance.ClientPlatform.PlatformIco;
            if (!string.IsNullOrEmpty(pltIco) && File.Exists(pltIco))
            {
                Icon = Icon.ExtractAssociatedIcon(AppDomain.CurrentDomain.BaseDirectory + pltIco);
            }
            //设置平台登陆图
            var loginPng = ClientConfigUnity.Instance.ClientPlatform.PlatformLoginPng;
            if (!string.IsNullOrEmpty(loginPng) && File.Exists(loginPng))
            {
                skinPanelLogo.BackgroundImage = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + loginPng);
            }
            //设置服务器地址
            InitUserInfoAndServerInfo(platformType);
            // Setting a radio button that was not already checked raises its CheckedChanged
            // handler, which clears the inputs and rebuilds the menus again for that mode.
            if (platformType == LinkType.Active)
            {
                rbtActive.Checked = true;
            }
            else if (platformType == LinkType.Test)
            {
                rbtTest.Checked = true;
            }
        }

        #region 服务器信息及用户列表信息

        /// <summary>
        /// 服务器信息及用户列表信息
        /// </summary>
        private void InitUserInfoAndServerInfo(LinkType platformType)
        {
            //初始化ID菜单栏
            menuStripId.Items.Clear();
            // The menu heights are reset to 0 and then grow by one row per item, 42 px for an
            // account and 32 px for a server, so three accounts give a height of 126.
            menuStripId.Height = 0;

            //初始化Server菜单栏
            menuStripServer.Items.Clear();
            menuStripServer.Height = 0;
            //根据平台类型。初始化 用户名称，服务器地址
            switch (platformType)
            {
                    //实盘用户信息
                case LinkType.Active:
                    //用户信息初始化
                    foreach (var aui in loginUser.ActiveUserInfo)
                    {
                        //定义菜单栏子项目
                        var activeMenu = new ToolStripMenuItem()
                        {          //大小
                            AutoSize = false,
                            Size = new Size(182, 42),
                            Text = aui.UserName + "\r\n" + aui.LastLoginTime,
                            Tag = aui,
                            Image = Properties.Resources.user_8
                        };//点击事件
                        activeMenu.Click += toolStripMenuItemID_Click;
                        menuStripId.Height += 42;
                        menuStripId.Items.Add(activeMenu);
                    }
                    //实盘服务器信息初始化
                    ulistActive = ClientConfigUnity.Instance.ServerUrlByCheckTypeId(1);
                    foreach (var activeU in ulistActive)
                    {
                        var serverMenu = new ToolStripMenuItem()
                        {      //大小
                            AutoSize = false,
                            Size = new Size(182, 32),
                            Text = @"      " + activeU.Text + "\r\n      实盘地址",
                            Tag = activeU,
                            Image = Properties.Resources.computer_link
                        };//点击事件
                        serverMenu.Click += toolStripMenuItemServer_Click;
                        menuStripServer.Height += 32;
                        menuStripServer.Items.Add(serverMenu);
                    }
                    // The box shows an automatic-selection hint until a server is clicked or the
                    // agency lookup writes a provider name.
                    textBoxServer.SkinTxt.Text = @"实盘自动选择";
                    break;
                    //模拟盘用户信息
                case LinkType.Test:
                    //用户信息初始化
                    foreach (var tui in loginUser.TestUserInfo)
                    {//定义菜单栏子项目
                        var activeMenu = new ToolStripMenuItem()
                        {          //大小
                            AutoSize = false,
                            Size = new Size(182, 42),
                            Text = tui.UserName + "\r\n" + tui.LastLoginTime,
                            Tag = tui,
                            Image = Properties.Resources.user_8
                        };//点击事件
                        activeMenu.Click += toolStripMenuItemID_Click;
                        menuStripId.Height += 42;
                        menuStripId.Items.Add(activeMenu);
                    }
                    //模拟服务器信息初始化
                    ulistTest = ClientConfigUnity.Instance.ServerUrlByCheckTypeId(0);
                    foreach (var testU in ulistTest)
                    {
                        var serverMenu = new ToolStripMenuItem()
                        {      //大小
                            AutoSize = false,
                            Size = new Size(182, 32),
                            Text = @"      " + testU.Text + "\r\n      模拟盘地址",
                            Tag = testU,
                            Image = Properties.Resources.computer_link
                        };//点击事件
                        serverMenu.Click += toolStripMenuItemServer_Click;
                        menuStripServer.Height += 32;
                        menuStripServer.Items.Add(serverMenu);
                    }
                    textBoxServer.SkinTxt.Text = @"模拟盘自动选择";
                    break;
            }
        }

        #endregion

        #region 菜单栏点击事件

        /// <summary>
        /// 服务器菜单栏子项点击事件
        /// </summary>
        private void toolStripMenuItemServer_Click(object sender, EventArgs e)
        {
            // The Tag set in InitUserInfoAndServerInfo is always a ServerUrl, so the cast depends
            // on these handlers being attached only to server items.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ServerUrl su = (ServerUrl)item.Tag;
            textBoxServer.SkinTxt.Text = su.Text;
            netAgency = su.NetAgency;
            // A ServerIndex of 0 leaves SelectNet false, so the next login still pings to choose a
            // server even though the box shows this entry.
            if (su.ServerIndex != 0)
                SelectNet = true;
            else SelectNet = false;
        }
        /// <summary>
        /// 用户菜单栏子项点击事件
        /// </summary>
        private void toolStripMenuItemID_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            var userInfo = (LoginUserInfo)item.Tag;
            textBoxId.SkinTxt.Text = userInfo.UserName;
            // Fills the saved password as stored; the stored value is empty when the account was
            // saved without remember-password.
            textBoxPwd.SkinTxt.Text = userInfo.UserPwd;
            checkBoxRememberPwd.Checked = userInfo.IsCheck;
        }
        #endregion

        #region 登录响应处理

        /// <summary>
        /// 响应错误处理
        /// </summary>
        private void Instance_LoginMessageMessageNotifyHandle(IPlatformBase pEntityMessage)
        {
            // Only MessageErrorExpand messages are shown. BeginInvoke moves the update onto the UI
            // thread without blocking whichever thread raised the event.
            if (pEntityMessage is MessageErrorExpand)
                BeginInvoke(new Action<string>(ShowError), (pEntityMessage as MessageErrorExpand).MessageContent);
        }
        /// <summary>
        /// 连接失败
        /// </summary>
        private void Instance_SocketErrorHandle(string pMessage)
        {
            BeginInvoke(new Action<string>(ShowError), pMessage);
        }

        /// <summary>
        /// 包接收
        /// </summary>
        private void Instance_MessageSegmentHandle(DataSegment dataSegment)
        {
            // Every segment is first merged into the client cache; the checks below only act once
            // the last segment of the last package has arrived.
            ResolveSegment.Instance.ResolveDataSegment(dataSegment);
            // The indices count from zero. A reply of 2 packages with 3 pages each is complete
            // only when PackagePageIndex is 1 and PageIndex is 2.
            if ((dataSegment.PackagePage == dataSegment.PackagePageIndex + 1) && (dataSegment.Pages == dataSegment.PageIndex + 1))
            {
                // A UserLoginCheck table means the server refused the login. The timeout timer is
                // stopped, the button is re-enabled, and the server message is shown next to the
                // client's text for that status.
                if (dataSegment.DataTablesType == TsNetDataTablesType.UserLoginCheck)
                {
                    var entityArr = ClientCacheEx.Instance.Get("_UserLoginCheck");
                    if (entityArr != null && entityArr.Count > 0)
                    {
                        if (entityArr[0] is UserLoginCheck entity)
                        {
                            BeginInvoke((MethodInvoker)(() =>
                            {
                                timer.Enabled = false;
                                buttonLogin.Enabled = true;
                                MessageBoxEx.Show(
                                    string.Format("错误：{0}\r\n提示信息：{1}",
                                        entity.Message,
                                        ClientConfigUnity.Instance.GeErrorMessageById(entity.Status).MessageText),
                                    @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }));
                        }
                    }
                    // Returning here skips the account checks and the data load, since the cache
                    // holds only the refusal.
                    return;
                }
                //已登陆用户判断
                if (!JudgeUser(m_UserId))
                {
                    // If the cached data belongs to another account, the login is run again;
                    // StartLogin clears the cache first and m_count limits how often this repeats.
                    Invoke((MethodInvoker)(() => { timer.Enabled = false; StartLogin(); }));
                    return;
                }
                // Invoke, unlike BeginInvoke, waits, so the account is saved before
                // SaveDataToGlobal runs on the calling thread.
                Invoke((MethodInvoker)(() =>
                {
                    //停止计时器时间
                    timer.Enabled = false;

                    if (rbtActive.Checked)
                    {
                        UpdateOrSaveUserInfo(LinkType.Active, m_UserId);
                    }
                    if (rbtTest.Checked)
                    {
                        UpdateOrSaveUserInfo(LinkType.Test, m_UserId);
                    }
                }));
                //加载数据CommodityInfoList, AccountInfoList
                SaveDataToGlobal();
            }
        }
        /// <summary>
        /// 已登陆用户判断
        /// </summary>
        /// <param name="loginId"></param>
        private bool JudgeUser(string loginId)
        {
            // If no ClientUtilityEntityNetTran is cached, guid stays empty and any cached order is
            // then compared against the empty string.
            string guid = string.Empty;
            var orderArr = ClientCacheEx.Instance.Get(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString());
            if (orderArr != null && orderArr.Count > 0)
            {
                var entity = orderArr[0] as ClientUtilityEntityNetTran;
                if (entity != null)
                {
                    LogManager.GetCurrentClassLogger().Info("{0} Pass", entity.UserInfo.Col_Nva_UserID);
                    // Compares the login id with the returned user ID, ignoring case; any
                    // difference means the reply is for another account.
                    if (!string.Equals(entity.UserInfo.Col_Nva_UserID, loginId, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return false;
                    }
                    guid = entity.UserInfo.Col_Nva_UserGUID;
                    // The account record must carry the same user GUID, ignoring case, as the user
                    // record.
                    if (string.Compare(entity.UserAccountInfo.Col_Nva_UserInfo_UserGUID, guid, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase) != 0)
                    {
                        return false;
                    }
                    LogManager.GetCurrentClassLogger().Info("UserAccountInfo Pass");
                }
            }
            // The position, close and limit order lists must all belong to the same GUID. The
            // first order that does not match makes the whole check fail, and a missing list is
            // skipped.
            orderArr = ClientCacheEx.Instance.Get("_PositionOrder");
            if (orderArr != null)
            {
                foreach (var item in orderArr)
                {
                    var order = item as Odr_PositionOrder;
                    if (string.Compare(order.Col_Nva_UserInfo_UserGUID, guid, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase) != 0)
                    {
                        return false;
                    }
                }
                 LogManager.GetCurrentClassLogger().Info("PositionOrder Pass");
            }
            orderArr = ClientCacheEx.Instance.Get("_CloseOrder");
            if (orderArr != null)
            {
                foreach (var item in orderArr)
                {
                    var order = item as Odr_CloseOrder;
                    if (string.Compare(order.Col_Nva_UserGUID, guid, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase) != 0)
                    {
                        return false;
                    }
                }
                 LogManager.GetCurrentClassLogger().Info("CloseOrder Pass");
            }
            orderArr = ClientCacheEx.Instance.Get("_LimitOrder");
            if (orderArr != null)
            {
                foreach (var item in orderArr)
                {
                    var order = item as Odr_LimitOrder;
                    if (string.Compare(order.Col_Nva_UserInfo_UserGUID, guid, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase) != 0)
                    {
                        return false;
                    }
                }
                 LogManager.GetCurrentClassLogger().Info("LimitOrder Pass");
            }
            return true;
        }

        /// <summary>
        /// 加载数据CommodityInfoList, AccountInfoList
        /// </summary>
        private void SaveDataToGlobal()
        {
            var entityArr = ClientCacheEx.Instance.Get(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString());
            if (entityArr != null && entityArr.Count > 0)
            {
                var entity = entityArr[0] as ClientUtilityEntityNetTran;
                if (entity != null)
                {
                    // ULogin.UserLogin gets the cached entity and an empty list; only when it
                    // returns true are symbols set up and the form closed.
                    if (ULogin.Instance.UserLogin(entity, new List<string>()))
                    {
                        //行情初始化
                        foreach (var item in entity.ImmediatelyExpand)
                        {
                            SymbolContainer.Instance.TryInit(item, entity.CommodityInfoList);
                        }
                        // The close has to run on the UI thread, and the form passes itself as the
                        // loginForm argument.
                        Invoke(new Action<LoginForm>(DoCloseAndExit), (this));
                    }
                    else
                    {
                        BeginInvoke((MethodInvoker)(() =>
                        {
                            buttonLogin.Enabled = true;
                            MessageBoxEx.Show("登录加载文件有错,请重新登录!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// 表示窗口关闭
        /// </summary>
        private void DoCloseAndExit(LoginForm loginForm)
        {
            if (rbtActive.Checked)
            {
                // Records the market choice only for live mode; simulated mode leaves the setting
                // as it is.
                ClientConfigUnity.Instance.ClientPlatform.UiLoginCf.SelectMarketOfLoginType = 1;
            }
            
            //登录成功没有显示
            txtStatus.Text = @"登录成功,正在转向主面板......";
            // Setting the flag before Close lets FormClosing skip the exit prompt, and
            // DialogResult.OK tells the caller the login succeeded.
            loginForm._mIsLoginExit = true;
            loginForm.DialogResult = DialogResult.OK;
            loginForm.Close();
        }

        /// <summary>
        /// 显示连接错误
        /// </summary>
        private void ShowError(string MessageContent)
        {
            // Only builds the status text; netAgency is not changed. Any agency other than
            // ChinaTelecom is reported as the other provider, so the message names the failed
            // provider and then the other one.
            string failedAgency = "";
            string nextAgency = "";
            //把按钮置为可点击
            buttonLogin.Enabled = true;
            //根据情况调换
            if (netAgency == NetAgency.ChinaTelecom)
            {
                failedAgency = "电信";
                nextAgency = "联通";
            }
            else
            {
                nextAgency = "电信";
                failedAgency = "联通";
            }
            txtStatus.Text = $"连接{failedAgency}服务器失败,正在连接{nextAgency}服务器,请稍等......";
        }

        #endregion

        #region 更新或保存用户信息

        /// <summary>
        /// 更新或保存用户信息
        /// </summary>
        private void UpdateOrSaveUserInfo(LinkType platformType, string Name)
        {
            // Loads a fresh copy of the saved users, which shadows the field, sets the last-used
            // link type and saves the whole set back at the end.
            LoginUser loginUser = LoginUserLoad.Instance.AllLoginUser;
            LoginUserInfo tmpUser = null;

            switch (platformType)
            {
                case LinkType.Active:
                    loginUser.LinkType = LinkType.Active;
                    //查询登录名称是否已经存在
                    tmpUser = loginUser.ActiveUserInfo.Find(p => p.UserName == Name);
                    break;
                case LinkType.Test:
                    loginUser.LinkType = LinkType.Test;
                    //查询登录名称是否已经存在
                    tmpUser = loginUser.TestUserInfo.Find(p => p.UserName == Name);
                    break;
            }
            //如果为空，则创建用户信息
            if (tmpUser == null)
            {
                tmpUser = new LoginUserInfo();
                tmpUser.UserName = Name;
                //判断是否需要记住密码
                if (!checkBoxRememberPwd.Checked)
                {
                    tmpUser.UserPwd = "";
                }
                else
                {
                    tmpUser.UserPwd = textBoxPwd.SkinTxt.Text.Trim();
                }
                tmpUser.IsCheck = checkBoxRememberPwd.Checked;
                // The time is stored as month-day and time without a year, and the account menu
                // shows it under the user name.
                tmpUser.LastLoginTime = DateTime.Now.ToString("MM-dd HH:mm:ss");

                switch (platformType)
                {
                    case LinkType.Active:
                        loginUser.ActiveUserInfo.Add(tmpUser);
                        break;
                    case LinkType.Test:
                        loginUser.TestUserInfo.Add(tmpUser);
                        break;
                }
            }
            //已经存在，则更新用户信息
            else
            {
                //判断是否需要记住密码
                if (!checkBoxRememberPwd.Checked)
                {
                    tmpUser.UserPwd = "";
                }
                else
                {
                    tmpUser.UserPwd = textBoxPwd.SkinTxt.Text.Trim();
                }
                tmpUser.IsCheck = checkBoxRememberPwd.Checked;
                tmpUser.LastLoginTime = DateTime.Now.ToString("MM-dd HH:mm:ss");
            }
            LoginUserLoad.Instance.SaveLoginUser(loginUser);
        }
        #endregion

        #region 按钮点击事件

        /// <summary>
        /// 用户登录
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // Resetting the attempt counter gives each click a fresh budget of six StartLogin
            // runs.
            m_count = 0;
            // When the config requires agreement to the market terms, the login stops until the
            // agreement box is ticked.
            if (ClientConfigUnity.Instance.ClientPlatform.UiLoginCf.IsAgreedEnterTheMarket && !cbMarket.Checked)
            {
                MessageBoxEx.Show("请先同意入市协议,然后再登录!", @"温馨提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            //自动更新过后，可能有些组件更新了,登陆时不需要判断自动更新
            imgLoadding.Visible = true;
            imgLoadding.Show();

            automaticUpdater.Visible = false;
            txtStatus.Visible = true;
            // The button is disabled here and turned back on by the validation failure below or by
            // the error, timeout and result paths.
            buttonLogin.Enabled = false;
            m_UserId = textBoxId.SkinTxt.Text.Trim();
            m_UserPwd = textBoxPwd.SkinTxt.Text.Trim();

            //输入用户验证
            if (string.IsNullOrEmpty(m_UserId) || string.IsNullOrEmpty(m_UserPwd))
            {
                buttonLogin.Enabled = true;
                MessageBoxEx.Show("登录账户和登录密码必须填写!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //如果用户没有点击服务器选择框,表示系统自动选择，获取到ip后登录
            if (!SelectNet)
            {
                //ip加入网络
                txtStatus.Text = @"正在检查本地网络,选择主服务器,请稍等......";
                #region 网速自动选择
                // If a ping run is already busy, nothing more happens; that run's completion
                // handler calls StartLogin anyway.
                if (!PingWorker.IsBusy)
                {
                    PingWorker.RunWorkerAsync();
                    return;
                }
                #endregion
            }
            else //开始登录
                StartLogin();
        }

        /// <summary>
        /// 开始登录
        /// </summary>
        private void StartLogin()
        {
            // With m_count above 5 the call does nothing, which ends the retry loop started by a
            // failed JudgeUser.
            if (m_count > 5)
            {
                return;
            }
            m_count++;
            //销毁上次的连接，确保已经断开
            SocketManager.Instance.Close();
            //清空缓存
            ClientCacheEx.Instance.RemoveAll();

            txtStatus.Text = @"正在连接到远程主机,请稍等......";
            bool returnValue = false;
            // Only the server list for the ticked mode is used; a null list means that mode's
            // menus were never built.
            if (rbtActive.Checked)
            {
                if (ulistActive == null)
                {
                    buttonLogin.Enabled = true;
                    MessageBoxEx.Show("服务器地址丢失,请重新安装应用程序!", @"温馨提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                returnValue = SocketManager.Instance.Connect(ulistActive, netAgency);
            }
            if (rbtTest.Checked)
            {
                if (ulistTest == null)
                {
                    buttonLogin.Enabled = true;
                    MessageBoxEx.Show("服务器地址丢失,请重新安装应用程序!", @"温馨提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                returnValue = SocketManager.Instance.Connect(ulistTest, netAgency);
            }

            if (returnValue)//连接成功
            {
                UserEntitySegment userLogin = new UserEntitySegment();
                userLogin.UserId = m_UserId;
                userLogin.UserPwd = m_UserPwd;
                // The request carries the trimmed id and password, the login connection type and
                // the assembly version as text.
                userLogin.ConnectionTypes = (sbyte)TsNetConnectionTypes.UserLogin;
                var version = Assembly.GetExecutingAssembly().GetName().Version;
                userLogin.ClientVersion = $"{version}";
                LogManager.GetCurrentClassLogger().Info("Send User Info");
                SocketManager.Instance.SendMessage(userLogin);
                //发送登录信息
                txtStatus.Text = @"正在发送登录信息,请稍等......";
                //启动计时器
                timer.Enabled = true;
            }
            else
            {
                buttonLogin.Enabled = true;
                MessageBoxEx.Show("连接服务器失败,请检查网络后重新登录!", @"温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 计时器执行响应
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            //信息发送失败请求重新登录
            txtStatus.Text = @"发送登录信息失败,请重新登录......";
            // Fires once: it turns itself off, reports the failure and re-enables login without
            // retrying.
            timer.Enabled = false;

            //设置登录按钮为可点击
            buttonLogin.Enabled = true;
        }

        /// <summary>
        /// 服务器菜单按钮点击
        /// </summary>
        private void buttonServer_MouseDown(object sender, MouseEventArgs e)
        {
            menuStripServer.Show(textBoxServer, 1, textBoxServer.Height + 1);
            // The normal image is saved before the pressed image replaces it, so
            // menuStripServer_Closing can restore it. Disabling the button keeps it from reopening
            // the menu while it is shown.
            buttonServerImage = buttonServer.NormlBack;
            buttonServer.NormlBack = buttonServer.DownBack;
            buttonServer.Enabled = false;
        }
        /// <summary>
        /// 服务器菜单栏消失
        /// </summary>
        private void menuStripServer_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            buttonServer.Enabled = true;
            buttonServer.NormlBack = buttonServerImage;
            buttonServer.ControlState = ControlState.Normal;
        }

        /// <summary>
        /// 用户Id菜单按钮点击
        /// </summary>
        private void buttonId_MouseDown(object sender, MouseEventArgs e)
        {
            // The account menu opens only when at least one saved account exists for the current
            // mode.
            if (menuStripId.Items.Count > 0)
            {
                menuStripId.Show(textBoxId, 1, textBoxId.Height + 1);
                buttonIdImage = buttonId.NormlBack;
                buttonId.NormlBack = buttonId.DownBack;
                buttonId.Enabled = false;
            }
        }
        /// <summary>
        /// 用户ID菜单栏消失
        /// </summary>
        private void menuStripId_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            buttonId.Enabled = true;
            buttonId.NormlBack = buttonIdImage;
            buttonId.ControlState = ControlState.Normal;
        }

        /// <summary>
        /// 打开密码窗口
        /// </summary>
        private void textBoxPwd_IconClick(object sender, EventArgs e)
        {
            // Opens the PassKey window next to the password box and passes it the inner text box.
            PassKey frm = new PassKey(Left + textBoxPwd.Left - 85, Top + textBoxPwd.Bottom - 20,
                textBoxPwd.SkinTxt);
            frm.Show(this);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The login error handler is detached while the register dialog runs and reattached
            // only when registration succeeds.
            SocketManager.Instance.MessageMessageNotifyHandle -= Instance_LoginMessageMessageNotifyHandle;

            // Registration always gets the simulated server list and the current agency, and on
            // success the form switches its menus to simulated mode.
            RegisterForm frm = new RegisterForm(ulistTest, netAgency);
            AddOwnedForm(frm);
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                SocketManager.Instance.MessageMessageNotifyHandle += Instance_LoginMessageMessageNotifyHandle;
                textBoxId.SkinTxt.Text = frm.RegisteredUser.UserId;
                textBoxPwd.SkinTxt.Text = frm.RegisteredUser.UserPassWord;
                InitUserInfoAndServerInfo(LinkType.Test);
            }
        }

        #endregion

        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a successful login the form closes with no prompt; otherwise the close is
            // cancelled unless the user answers Yes.
            if (_mIsLoginExit)
            {
                e.Cancel = false;
                return;
            }
            //关闭时提示是否确认
            if (MessageBoxEx.Show("确定要退出系统吗?", @"温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        private void LoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the SocketManager handlers because SocketManager.Instance outlives this
            // form.
            SocketManager.Instance.SocketErrorHandle -= Instance_SocketErrorHandle;
            SocketManager.Instance.MessageMessageNotifyHandle -= Instance_LoginMessageMessageNotifyHandle;
            SocketManager.Instance.MessageSegmentHandle -= Instance_MessageSegmentHandle;

            automaticUpdater.ReadyToBeInstalled -= automaticUpdater_ReadyToBeInstalled;
            automaticUpdater.CloseAppNow -= automaticUpdater_CloseAppNow;
            automaticUpdater.UpToDate -= automaticUpdater_UpToDate;
            automaticUpdater.CheckingFailed -= automaticUpdater_CheckingFailed;
        }

        /// <summary>
        /// 选择实盘
        /// </summary>
        private void rbtActive_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to live mode hides registration, drops any manual server choice and
            // rebuilds both menus.
            btnRegister.Visible = false;
            SelectNet = false;
            textBoxId.SkinTxt.Clear();
            textBoxPwd.SkinTxt.Clear();
            InitUserInfoAndServerInfo(LinkType.Active);
        }
        /// <summary>
        /// 选择模拟
        /// </summary>
        private void rbtTest_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to simulated mode shows registration as the config allows and also resets
            // the server choice to automatic.
            btnRegister.Visible = ClientConfigUnity.Instance.ClientPlatform.UiLoginCf.UserRegister;
            textBoxId.SkinTxt.Clear();
            textBoxPwd.SkinTxt.Clear();
            SelectNet = false;
            InitUserInfoAndServerInfo(LinkType.Test);
        }

        private void GetNetAgencyWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker runs the address and provider lookup off the UI thread, and its
            // completion handler then starts the login.
            StartGetNetAgency();
        }
        private void GetNetAgencyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartLogin();
        }

        //获取用户网络运营商
        private void GetNetAgency(string strPage)
        {
            // Checks the page text for provider markers in a fixed order, and the first group that
            // matches sets netAgency. If none match, the earlier value stays.
            if ((strPage.IndexOf("CHINANET") != -1) || (strPage.IndexOf("China Telecom") != -1))
            {
                netAgency = NetAgency.ChinaTelecom;
                return;
            }
            if ((strPage.IndexOf("UNICOM") != -1) || (strPage.IndexOf("China United Network") != -1) || (strPage.IndexOf("chinaunicom") != -1))
            {
                netAgency = NetAgency.ChinaUnicom;
                return;
            }
            if ((strPage.IndexOf("CMNET") != -1) || (strPage.IndexOf("China Mobile") != -1) || (strPage.IndexOf("chinamobile") != -1))
            {
                netAgency = NetAgency.ChinaUnicom;
                return;
            }
        }
        //获取用户网络运营商
        private void StartGetNetAgency()
        {
            int count = 0;
            bool isok = false;
            //添加用户按钮不可用
            buttonLogin.Enabled = false;
            // Runs two lookups, each with a primary and a backup source tried up to twice: first
            // the public IP address, then, if that worked, a page whose text GetNetAgency scans.
            // Every failed attempt sets the default agency.
            Encoding encoding = Encoding.GetEncoding("utf-8");
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            string retUrl = "https://cgi1.apnic.net/cgi-bin/myip-js.pl";
            while (count < 2 && !isok)
            {
                try
                {
                    request = (HttpWebRequest)HttpWebResponseUtility.CreatePostHttpResponse(retUrl, null, null, null, encoding, null);
                    response = request.GetResponse() as HttpWebResponse;
                    var cookieheader = response.Headers["Set-Cookie"];
                    using (var sr = new StreamReader(response.GetResponseStream()))
                    {
                        var strValue = sr.ReadToEnd();
                        var length = strValue.Length;
                        var j = strValue.IndexOf("'");
                        // Takes the text after the first single quote and drops the last three
                        // characters. For a 10-character reply with the quote at index 2,
                        // Substring(3, 4) returns indices 3 to 6.
                        IpAddress = strValue.Substring(j + 1, length - j - 4);
                        isok = true;
                    }
                }
                catch
                {
                    count++;
                    //默认联通
                    netAgency = NetAgency.ChinaUnicom;
                    if (response != null)
                    {
                        response.Close();
                    }
                }
            }
            if (!isok)
            {
                count = 0;
                retUrl = "http://submit.apnic.net/templates/yourip.html";
                while (count < 2 && !isok)
                {
                    try
                    {
                        request = (HttpWebRequest)HttpWebResponseUtility.CreatePostHttpResponse(retUrl, null, null, null, encoding, null);
                        response = request.GetResponse() as HttpWebResponse;
                        var cookieheader = response.Headers["Set-Cookie"];
                        using (var sr = new StreamReader(response.GetResponseStream()))
                        {
                            var strValue = sr.ReadToEnd();
                            var strLkString = "[<strong>";
                            var i = strValue.IndexOf(strLkString);
                            var j = strValue.IndexOf("</strong>]");
                            // The address is the text between the "[<strong>" marker and the
                            // following "</strong>]" marker.
                            IpAddress = strValue.Substring(i + strLkString.Length, j - i - strLkString.Length);
                            isok = true;
                        }
                    }
                    catch
                    {
                        count++;
                        //默认联通
                        netAgency = NetAgency.ChinaUnicom;
                        if (response != null)
                        {
                            response.Close();
                        }
                    }
                }
            }
            // The provider lookup runs only when an address was found; otherwise netAgency keeps
            // its value and the title shows the default address.
            if (isok)
            {
                isok = false;

                count = 0;
                retUrl = "http://ipwhois.cnnic.cn/bns/query/Query/ipwhoisQuery.do?queryOption=ipv4&txtquery=" + IpAddress;
                while (count < 2 && !isok)
                {
                    try
                    {
                        request = (HttpWebRequest)HttpWebResponseUtility.CreatePostHttpResponse(retUrl, null, null, null, encoding, null);
                        response = request.GetResponse() as HttpWebResponse;
                        var cookieheader = response.Headers["Set-Cookie"];
                        using (var sr = new StreamReader(response.GetResponseStream()))
                        {
                            var strValue = sr.ReadToEnd();
                            GetNetAgency(strValue);
                            isok = true;
                        }
                    }
                    catch
                    {
                        count++;
                        //默认联通
                        netAgency = NetAgency.ChinaUnicom;
                        if (response != null)
                        {
                            response.Close();
                        }
                    }
                }
                if (!isok)
                {
                    count = 0;
                    retUrl = "https://cgi1.apnic.net/cgi-bin/jwhois.pl";
                    while (count < 2 && !isok)
                    {
                        try
                        {
                            request = (HttpWebRequest)HttpWebResponseUtility.CreatePostHttpResponse(retUrl, null, null, null, encoding, null);
                            response = request.GetResponse() as HttpWebResponse;
                            var cookieheader = response.Headers["Set-Cookie"];
                            using (var sr = new StreamReader(response.GetResponseStream()))
                            {
                                var strValue = sr.ReadToEnd();
                                GetNetAgency(strValue);
                                isok = true;
                            }
                        }
                        catch
                        {
                            count++;
                            //默认联通
                            netAgency = NetAgency.ChinaUnicom;
                            if (response != null)
                            {
                                response.Close();
                            }
                        }
                    }
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            // Adds the address to the title, so each completed lookup adds another suffix.
            Text = Text + @"--IP(" + IpAddress + @")";
            switch (netAgency)
            {
                case NetAgency.ChinaUnicom:
                    textBoxServer.SkinTxt.Text = @"联通服务器";
                    break;
                case NetAgency.ChinaTelecom:
                    textBoxServer.SkinTxt.Text = @"电信服务器";
                    break;
            }
        }
        //ping网速获取网络运营商
        private void PingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Pings the server list of the ticked mode. Without a completed run, netAgency keeps
            // whatever value it had.
            if (rbtActive.Checked)
            {
                CheckNetSpeed(ulistActive);
            }
            else if (rbtTest.Checked)
            {
                CheckNetSpeed(ulistTest);
            }
        }
        //开始登录
        private void PingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartLogin();
        }

        //从服务器列表中获取最快的一个
        private void CheckNetSpeed(List<ServerUrl> ulist)
        {
            // Pings servers in list order, at most seven of them, because i is tested after each
            // ping and the loop breaks once it reaches 6. Null entries are skipped but still
            // counted.
            _listTimeSpeed.Clear();
            int i = 0;
            foreach (var serverUrl in ulist)
            {
                //ping网速
                if (null != serverUrl)
                {
                    NetSpeed(serverUrl.Host, serverUrl.NetAgency);
                }
                if (i > 5)
                    break;
                i++;
            }
            // Sorting puts the fastest reply first. An unreachable server counts as int.MaxValue,
            // so a first entry with that time means every ping failed and the default agency is
            // used.
            _listTimeSpeed.Sort();
            if (_listTimeSpeed.Count > 0
                && _listTimeSpeed[0].Time == int.MaxValue)
            {
                netAgency = NetAgency.ChinaUnicom;
            }
            else
            {
                // The agency of the fastest server is used; SocketManager.Connect then gets the
                // whole list together with that agency.
                netAgency = _listTimeSpeed[0].AgencyNet;
            }
        }
        //ping網速
        private void NetSpeed(string ipAdress, NetAgency netagecy)
        {
            var pingSend = new Ping(); //創建到ping網速的對象
            var options = new PingOptions();
            //设置数据包不要分段
            options.DontFragment = true;
            byte[] buffer = Encoding.ASCII.GetBytes("0123456789");
            // Sends one 10-byte ping with a 120 ms timeout and fragmentation disabled, so slow or
            // unreachable hosts are recorded as int.MaxValue.
            PingReply reply = pingSend.Send(ipAdress, 120, buffer, options);//发送Ping请求
            //将速度加入集和
            if (reply.Status == IPStatus.Success)
                _listTimeSpeed.Add(new ItemSpeed(netagecy, reply.RoundtripTime));
            else//失败，记为最大值
                _listTimeSpeed.Add(new ItemSpeed(netagecy, int.MaxValue));

            // Logs the host and the time that was recorded, using int.MaxValue for a failed ping.
            LogManager.GetCurrentClassLogger().Info("Ping Ip Address--{0},Use Time--{1}", ipAdress, (reply.Status == IPStatus.Success ? new ItemSpeed(netagecy, reply.RoundtripTime) : new ItemSpeed(netagecy, int.MaxValue)).Time);
        }

        /// <summary>
        /// Pairs a server's NetAgency with its ping time so that List.Sort can order the results by
        /// time.
        /// </summary>
        [Serializable]
        sealed class ItemSpeed : IComparable
        {
            private long _time;
            private NetAgency _netagency;

            public ItemSpeed(NetAgency netagency, Int64 time)
            {
                _netagency = netagency;
                Time = time;
            }

            public NetAgency AgencyNet
            {
                get { return _netagency; }
                set { _netagency = value; }
            }

            public Int64 Time
            {
                get { return _time; }
                set { _time = value; }
            }

            /// <summary>
            /// Orders by ascending Time. A null or non-ItemSpeed argument, or an equal time,
            /// returns 1; -1 comes back only when the other item's time is larger.
            /// </summary>
            public int CompareTo(object obj)
            {
                ItemSpeed temp = obj as ItemSpeed;
                if (temp == null)
                {
                    return 1;
                }
                if (temp.Time > Time)
                {
                    return -1;
                }
                return 1;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the market agreement text as a modal dialog owned by this form.
            FrmAgreedEnterTheMarket frmAgreedEnterTheMarket = new FrmAgreedEnterTheMarket();
            frmAgreedEnterTheMarket.ShowDialog(this);
        }

        private void link_url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //点击打开连接
            var url = ClientConfigUnity.Instance.ClientPlatform.PlatformWebSite;
            // The link opens only when the config has a website, the same value Ui_isCheck used
            // for the link text.
            if (!string.IsNullOrEmpty(url))
            {
                System.Diagnostics.Process.Start("IExplore.exe", url);
            }
        }
    }
}
