/*
 * Hosts the tabbed order area of the trading client. OnLoad places the position, limit, close,
 * user-info and (when enabled) delivery views on their tabs, while the login-history,
 * system-message and news tabs get theirs the first time they are selected; a status strip carries
 * the account summary. Pushed data enters through UpdatePlatformData, and ProxyMessageData routes
 * each message package by table type to a handler that converts its entities and forwards them to
 * a grid, the client cache or the account summary. Account figures are turned into DictionaryEx
 * entries and queued as MyClassItem work items that refresh the status strip and user-info panel
 * together. The grid fields and the queue are set only in OnLoad, so the update methods need it to
 * have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BlackHen.Threading;
using NBear.Mapping;
using NeoTabControlLibrary;
using NLog;
using NotificationWindow;
using PSTaskDialog;
using MiveDex.ClientBLLV2.Properties;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;

// ReSharper disable InconsistentNaming
namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 订单分类，区别于OrderView
    /// 
    /// 委托订单
    /// 持仓订单
    /// 提货订单
    /// 平仓订单
    /// </summary>
    public sealed partial class OrdersViewHost : UserControl, INotifyPlatformData
    {
        #region 构造相关
        /// <summary>
        /// Created lazily in neoTabWindow1_SelectedIndexChanged; null until its tab is first
        /// selected, and that null check is what stops it being rebuilt.
        /// </summary>
        private NewsHistoryGrid _mNewsHistoryGrid;
        /// <summary>
        /// Lazily created on the first selection of neoTabPage4; a non-null value means the history
        /// has already been loaded once.
        /// </summary>
        private UserLoginHistoryGrid _mUserLogHisGrid;
        /// <summary>
        /// Lazily created on the first selection of neoTabPage5; stays null until then.
        /// </summary>
        private SystemNotifyGrid _mSysNotifyGrid;

        /// <summary>
        /// Set in InitGrid; UpdatePlatformData, AccountInfoNotify and the order handlers
        /// dereference it, so they depend on OnLoad having run.
        /// </summary>
        private PositionOrderGrid _mPosOrderGrid;
        private CloseOrderGrid _mCloseOrderGrid;
        /// <summary>
        /// Created in InitGrid even when the delivery tab is removed, so CompleteAndInitializeData
        /// and DeliveryOrderNotify still find an instance.
        /// </summary>
        private UcDeliveryOrderGrid _deliveryOrderGrid;//提货单列表
        private LimitOrderGrid _mLimitOrderGrid; 

        /// <summary>
        /// Draws the account summary into statusStrip1; it and _mPnlUserAccountInfo receive the
        /// same dictionary in MyClassItem.Perform.
        /// </summary>
        private InitOrderUserExtInfoUi _mInitOrderExpInfo;//顶部账户状态栏
        private PnlUserAccountInfo _mPnlUserAccountInfo; //用户信息

        /// <summary>
        /// Created in OnLoad before InitGrid runs, because InitGrid already queues a refresh
        /// through NoticeUiRefresh.
        /// </summary>
        WorkQueue _work;

        /// <summary>
        /// 当执行初始化化数据完成之后执行
        /// </summary>
        event Action<IPlatformBase> OnUiCompleteNotify;
        /// <summary>
        /// Public wrapper over the private event; InitGrid raises it once, with a null argument,
        /// after the fixed tabs have been filled.
        /// </summary>
        public event Action<IPlatformBase> UiCompleteNotify
        {
            add { OnUiCompleteNotify += value; }
            remove { OnUiCompleteNotify -= value; }
        }

        /// <summary>
        /// Used in OnLoad to write the load timing at Warn level.
        /// </summary>
        private readonly Logger _mlogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Styles are set before InitializeComponent so they already apply when the designer sets
        /// the transparent BackColor and adds the child controls.
        /// </summary>
        public OrdersViewHost()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();
        }

        /// <summary>
        /// 委托单成交提示
        /// </summary>
        /// <param name="pOrderId"></param>
        private void NotifyOrderSuccess(string pOrderId)
        {
            // The sound is queued to the thread pool first, so it starts whether or not the UI
            // thread is busy with the popup.
            PlayOrder();
            BeginInvoke(new MethodInvoker(() =>
                            {

statusStrip1.Focus();
// Replaces the designer-built notifier with a fresh one per fill, so the field always points at
// the newest popup; its title carries the id passed in, for example "单[42]成交通知" for id 42, and it
// stays visible for 3000 ms.
popupNotifier1 = new PopupNotifier { TitleText = "单[" + pOrderId + "]成交通知", ContentText = "你有定单成功，请查看你的定单列表", ShowCloseButton = true, ShowOptionsButton = false, ShowGrip = true, Delay = 3000, AnimationInterval = 10, AnimationDuration = 500, TitlePadding = new Padding(4) { }, ContentPadding = new Padding(2), ImagePadding = new Padding(4), Scroll = true, Image = Resources.Notify_48x48 };

statusStrip1.Focus();
// Runs inside BeginInvoke, so the popup is created and shown on the UI thread even when a fill
// arrives from elsewhere.
popupNotifier1.Popup();
                            }));

        }
        /// <summary>
        /// 当控件在父级第一次加载时触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // With ConcurrentLimit set to 1, MyClassItem work items are performed one at a time,
            // so two account refreshes never update the summary views at once.
            _work = new WorkQueue { ConcurrentLimit = 1 };//工作排序列，确保在第一个工作列真正完成后
            var sw = new StopwatchExtend();
            sw.Start("orderViewHost->OnLoad");


            // The renderer is assigned here rather than in the designer, before the grids are
            // placed on the tabs.
            neoTabWindow1.Renderer = new NeoTabControlLibrary.Renderer.SizDotNET.SizDotNETRenderer();
            // InitGrid runs before base.OnLoad, so the grids, the completion event and the first
            // account refresh all happen before handlers of the Load event see the control.
            InitGrid();
            base.OnLoad(e);
            sw.End();

            // The StopwatchExtend result covers renderer setup and InitGrid only, not the work
            // queued by them.
            _mlogger.Warn("{0}",sw);
        }


        /// <summary>
        /// Builds the summary strip and fixed grids, decides whether the delivery tab stays, raises
        /// the completion event, pushes the login account figures and opens the first notice if
        /// there is one.
        /// </summary>
        private void InitGrid()
        {
            /*------------顶部contral初始化*/
            _mInitOrderExpInfo = new InitOrderUserExtInfoUi();//交易客户端上部账户信息
            /*------------顶部contral初始化*/


            _mPosOrderGrid = new PositionOrderGrid();//顶部数据状态-发送到
            // Every position refresh feeds both the summary strip directly and the queued path
            // through NoticeUiRefresh.
            _mPosOrderGrid.RefreshOrderNotify += _mInitOrderExpInfo.UiRefresh;
            _mPosOrderGrid.RefreshOrderNotify += NoticeUiRefresh;

            _mCloseOrderGrid = new CloseOrderGrid();
            _mLimitOrderGrid = new LimitOrderGrid();
            _mPnlUserAccountInfo = new PnlUserAccountInfo();

            _deliveryOrderGrid = new UcDeliveryOrderGrid();//提货单列表


            // Must precede the first NoticeUiRefresh below, since the queued MyClassItem writes
            // into the layout this call builds on statusStrip1.
            _mInitOrderExpInfo.InitUiLayout(statusStrip1);

            InitSingleGrid(_mPosOrderGrid, neoTabPage1);
            InitSingleGrid(_mLimitOrderGrid, neoTabPage2);
            InitSingleGrid(_mCloseOrderGrid, neoTabPage3);
            InitSingleGrid(_mPnlUserAccountInfo, neoTabPage7);
            // Platform switch read once at load: when it is off, the page is removed and delivery
            // pushes still go to the detached _deliveryOrderGrid.
            if (ClientConfigUnity.Instance.ClientPlatform.IsDeliveryOrder)
            {
                InitSingleGrid(_deliveryOrderGrid, neoTabPage8); //提货列表
            }
            else
            {
                // neoTabWindow1_SelectedIndexChanged dispatches on the page itself, so removing
                // this page changes no case.
                neoTabWindow1.Remove(neoTabPage8);
            }



            // Raised only after all fixed grids are on their tabs, so subscribers can rely on them
            // being present.
            if (OnUiCompleteNotify != null)
                OnUiCompleteNotify(null);

            // When the login config is missing, no initial figures are queued and the summary
            // keeps whatever InitUiLayout drew.
            var clientInfo = ULogin.Instance.CurrentLoginUserClientConfig();
            if (clientInfo != null)
            {
                // AccountName and UserId both take Col_Nva_UserID; this startup dictionary is the
                // only one shown that carries the user fields, later account pushes send only the
                // three capital values.
                var dr = new DictionaryEx<OrderInfoExpUiTypes>
                {
                    {OrderInfoExpUiTypes.AmountOfMoney, clientInfo.UserAccountInfo.Col_Dec_AmountOfMoney},
                    {OrderInfoExpUiTypes.FrozenCapital, clientInfo.UserAccountInfo.Col_Dec_FrozenCapital},
                    {OrderInfoExpUiTypes.OccupiedCapital, clientInfo.UserAccountInfo.Col_Dec_OccupiedCapital},
                    {OrderInfoExpUiTypes.UserId, clientInfo.UserInfo.Col_Nva_UserID},
                    {OrderInfoExpUiTypes.AccountName, clientInfo.UserInfo.Col_Nva_UserID},
                    {OrderInfoExpUiTypes.UserName, clientInfo.UserInfo.Col_Nva_UserName}
                };
                NoticeUiRefresh(dr);
            }
            // Runs after the grids are placed, so a notice dialog can open over a filled view.
            UiShowNotice();
        }

        /// <summary>
        /// Only enqueues; the dictionary is read later when the queue performs the item, so callers
        /// should not reuse it afterwards.
        /// </summary>
        private void NoticeUiRefresh(DictionaryEx<OrderInfoExpUiTypes> e)
        {
            _work.Add(new MyClassItem(e, _mInitOrderExpInfo, _mPnlUserAccountInfo));
        }

        /// <summary>
        /// Work item holding one dictionary and both summary views; Perform refreshes the strip
        /// first, then the user-info panel, with the same data.
        /// </summary>
        private class MyClassItem : WorkItem
        {
            private readonly InitOrderUserExtInfoUi _orderUserExtInfoUi;
            private readonly PnlUserAccountInfo _pnlUserAccountInfo;

            private readonly DictionaryEx<OrderInfoExpUiTypes> _rObjects;


           public MyClassItem(DictionaryEx<OrderInfoExpUiTypes> e, InitOrderUserExtInfoUi initOrderUserExtInfoUi, PnlUserAccountInfo userAccountInfo)
            {
                _orderUserExtInfoUi = initOrderUserExtInfoUi;
                _pnlUserAccountInfo = userAccountInfo;
                _rObjects = e;
            }

            public override void Perform() { _orderUserExtInfoUi.UiRefresh(_rObjects); _pnlUserAccountInfo.UiRefresh(_rObjects); }
        }

        /// <summary>
        /// Shows at most one notice: the first entry of the login config's notice list that is a
        /// Tb_Notice. Returns silently when the config or the list is null or the list is empty.
        /// </summary>
        private void UiShowNotice()
        {
            var clientInfo = ULogin.Instance.CurrentLoginUserClientConfig();
            if (clientInfo == null) return;
            var notice = clientInfo.Notice;
            if (notice == null) return;
            var tbNoticeList = new List<IPlatformBase>();
            foreach (Tb_Notice platformBase in notice)
            {
                tbNoticeList.Add(platformBase);
            }

            if (notice.Count > 0)
            {
                // For example, with three notices the list filters to three Tb_Notice items and
                // only pt[0] is opened; the rest are reachable through the system-message tab.
                var pt = tbNoticeList.Select(o => o as Tb_Notice).Where(o => o != null).ToList();
                if (pt.Count > 0)
                {
                    var result = pt[0];
                    PlayOrder();
                    // Called directly rather than through a click event, reusing the same
                    // open-the-dialog path.
                    popupNotifier1_Click(popupNotifier1, result);
                }
            }


        }

        /// <summary>
        /// Hides the current notifier and opens the notice in a modal FrmViewNoticecs;
        /// non-Tb_Notice arguments stop after the hide.
        /// </summary>
        void popupNotifier1_Click(PopupNotifier o, IPlatformBase e)
        {
            popupNotifier1.Click -= popupNotifier1_Click;
            popupNotifier1.Hide();
            var tbNotice = e as Tb_Notice;
            if (tbNotice == null) return;
            MethodInvoker methodInvoker = () =>
                        {
                            var from = new FrmViewNoticecs(tbNotice);
                            from.ShowDialog();
                        };
            // Posted with BeginInvoke so the modal dialog opens after the current call returns
            // instead of blocking it.
            BeginInvoke(methodInvoker);
        }
        /// <summary>
        /// Places a view on a tab through neoTabWindow1.Invoke, which blocks the caller until
        /// ShowAsyncShowGrid has run on the control's UI thread.
        /// </summary>
        private void InitSingleGrid(UserControl pGView, NeoTabPage pTabPage)
        {
            neoTabWindow1.Invoke(new InvokeAsyncShowGridHandle(ShowAsyncShowGrid)
                                                   , new object[] { pGView, pTabPage });
        }

        delegate void InvokeAsyncShowGridHandle(Control pGView, NeoTabPage pTabPage);

        /// <summary>
        /// Clearing the page first means each tab holds exactly one view, the last one placed; the
        /// view is docked to fill the page.
        /// </summary>
        private void ShowAsyncShowGrid(Control g, NeoTabPage t)
        {
            t.Controls.Clear();
            g.Dock = DockStyle.Fill;
            t.Controls.Add(g);
        }
        /// <summary>
        /// Same as the UserControl overload; this one is picked for views typed as GridBase.
        /// </summary>
        private void InitSingleGrid(GridBase pGView, NeoTabPage pTabPage)
        {
            neoTabWindow1.Invoke(new InvokeAsyncShowGridHandle(ShowAsyncShowGrid), new object[] { pGView, pTabPage });

        }
        #endregion

        #region 数据更新控制

        /// <summary>
        /// Fire-and-forget: each call queues one playback on the thread pool and returns at once.
        /// </summary>
        private void PlayOrder()
        {
            ThreadPool.QueueUserWorkItem(Play);
        }

        /// <summary>
        /// Static and called with a thread-pool state object it ignores; the sound comes from the
        /// order resource stream.
        /// </summary>
        private static void Play(object o)
        {
            var player = new System.Media.SoundPlayer();
            using (player)
            {
                player.Stream = Resources.order;
                player.Play();
            }
        }

        private void neoTabWindow1_SelectedIndexChanged(object sender, NeoTabControlLibrary.SelectedIndexChangedEventArgs e)
        {
            //0持仓单 3登录历史 4系统消息 5新闻
            int index = Array.IndexOf(new[] { neoTabPage1, neoTabPage2, neoTabPage3, neoTabPage4, neoTabPage5, neoTabPage6 }, e.TabPage);
            switch (index)
            {
                case 0:
                    {
                        Console.WriteLine(@"Case 1");
                        return;
                    }
                // Login history tab, for example index 3 for neoTabPage4: built and filled once;
                // later selections return at the null check above.
                case 3:
                    {
                        if (_mUserLogHisGrid != null) return;
                        _mUserLogHisGrid = new UserLoginHistoryGrid();
                        InitSingleGrid(_mUserLogHisGrid, neoTabPage4); //登录历史

                        if (_mUserLogHisGrid != null)
                        {
                            // Reads the cached history list; entries that are not
                            // TB_UserLoginAndExitHistory are skipped, and an empty result leaves
                            // the new grid unbound.
                            IList<IPlatformBase> tbUserLoginAndExitHistoryList = USPClientDataController.ClientCacheEx.Instance.Get("_UserLoginAndExitHistory");
                            var list1 = new List<TB_UserLoginAndExitHistory>();
                            if (tbUserLoginAndExitHistoryList != null)
                            {
                                foreach (IPlatformBase platformBase in tbUserLoginAndExitHistoryList)
                                {
                                    var pt = platformBase as TB_UserLoginAndExitHistory;
                                    if (pt != null)
                                    {
                                        list1.Add(pt);
                                    }
                                }
                            }
                            if (list1.Count > 0)
                            {
                                _mUserLogHisGrid.Bind(list1);
                            }
                        }
                    }
                    break;
                // System message tab: on first selection the login config's notices are added to
                // the new grid as AddNew; later selections return early.
                case 4:
                    {
                        if (_mSysNotifyGrid != null) return;
                        _mSysNotifyGrid = new SystemNotifyGrid();
                        InitSingleGrid(_mSysNotifyGrid, neoTabPage5); //系统消息

                        var clientInfo = ULogin.Instance.CurrentLoginUserClientConfig();
                        if (clientInfo != null)
                        {
                            if (clientInfo.Notice != null && clientInfo.Notice.Count > 0)
                            {
                                IList<Tb_Notice> notice = clientInfo.Notice;

                                var tbNoticeList = new List<IPlatformBase>();
                                foreach (var platformBase in notice)
                                {
                                    tbNoticeList.Add(platformBase);
                                }

                                if (notice != null && notice.Count > 0)
                                    _mSysNotifyGrid.UpdatePlatformData(tbNoticeList, DataAction.AddNew);
                            }
                        }
                    }
                    break;
                // News tab: only the grid is created and placed; no data is pushed to it here.
                case 5:
                    {
                        if (_mNewsHistoryGrid != null) return;
                        _mNewsHistoryGrid = new NewsHistoryGrid();
                        InitSingleGrid(_mNewsHistoryGrid, neoTabPage6); //新闻咨讯
                    }
                    break;
                default:
                    {
                        Console.WriteLine(@"Default case");
                    }
                    break;
            }

        }

        /// <summary>
        /// This needs OnLoad to have run, because the grids are created in InitGrid.
        /// </summary>
        public void CompleteAndInitializeData()
        {
            // The delivery grid is included even when its tab was removed, because InitGrid always
            // creates it.
            _mPosOrderGrid.CompleteAndInitializeData();
            _mCloseOrderGrid.CompleteAndInitializeData();
            _mLimitOrderGrid.CompleteAndInitializeData();
            _deliveryOrderGrid.CompleteAndInitializeData();
        }
        #endregion

        #region UI更新接口部分
        /// <summary>
        /// List updates sent to the host are ignored; only single-object updates below do anything.
        /// </summary>
        public void UpdatePlatformData(IList<IPlatformBase> pDataList, DataAction pActionBase)
        {
        }

        /// <summary>
        /// pActionBase is not read: price updates always reach the grids as UpDate and message
        /// batches carry their own actions per package.
        /// </summary>
        public void UpdatePlatformData(IPlatformBase pData, DataAction pActionBase)
        {
            if (pData is ImmediatelyPriceExpand)
            {
                // Price ticks go to the position and limit grids only; the close and delivery
                // grids never see them.
                _mPosOrderGrid.UpdatePlatformData(pData, DataAction.UpDate);
                _mLimitOrderGrid.UpdatePlatformData(pData, DataAction.UpDate);
            }
            else if (pData is MessageDataExpand)
            {
                var pMe = pData as MessageDataExpand;
                // Batches with Status false are dropped without sound or any grid update.
                if (pMe.Status)
                {
                    // A force-refresh batch has every package retagged with
                    // DataAction.Refresh. The order grids and
                    // ClientUtilityEntityNetTranNotify then receive that action instead of the one
                    // each package carried.
                    if (pMe.MessageCategory == MessagePackageGroup.ForceRefreshData)
                    {
                        List<MessagePackage> messagePackages = new List<MessagePackage>();
                        foreach (MessagePackage messagePackage in pMe.MessagePackageList)
                        {
                            // The packages are the same objects as before, so the new action is
                            // written into them in place and the rebuilt list only repeats their
                            // order.
                            messagePackage.TableAction = DataAction.Refresh;
                            messagePackages.Add(messagePackage);
                        }
                        pMe.MessagePackageList = messagePackages;

                    }
                    ProxyMessageData(pMe);
                }
            }
        }

        /// <summary>
        /// Delivery pushes always reach the grid as Notify, whatever action the package carried; an
        /// empty conversion leaves the grid as it was.
        /// </summary>
        private void DeliveryOrderNotify(IList<IIPlatformEntity> platformEntities)
        {
            Odr_DeliveryOrder[] dt = ObjectConvertor.ToList<Odr_DeliveryOrder, Odr_DeliveryOrder>(platformEntities).ToArray();

            if (dt != null && dt.Length > 0)
            {
                var ps = new List<IPlatformBase>(128);
                foreach (Odr_DeliveryOrder deliveryOrder in dt)
                {
                    ps.Add(deliveryOrder);
                }
                _deliveryOrderGrid.UpdatePlatformData(ps, DataAction.Notify);
            }

        }

        /// <summary>
        /// Uses only the first entity; callers guarantee at least one, since ProxyMessageData skips
        /// empty packages and ClientUtilityEntityNetTranNotify passes a one-item list.
        /// </summary>
        private void AccountInfoNotify(IList<IIPlatformEntity> pAccountInfo)
        {
            TB_AccountInfo accountInfo = pAccountInfo[0] as TB_AccountInfo;
            if (accountInfo != null)
            {
                // An account record without a user GUID changes nothing, neither the floating
                // profit nor the summary.
                if (!string.IsNullOrEmpty(accountInfo.Col_Nva_UserInfo_UserGUID))
                {
                    var dr = new DictionaryEx<OrderInfoExpUiTypes>();
                    // The position grid gets the new balance directly for its floating-profit
                    // calculation before the summary refresh is queued.
                    _mPosOrderGrid.CalculateFloatingProfitForAvailableUseMoney(accountInfo.Col_Dec_AmountOfMoney);
                    dr.Add(OrderInfoExpUiTypes.FrozenCapital, accountInfo.Col_Dec_FrozenCapital);
                    dr.Add(OrderInfoExpUiTypes.AmountOfMoney, accountInfo.Col_Dec_AmountOfMoney);
                    dr.Add(OrderInfoExpUiTypes.OccupiedCapital, accountInfo.Col_Dec_OccupiedCapital);

                    // Only the three capital entries are sent, so the user id and name shown since
                    // startup are not touched by account pushes.
                    NoticeUiRefresh(dr);
                }

            }

        }

        /// <summary>
        /// Handles a pushed client config, using only the first entity; a first entity of another
        /// type makes the whole package a no-op.
        /// </summary>
        private void ClientUtilityEntityNetTranNotify(IList<IIPlatformEntity> pClientNotice, DataAction pAction)
        {
            var netTran = pClientNotice[0] as ClientUtilityEntityNetTran;
            if (netTran != null)
            {
                IList<IPlatformBase> sw = new[] { netTran };

                switch (pAction)
                {
                    case DataAction.AddNew:
                    case DataAction.UpDate:
                    case DataAction.Refresh:
                        {
                            // Removed before Add so the cache holds only the newly pushed config
                            // under this key. AddNew, UpDate and Refresh all replace it;
                            // any other action leaves the cache as it was.
                            ClientCacheEx.Instance.Remove(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString());
                            ClientCacheEx.Instance.Add(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString(), sw);
                            var collection = new List<IIPlatformEntity>();
                            if (netTran.UserAccountInfo != null)
                            {
                                #region 更新账户信息
                                // The embedded account record takes the same path as a direct
                                // AccountInfo push, refreshing floating profit and the queued
                                // summary.
                                collection.Add(netTran.UserAccountInfo);
                                AccountInfoNotify(collection);
                                #endregion
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Converts the package to position orders and forwards them with the package's own action;
        /// an empty conversion sends nothing.
        /// </summary>
        private void PositionOrderNotify(IList<IIPlatformEntity> pPosOrderList, DataAction pAction)
        {
            Odr_PositionOrder[] positions = ObjectConvertor.ToList<Odr_PositionOrder, Odr_PositionOrder>(pPosOrderList).ToArray();
            if (positions.Length > 0)
            {
                var ps = new List<IPlatformBase>(128);
                foreach (var position in positions)
                {
                    ps.Add(position);
                }
                _mPosOrderGrid.UpdatePlatformData(ps, pAction);

            }
        }

        /// <summary>
        /// 计算爆仓几个单，显示提示
        /// </summary>
        /// <param name="pPosOrderList"></param>
        private void ForcedLiquidationOrderNotify(IList<IIPlatformEntity> pPosOrderList)
        {
            // Read on the calling thread, before the dialog is posted; a missing config or user
            // info shows empty name and id fields.
            var clientEntityInfo = ULogin.Instance.CurrentLoginUserClientConfig();
            BeginInvoke(new MethodInvoker(() =>
                                              {
                                                  // The position grid is cleared before the dialog
                                                  // shows, so it is empty while the user reads the
                                                  // message.
                                                  _mPosOrderGrid.Clear();
                                                  cTaskDialog.ForceEmulationMode = false;
                                                  cTaskDialog.EmulatedFormWidth = 450;
                                                  string msg = string.Format("用户：{0}，登录Id：{1}，已经爆仓；"
                                                                             , (clientEntityInfo != null && clientEntityInfo.UserInfo != null ? clientEntityInfo.UserInfo.Col_Nva_UserName : string.Empty)
                                                                              , (clientEntityInfo != null && clientEntityInfo.UserInfo != null ? clientEntityInfo.UserInfo.Col_Nva_UserID : string.Empty)
                                                                              );
                                                  // The count is the number of entities in the
                                                  // package, for example three entities give "爆仓单数：3".
                                                  cTaskDialog.MessageBox(this, "爆仓操作提示", msg,
                                                    string.Format("爆仓单数：{0}", pPosOrderList.Count),
                                                   eTaskDialogButtons.OK, eSysIcons.Information);

                                              }));
        }

        /// <summary>
        /// Converts to close orders and forwards them with the package's action; nothing is sent
        /// for an empty conversion.
        /// </summary>
        private void CloseOrderNotify(IList<IIPlatformEntity> pCloseOrderList, DataAction pAction)
        {
            Odr_CloseOrder[] closeOrders = ObjectConvertor.ToList<Odr_CloseOrder, Odr_CloseOrder>(pCloseOrderList).ToArray();
            if (closeOrders.Length > 0)
            {
                var ps = new List<IPlatformBase>();
                foreach (var closeOrder in closeOrders)
                {
                    ps.Add(closeOrder);
                }
                _mCloseOrderGrid.UpdatePlatformData(ps, pAction);
            }
        }

        /// <summary>
        /// Caches the first TbPolicyOptions under the TbPolicyOptionsAvailable key, replacing any
        /// earlier entry, then copies it into the cached client config.
        /// </summary>
        private void PolicyOptionsNotify(IList<IIPlatformEntity> pTbPolicyOptionsList)
        {
            var available = pTbPolicyOptionsList[0] as TbPolicyOptions;
            if (available != null)
            {
                IList<IPlatformBase> acceptParams = new[] { available };

                ClientCacheEx.Instance.Remove(TsNetDataTablesType.TbPolicyOptionsAvailable.ToString());
                ClientCacheEx.Instance.Add(TsNetDataTablesType.TbPolicyOptionsAvailable.ToString(), acceptParams);

                IList<IPlatformBase> tbUserClientConfigList = ClientCacheEx.Instance.Get(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString());
                if (tbUserClientConfigList != null && tbUserClientConfigList.Count > 0)
                {
                    var netClientConfig = tbUserClientConfigList[0] as ClientUtilityEntityNetTran;
                    if (netClientConfig != null)
                    {
                        netClientConfig.PolicyOptions = available;
                        IIPlatformEntity[] platformEntities = new IIPlatformEntity[] { netClientConfig };
                        // Re-running the client-config handler with UpDate recaches the modified
                        // config and, when it holds account info, refreshes the account figures
                        // too.
                        ClientUtilityEntityNetTranNotify(platformEntities, DataAction.UpDate);
                    }
                }
            }
        }
        /// <summary>
        /// Converts to limit orders and forwards them with the package's action; nothing is sent
        /// for an empty conversion.
        /// </summary>
        private void LimitOrderNotify(IList<IIPlatformEntity> pLimitOrderList, DataAction pAction)
        {
            Odr_LimitOrder[] limitOrders = ObjectConvertor.ToList<Odr_LimitOrder, Odr_LimitOrder>(pLimitOrderList).ToArray();
            if (limitOrders.Length > 0)
            {
                var ps = new List<IPlatformBase>();
                foreach (var limitOrder in limitOrders)
                {
                    ps.Add(limitOrder);
                }
                _mLimitOrderGrid.UpdatePlatformData(ps, pAction);
            }
        }

        /// <summary>
        /// 一些自动生成的消息提示
        /// </summary>
        /// <param name="pMessage"></param>
        private void MessageNotify(IList<IIPlatformEntity> pMessage)
        {
            // Only the first converted message matters: its title becomes the id shown in the fill
            // popup, the others are dropped.
            MessageNotify[] messages = ObjectConvertor.ToList<MessageNotify, MessageNotify>(pMessage).ToArray();

            if (messages.Length > 0)
            {
                NotifyOrderSuccess(messages[0].MessageTitle);
            }
        }

        private void ForceRefreshDataNotify(IList<IIPlatformEntity> pMessage)
        {
            // Uses the first entity only; each non-null order list inside it is sent to its grid
            // as UpDate, and null lists leave that grid untouched.
            var message = pMessage[0] as ForceRefreshData;
            if (message != null)
            {
                if (message.CloseOrder != null)
                {
                    var ps = new List<IPlatformBase>();
                    foreach (var closeOrder in message.CloseOrder)
                    {
                        ps.Add(closeOrder);
                    }
                    _mCloseOrderGrid.UpdatePlatformData(ps, DataAction.UpDate);
                }
                if (message.LimitOrder != null)
                {
                    var ps = new List<IPlatformBase>();
                    foreach (var limitOrder in message.LimitOrder)
                    {
                        ps.Add(limitOrder);
                    }
                    _mLimitOrderGrid.UpdatePlatformData(ps, DataAction.UpDate);
                }
                if (message.PositionOrder != null)
                {
                    var ps = new List<IPlatformBase>(128);
                    foreach (var positionOrder in message.PositionOrder)
                    {
                        ps.Add(positionOrder);
                    }
                    _mPosOrderGrid.UpdatePlatformData(ps, DataAction.UpDate);
                }
            }
        }

        #endregion

        /// <summary>
        /// Plays the order sound once per batch, even when no package ends up handled, then
        /// dispatches each package in list order.
        /// </summary>
        private void ProxyMessageData(MessageDataExpand pMs)
        {

            PlayOrder();
            foreach (MessagePackage messagePackage in pMs.MessagePackageList)
            {
                // Packages with null or empty Values are skipped, which is what lets the per-table
                // handlers read Values[0] without a count check.
                if (messagePackage.Values != null && messagePackage.Values.Count > 0)
                {
                    switch (messagePackage.TablesTypes)
                    {
                        case TsNetDataTablesType.AccountInfo:
                            AccountInfoNotify(messagePackage.Values);
                            break;
                        case TsNetDataTablesType.CloseOrder:
                            CloseOrderNotify(messagePackage.Values, messagePackage.TableAction);
                            break;
                        case TsNetDataTablesType.LimitOrder:
                            LimitOrderNotify(messagePackage.Values, messagePackage.TableAction);
                            break;
                        case TsNetDataTablesType.PositionOrder:
                            PositionOrderNotify(messagePackage.Values, messagePackage.TableAction);
                            break;
                        case TsNetDataTablesType.ForcedLiquidation:
                            ForcedLiquidationOrderNotify(messagePackage.Values);
                            break;

                        case TsNetDataTablesType.MessageNotify:
                            MessageNotify(messagePackage.Values);
                            break;
                        case TsNetDataTablesType.ClientUtilityEntityNetTran:
                            ClientUtilityEntityNetTranNotify(messagePackage.Values, messagePackage.TableAction);
                            break;
                        case TsNetDataTablesType.TbPolicyOptions:
                            PolicyOptionsNotify(messagePackage.Values);
                            break;
                        case TsNetDataTablesType.TbPolicyOptionsAvailable:
                            // A TbPolicyOptionsAvailable package is read as a TbSystemConfig and
                            // written into the cached client config in place; unlike
                            // PolicyOptionsNotify, nothing is recached or refreshed.
                            IList<IPlatformBase> clientConfigs = ClientCacheEx.Instance.Get(TsNetDataTablesType.ClientUtilityEntityNetTran.ToString());
                            if (clientConfigs != null && clientConfigs.Count > 0)
                            {
                                var clientConfig = clientConfigs[0] as ClientUtilityEntityNetTran;
                                if (clientConfig != null && messagePackage.Values != null && messagePackage.Values.Count > 0)
                                {
                                    var systemConfig = messagePackage.Values[0] as TbSystemConfig;
                                    if (systemConfig != null)
                                    {
                                        clientConfig.SystemConfig = systemConfig;
                                    }
                                }
                            }
                            break;
                        case TsNetDataTablesType.ForceRefreshData:
                            ForceRefreshDataNotify(messagePackage.Values);
                            break;
                        // Delivery packages are routed even when the delivery tab was removed;
                        // they update the detached grid.
                        case TsNetDataTablesType.DeliveryOrder:
                            DeliveryOrderNotify(messagePackage.Values);
                            break;
                    }
                }

            }
        }
    }
}
