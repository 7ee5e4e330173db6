using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NeoTabControlLibrary;
using NeoTabControlLibrary.Renderer.SizDotNET;
using MiveDex.ClientBLLV2.Properties;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.ClientGraphicsView;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UniversalV2;
using MiveDex.UPracticalClientV2;
using NBear.Mapping;
using System.Drawing;
using System.Threading;
using VS2008StripRenderingLibrary;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    public sealed class ChartViewHost : UserControl, INotifyPlatformData
    {
        /// <summary>
        /// 主图主动请求数据回调
        /// </summary>
        public Action<CandleKind> ShowMark;

        #region Field
        private List<TeeChartHostV2> _mChartHostList;
        private readonly MonitoredBindingList<ViewStockItem> _stockItems;
        private ImmediatelyPriceExpand _lasPriceExpand; //实时报价
        /// <summary>
        /// 数据请求作持类
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="stockItems"></param>
        public ChartViewHost(MonitoredBindingList<ViewStockItem> stockItems)
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            _backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            InitializeComponent();
            _stockItems = stockItems;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            neoTabWindow1.Renderer = new SizDotNETKLineRenderer { IsSupportPageClose = true };
            toolStripbtnAsk.DisplayStyle = ToolStripItemDisplayStyle.None;
            toolStripbtnBid.DisplayStyle = ToolStripItemDisplayStyle.None;

            neoTabWindow1.SelectedIndexChanged += neoTabWindow1_SelectedIndexChanged;

            m_timeTrendControl.Visible = false;
        }

        /// <summary>
        /// 初始化控件和数据
        /// </summary>
        public void Init()
        {
            m_timeTrendControl.Init();
        }

        public void ShowOrHideTimeTrend()
        {
            m_timeTrendControl.Visible = !m_timeTrendControl.Visible;
        }

        public bool TimeTrendVisiable
        {
            get { return m_timeTrendControl.Visible; }
        }

        /// <summary>
        /// 接收时分成交量的值
        /// </summary>
        /// <param name="quantity"></param>
        public void ReceiveTimeTrendQuantity(TimeTrendQuantity quantity)
        {
            m_timeTrendControl.ReceiveTimeTrendQuantity(quantity);
        }

        private void neoTabWindow1_SelectedIndexChanged(object sender, NeoTabControlLibrary.SelectedIndexChangedEventArgs e)
        {
            var pageData = e.TabPage.Tag as PageDataContext;
            if (pageData == null || pageData.Stock == null)
            {
                return;
            }
            ShowMark(pageData.LineType);
            NoticePrice(SymbolContainer.Instance.GetSymbolByCommInfoGuid(pageData.Stock.CommodityGuid));

            //请求成交历史数据
            if (pageData.Stock.GoodsId != m_timeTrendControl.GoodID)
            {
                TimeTrendRequestEntity trendEntity = new TimeTrendRequestEntity();
                trendEntity.GoodsId = pageData.Stock.GoodsId;
                m_timeTrendControl.GoodID = pageData.Stock.GoodsId;

                bool b = SocketManager.Instance.SendMessage<TimeTrendRequestEntity>(trendEntity);// 发送消息给服务器
                m_timeTrendControl.SetName(pageData.Stock.ProductNameText);
                m_timeTrendControl.Change();
                NLog.LogManager.GetCurrentClassLogger().Fatal("请求成交历史 GoodID:{0} 状态{1}",
                                                          pageData.Stock.GoodsId.ToString(),
                                                          b.ToString());
            }
        }

        #region 处理K线滑动时数据
        private delegate void InvokeCandleShowSingleHandle(CandleEntityNet candleEntity);

        private void CandleShowSingleHandle(CandleEntityNet e)
        {
            vS2008ToolStrip1.BeginInvoke(new Action<CandleEntityNet>(e1 =>
             {
                 ts_C.Text = string.Format("{0:0.00}", e1.C);
                 ts_H.Text = string.Format("{0:0.00}", e1.H);
                 ts_L.Text = string.Format("{0:0.00}", e1.L);
                 ts_O.Text = string.Format("{0:0.00}", e1.O);
                 ts_Time.Text = e1.T.ToString("yy-MM-dd HH:mm:ss");
             }), e);
        }

        /// <summary>
        /// 根据K线滑动时显示 开，高，低，收等数据
        /// </summary>
        /// <param name="candleEntity"></param>
        private void mTeeChartHost_OnCandleShowSingleHandle(CandleEntityNet candleEntity)
        {
            vS2008ToolStrip1.Invoke((InvokeCandleShowSingleHandle)CandleShowSingleHandle, candleEntity);
        }
        #endregion

        /// <summary>
        /// 校阅批注开仓平仓快捷键
        /// </summary>
        /// <param name="btnName"></param>
        public void NormalShortCut(string btnName)
        {
            if (CvNormalShortCutHandler != null)
            {
                CvNormalShortCutHandler(btnName);
            }
        }

        /// <summary>
        ///  技术指标
        /// </summary>
        /// <param name="style"></param>
        public void LineShortCut(FunctionStyle style)
        {
            if (CvLineShortCutHandler != null)
            {
                CvLineShortCutHandler(style);
            }
        }
        /// <summary>
        ///K线
        /// </summary>
        /// <param name="candleKind"></param>
        public void CandleShortCut(CandleKind candleKind)
        {
            if (CvCandleShortCutHandler != null)
            {
                CvCandleShortCutHandler(candleKind);
            }
        }

        public Action<FunctionStyle> CvLineShortCutHandler;
        public Action<CandleKind> CvCandleShortCutHandler;
        public Action<string> CvNormalShortCutHandler;

        #region 增加commodityGuid切换控件
        /// <summary>
        /// 切换控件
        /// </summary>
        /// <param name="stock"></param>
        public void ShowTabText(ViewStockItem stock)
        {
            if (stock == null)
            {
                return;
            }
            bool hasFinded = false;
            foreach (NeoTabPage page in neoTabWindow1.TabPages)
            {
                var pageData = page.Tag as PageDataContext;
                if (pageData == null || pageData.Stock == null)
                {
                    continue;
                }
                if (pageData.Stock.GoodsId == stock.GoodsId)
                {
                    page.Text = string.Format("{0}线 - {1}", pageData.LineType, stock.ProductNameText);
                    m_timeTrendControl.SetName(stock.ProductNameText);
                    neoTabWindow1.SelectedIndex = neoTabWindow1.TabPages.GetChildIndex(page, false);
                    hasFinded = true;
                    break;
                }
            }
            if (!hasFinded)
            {
                CreateChartViewTabPage(stock);
            }
        }
        #endregion

        private void CreateChartViewTabPage(ViewStockItem stock)
        {
            var kind = CandleKind.Mn;
            var page = new NeoTabPage { AutoScroll = true, BackColor = System.Drawing.Color.Transparent, IsCloseable = true, Text = string.Format("{0}线 - {1}", kind, stock.ProductNameText) };

            m_timeTrendControl.SetName(stock.ProductNameText);

            page.ToolTipText = stock.ProductNameText;
            neoTabWindow1.Controls.Add(page);

            var mTeeChartHost = new TeeChartHostV2 { UiKCandleConfig = ClientConfigUnity.Instance.ClientPlatform.UiKCandleCf };

            //请求数据K线历史数据
            mTeeChartHost.ShowCandle += GetCandleFromServer;

            mTeeChartHost.Dock = DockStyle.Fill;
            page.Controls.Clear();
            page.Controls.Add(mTeeChartHost);
            mTeeChartHost.Kind = CandleKind.Mn;
            mTeeChartHost.OnCandleShowSingleHandle += mTeeChartHost_OnCandleShowSingleHandle;
            mTeeChartHost.ShowLineStyleHandle += mTeeChartHost_ShowLineStyleHandle;
            CvCandleShortCutHandler += mTeeChartHost.SwitchCandleHandler;
            CvLineShortCutHandler += mTeeChartHost.ShowIndicatorLineHandler;
            CvNormalShortCutHandler += mTeeChartHost.MShortCutHandler;
            ShowMark += mTeeChartHost.MarkCandleTsmi;
            page.Tag = new PageDataContext(mTeeChartHost, stock, kind);
            neoTabWindow1.SelectedIndex = neoTabWindow1.TabPages.IndexOf(page);
            var userInfo = ULogin.Instance.CurrentLoginUserClientConfig();
            if (userInfo != null && !string.IsNullOrEmpty(userInfo.UserInfo.Col_Nva_UserGUID) && userInfo.SystemConfig != null)
            {

                if (stock.GoodsId == userInfo.SystemConfig.ColIntDefaultGoodsId && userInfo.SystemConfig.ColIntDefaultGoodsId != null)//处理默认商品
                {
                    var tempList = ClientCacheEx.Instance.Get("_" + typeof(CandleEntityNet).Name);
                    if (tempList != null)
                    {
                        var mList = new List<CandleEntityNet>();
                        foreach (var item in tempList)
                        {
                            var candle = item as CandleEntityNet;
                            if (candle != null)
                            {
                                mList.Add(candle);
                            }
                        }
                        SymbolHistoryExpand(mList, CandleKind.Mn);
                    }
                }
                else
                {
                    GetCandleFromServer(CandleKind.Mn, stock.GoodsId);
                }
            }
        }
        #region 更新最新报价
        private void UpdatePrice(ImmediatelyPriceExpand e)
        {
            if (_backgroundWorker.IsBusy)
                return;

            if (e != null)
            {
                NoticePrice(e);

                _lasPriceExpand = e;

                if (NotifyPriceTofrmOrder != null)
                    NotifyPriceTofrmOrder(_lasPriceExpand);//通知点击申请子单按钮的界面
            }
            //时分图中的面积图，更新的时候用
            m_timeTrendControl.UpdatePrice(e);
        }
        #endregion

        public void UpdatePlatformData(IPlatformBase pSingleData, DataAction pActionBase)
        {
            if (pSingleData is ImmediatelyPriceExpand)
            {
                var e = pSingleData as ImmediatelyPriceExpand;
                foreach (NeoTabPage page in neoTabWindow1.TabPages)
                {
                    var pageData = page.Tag as PageDataContext;
                    if (pageData == null)
                    {
                        continue;
                    }
                    if (e.SymbolId == pageData.Stock.GoodsId)
                    {

                        var mTeeChartHost = pageData.TeeChartHost;

                        mTeeChartHost.BeginInvoke(new UpdateImmPriceHandle(UpdatePrice), e);

                        mTeeChartHost.ChartUpViewShow(e);
                    }

                }
            }
                //取得商品历史数据
            else if (pSingleData is MessageDataExpand)
            {
                var e = pSingleData as MessageDataExpand;
                if (e.MessageCategory == MessagePackageGroup.CategoryChartHistory)
                {

                    if (e.MessagePackageList[0].TablesTypes == TsNetDataTablesType.TimeTrend)
                    {
                        if (e.MessagePackageList.Count > 0 && e.MessagePackageList[0].Values.Count > 0)
                        {
                            m_timeTrendControl.Reset(e.MessagePackageList[0].Values[0] as TimeTrendEntity);
                        }
                    }
                    else
                    {

                        ThreadPool.QueueUserWorkItem(SymbolHistoryExpandQ, e.MessagePackageList);
                    }
                }
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var packages = e.Argument as IEnumerable<MessagePackage>;
            if (packages != null)
                SymbolHistoryExpand(packages);
        }

        /// <summary>
        /// 实例报价
        /// </summary>
        /// <param name="e"></param>
        private void NoticePrice(ImmediatelyPriceExpand e)
        {
            if (e == null)
            {
                return;
            }
            //收集报价让K线保持生长
            ClientCandleCache.Instance.CalculateSymbolForCandle(e);

            if (e.SymbolId != GetGoodsId())//时更新当前页Price
            {
                return;
            }
            var instance = SymbolContainer.Instance.GetSymbolByGoodsId(e.SymbolId);

            if (instance == null)
            {
                toolStripbtnAsk.DisplayStyle = ToolStripItemDisplayStyle.Text;
                toolStripbtnBid.DisplayStyle = ToolStripItemDisplayStyle.Text;
                toolStripbtnAsk.Text = string.Format("卖出{0:N2}", e.Ask);
                toolStripbtnBid.Text = string.Format("买入{0:N2}", SymbolContainer.Instance.GetSymbolByImmPriceMessageId(e.MessageId).Bid ?? e.Ask);
            }
            else
            {
                toolStripbtnAsk.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolStripbtnBid.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                var instanceAsk = SymbolContainer.Instance.GetSymbolByGoodsId(e.SymbolId).Ask;//上一次sk

                if (e.Ask > instanceAsk)
                {
                    toolStripbtnAsk.Font = toolStripbtnBid.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
                    toolStripbtnAsk.Image = toolStripbtnBid.Image = Resources.TriangleUp;
                    toolStripbtnAsk.ForeColor = toolStripbtnBid.ForeColor = Color.Red;
                    toolStripbtnAsk.Text = string.Format("卖出↑{0:N2}", e.Ask);
                    toolStripbtnBid.Text = string.Format("买入↑{0:N2}", SymbolContainer.Instance.GetSymbolByImmPriceMessageId(e.MessageId).Bid ?? e.Ask);
                }
                if (e.Ask < instanceAsk)
                {
                    toolStripbtnAsk.Font = toolStripbtnBid.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
                    toolStripbtnAsk.Image = toolStripbtnBid.Image = Resources.TriangleDown;
                    toolStripbtnAsk.ForeColor = toolStripbtnBid.ForeColor = Color.Green;
                    toolStripbtnAsk.Text = string.Format("卖出↓{0:N2}", e.Ask);
                    toolStripbtnBid.Text = string.Format("买入↓{0:N2}", SymbolContainer.Instance.GetSymbolByImmPriceMessageId(e.MessageId).Bid ?? e.Ask);
                }
                if (e.Ask == instanceAsk)
                {
                    toolStripbtnAsk.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    toolStripbtnBid.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    toolStripbtnAsk.AutoToolTip = true;
                    toolStripbtnAsk.Font = toolStripbtnBid.Font = new Font("Verdana", 8.0f, FontStyle.Regular);
                    toolStripbtnAsk.ForeColor = toolStripbtnBid.ForeColor = Color.Orange;
                    toolStripbtnAsk.Text = string.Format("卖出{0:N2}", e.Ask);
                    toolStripbtnBid.Text = string.Format("买入{0:N2}", SymbolContainer.Instance.GetSymbolByImmPriceMessageId(e.MessageId).Bid ?? e.Ask);
                }
            }
        }

        private void SymbolHistoryExpandQ(object e)
        {
            if (_backgroundWorker != null && !_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync(e);
            }
        }


        /// <summary>
        ///  K线历史数据
        /// </summary>
        /// <param name="pMessageList"></param>
        private void SymbolHistoryExpand(IEnumerable<MessagePackage> pMessageList)
        {
            foreach (var item in pMessageList)
            {
                MessagePackage item1 = item;
                if (item1.Values != null && item1.Values.Count > 0)
                {
                    MethodInvoker showHistory = null;
                    IList<CandleEntityNet> candles = ObjectConvertor.ToList<CandleEntityNet, CandleEntityNet>(item1.Values).ToArray();
                    IList<CandleEntityNet> filterList = new List<CandleEntityNet>();
                    foreach (var g in candles)
                    {
                        filterList.Add(g);
                    }
                    if (filterList.Count > 0)
                    {
                        if (showHistory == null)
                            showHistory = delegate
                            {
                                ShowCandleHistory(filterList, item1.TablesTypes);
                            };
                        BeginInvoke(showHistory);
                    }
                }
            }
        }

        private void ShowCandleHistory(IList<CandleEntityNet> filterList, TsNetDataTablesType type)
        {
            if (filterList == null || filterList.Count == 0) { return; }
            TeeChartHostV2 teeChartHost = null;
            foreach (NeoTabPage page in neoTabWindow1.TabPages)
            {
                var pageData = page.Tag as PageDataContext;
                if (pageData != null && pageData.Stock != null)
                {
                    if (pageData.Stock.GoodsId != filterList[0].S) { continue; }
                    teeChartHost = pageData.TeeChartHost;
                    teeChartHost.ClearCandle();
                    teeChartHost.AddHistory(filterList);//加入历史数据

                    MethodInvoker methodInvoker = delegate
                    {
                        var instance = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pageData.Stock.CommodityGuid);
                        if (instance != null)
                        {
                            UpdatePlatformData(instance, DataAction.DataComplete);
                        }
                    };
                    methodInvoker.BeginInvoke(null, null);
                }
                if (teeChartHost != null)
                {
                    UpdateShowMark(teeChartHost, type);
                }
            }
        }

        private void UpdateShowMark(TeeChartHostV2 teeChartHost, TsNetDataTablesType type)
        {
            switch (type)
            {
                case TsNetDataTablesType.M1History:
                    {
                        teeChartHost.Kind = CandleKind.M1;
                    }
                    break;

                case TsNetDataTablesType.M5History:
                    {
                        teeChartHost.Kind = CandleKind.M5;
                    }
                    break;

                case TsNetDataTablesType.M15History:
                    {
                        teeChartHost.Kind = CandleKind.M15;
                    }
                    break;

                case TsNetDataTablesType.M30History:
                    {
                        teeChartHost.Kind = CandleKind.M30;
                    }
                    break;

                case TsNetDataTablesType.H1History:
                    {
                        teeChartHost.Kind = CandleKind.H1;
                    }
                    break;

                case TsNetDataTablesType.H2History:
                    {
                        teeChartHost.Kind = CandleKind.H2;
                    }
                    break;

                case TsNetDataTablesType.H4History:
                    {
                        teeChartHost.Kind = CandleKind.H4;
                    }
                    break;

                case TsNetDataTablesType.D1History:
                    {
                        teeChartHost.Kind = CandleKind.D1;
                    }
                    break;

                case TsNetDataTablesType.WHistory:
                    {
                        teeChartHost.Kind = CandleKind.W;
                    }
                    break;

                case TsNetDataTablesType.MnHistory:
                    {
                        teeChartHost.Kind = CandleKind.Mn;
                    }
                    break;

                default:
                    break;
            }
            if (ShowMark != null)
            {
                ShowMark(teeChartHost.Kind);
            }
        }

        private delegate void ShowSymbolHistoryExpandHandle(IList<CandleEntityNet> mList, CandleKind kind);

        /// <summary>
        ///  K线历史数据
        /// </summary>
        /// <param name="e"></param>
        private void ShowSymbolHistoryExpand(IList<CandleEntityNet> e, CandleKind kind)
        {
            if (ShowMark != null)
            {
                ShowMark(kind);
            }
            foreach (NeoTabPage page in neoTabWindow1.TabPages)
            {
                var pageData = page.Tag as PageDataContext;
                if (pageData == null || e.Count <= 0 || e[0].S != pageData.Stock.GoodsId)
                {
                    continue;
                }
                var teeChartHost = pageData.TeeChartHost;
                teeChartHost.ClearCandle();
                teeChartHost.AddHistory(e);//加入历史数据

                MethodInvoker methodInvoker = () =>
                {
                    var symbol = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pageData.Stock.CommodityGuid);
                    if (symbol != null)
                    {
                        UpdatePlatformData(symbol, DataAction.DataComplete);
                    }

                    if (teeChartHost.IsShowMa)
                    {
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        dic.Add("PeriodColor", Color.FromArgb(255, 204, 0));
                        dic.Add("PeriodMidColor", Color.FromArgb(0, 255, 255));
                        dic.Add("PeriodMaxColor", Color.FromArgb(204, 204, 204));
                        dic.Add("Period", 12);
                        dic.Add("PeriodMid", 36);
                        dic.Add("PeriodMax", 72);
                        teeChartHost.GetNewLineProperty(FunctionStyle.MA, dic);
                    }
                };
                methodInvoker.BeginInvoke(null, null);
            }
        }
        /// <summary>
        /// K线历史数据
        /// </summary>
        /// <param name="mList"></param>
        /// <param name="kind"></param>
        private void SymbolHistoryExpand(IList<CandleEntityNet> mList, CandleKind kind)
        {
            this.BeginInvoke(new ShowSymbolHistoryExpandHandle(ShowSymbolHistoryExpand), mList, kind);
        }
        /// <summary>
        /// 获取商品id
        /// </summary>
        /// <returns></returns>
        public int GetGoodsId()
        {
            int goodId = 100;
            var pageData = neoTabWindow1.SelectedTab.Tag as PageDataContext;
            if (pageData != null && pageData.Stock != null)
            {
                goodId = pageData.Stock.GoodsId;
            }
            return goodId;
        }

        public void UpdatePlatformData(IList<IPlatformBase> pDataList, DataAction pActionBase)
        {
        }

        #region 属性
        public List<TeeChartHostV2> ChartHostList
        {
            get { return _mChartHostList; }
            set { _mChartHostList = value; }
        }
        #endregion

        #region V2.0

        /// <summary>
        /// 界面载入完成之后，通知加载界面，加载其它数据。
        /// </summary>
        public event Action<IPlatformBase> UiCompleteNotify;


        public void CompleteAndInitializeData()
        {
            neoTabWindow1.TabPages.Clear();
        }

        #endregion

        /// <summary>
        /// 显示状态线条
        /// </summary>
        /// <param name="e"></param>
        private void ShowCandleKindLine(CandleKind e)
        {
            ts_Line.Text = string.Format("{0}线", e);
        }

        /// <summary>
        ///  历史K线报价数据委托
        /// </summary>
        /// <param name="obj"></param>
        private void mTeeChartHost_ShowLineStyleHandle(CandleKind obj)
        {
            if (_backgroundWorker.IsBusy)
            {
                return;
            }
            vS2008ToolStrip1.Invoke(new MethodInvoker(() =>
             {
                 this.BeginInvoke(new Action<CandleKind>(ShowCandleKindLine), obj);
             }));


            NeoTabPage tabPage = neoTabWindow1.SelectedTab;
            if (tabPage == null)
            {
                return;
            }
            var pageData = tabPage.Tag as PageDataContext;
            if (pageData == null)
            {
                return;
            }
            pageData.LineType = obj;
            tabPage.Invoke(new ShowCandleKindHandleInPageHandle(ShowCandleKindHandleInPage), obj, tabPage, pageData);
        }
        private delegate void ShowCandleKindHandleInPageHandle(CandleKind e, NeoTabPage page, PageDataContext data);
        private void ShowCandleKindHandleInPage(CandleKind e, NeoTabPage page, PageDataContext data)
        {
            page.Text = string.Format("{0}线 - {1}", e, data.Stock.ProductNameText);

        }

        /// <summary>
        /// 请求历史K线数据
        /// </summary>
        /// <param name="pCandleKind"></param>
        public void GetCandleFromServer(CandleKind pCandleKind)
        {

            GetCandleFromServer(pCandleKind, GetGoodsId());
        }

        public void GetCandleFromServer(CandleKind pCandleKind, int goodId)
        {

            if (_backgroundWorker.IsBusy)
            {
                return;
            }

            if (goodId != m_timeTrendControl.GoodID)
            {
                TimeTrendRequestEntity trendEntity = new TimeTrendRequestEntity();
                trendEntity.GoodsId = goodId;
                m_timeTrendControl.GoodID = goodId;
                bool b = SocketManager.Instance.SendMessage<TimeTrendRequestEntity>(trendEntity);// 发送消息给服务器

                NLog.LogManager.GetCurrentClassLogger().Fatal("请求成交历史 GoodID:{0} 状态{1}",
                                                              goodId.ToString(),
                                                              b.ToString());
            }


            var userInfo = ULogin.Instance.CurrentLoginUserClientConfig();
            if (userInfo == null)
            {
                MessageBox.Show("你没有登录或者登录已过期。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            switch (pCandleKind)
            {
                case CandleKind.M1:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.M1,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求M1行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.M5:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.M5,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求M5行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.M15:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.M15,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求M15行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.M30:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.M30,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求M30行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.H1:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.H1,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求H1行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.H2:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.H2,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求H2行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.H4:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.H4,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求H4行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.D1:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.D1,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求D1行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.W:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.W,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求周线行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                case CandleKind.Mn:
                    {
                        var entity = new SymbolHistoryRequest
                        {
                            SymbolType = CandleKind.Mn,
                            GoodsId = goodId,
                            UserGuid = userInfo.UserInfo.Col_Nva_UserGUID
                        };
                        var isSend = SocketManager.Instance.SendMessage<SymbolHistoryRequest>(entity);
                        if (!isSend)
                        {
                            MessageBox.Show("请求月线行情历史数据失败，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;

                default:
                    return;
            }
        }
        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="e"></param>
        private void toolStripbtnAsk_Click(object sender, EventArgs e)
        {
            DoOrder(SelectDirection.Ask);
        }
        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="e"></param>
        private void toolStripbtnBid_DoubleClick(object sender, EventArgs e)
        {
            DoOrder(SelectDirection.Bid);
        }
        private void DoOrder(SelectDirection direction)
        {
            var pageData = neoTabWindow1.SelectedTab.Tag as PageDataContext;
            if (pageData == null || pageData.Stock == null)
            {
                return;
            }

            using (var frmOrder = new FrmOrder(pageData.Stock, _lasPriceExpand, direction, OrderType.Postion, _stockItems))
            {
                NotifyPriceTofrmOrder += frmOrder.UpdatePlatformData;
                frmOrder.ShowDialog();
                NotifyPriceTofrmOrder -= frmOrder.UpdatePlatformData;
            }
        }
        private event Action<ImmediatelyPriceExpand> NotifyPriceTofrmOrder;
        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="e"></param>
        private void toolStripbtnBid_Click(object sender, EventArgs e)
        {
            DoOrder(SelectDirection.Bid);
        }

        private delegate void UpdateImmPriceHandle(ImmediatelyPriceExpand e);

        #region 组件设计器生成的代码

        private IContainer components;
        private VS2008BlackToolStrip vS2008ToolStrip1;
        private NeoTabWindow neoTabWindow1;
        private NeoTabPage neoTabPage1;
        private ToolStripLabel ts_Time;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel ts_O;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripLabel ts_C;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel ts_H;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel ts_L;
        private ToolStripLabel ts_Line;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripbtnAsk;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripbtnBid;
        private ToolStripSeparator toolStripButton1;
        private ToolStripButton toolStripBtnSymbol;
        private TimeTrendControl m_timeTrendControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChartViewHost));
            this.neoTabWindow1 = new NeoTabWindow();
            this.neoTabPage1 = new NeoTabPage();
            this.vS2008ToolStrip1 = new VS2008BlackToolStrip();
            this.ts_Line = new ToolStripLabel();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.ts_Time = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.ts_O = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel3 = new ToolStripLabel();
            this.ts_C = new ToolStripLabel();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripLabel4 = new ToolStripLabel();
            this.ts_H = new ToolStripLabel();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripLabel5 = new ToolStripLabel();
            this.ts_L = new ToolStripLabel();
            this.toolStripbtnAsk = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripbtnBid = new ToolStripButton();
            this.toolStripButton1 = new ToolStripSeparator();
            this.toolStripBtnSymbol = new ToolStripButton();
            this.m_timeTrendControl = new TimeTrendControl();
            ((ISupportInitialize)(this.neoTabWindow1)).BeginInit();
            this.neoTabWindow1.SuspendLayout();
            this.vS2008ToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // neoTabWindow1
            // 
            this.neoTabWindow1.Controls.Add(this.neoTabPage1);
            this.neoTabWindow1.Dock = DockStyle.Fill;
            this.neoTabWindow1.DraggingStyle = default(NeoTabWindow.DragDropStyle);
            this.neoTabWindow1.Location = new Point(0, 25);
            this.neoTabWindow1.Name = "neoTabWindow1";
            this.neoTabWindow1.RendererName = null;
            this.neoTabWindow1.SelectedIndex = 0;
            this.neoTabWindow1.Size = new Size(787, 250);
            this.neoTabWindow1.TabIndex = 12;
            this.neoTabWindow1.TooltipRenderer.BarBackgroundColorEnd = Color.Black;
            this.neoTabWindow1.TooltipRenderer.BarBackgroundColorStart = Color.Black;
            this.neoTabWindow1.TooltipRenderer.TitleForeColor = Color.Yellow;
            // 
            // neoTabPage1
            // 
            this.neoTabPage1.AutoScroll = true;
            this.neoTabPage1.BackColor = Color.Black;
            this.neoTabPage1.ForeColor = Color.MediumSlateBlue;
            this.neoTabPage1.IsCloseable = false;
            this.neoTabPage1.Name = "neoTabPage1";
            this.neoTabPage1.Text = "M15线";
            this.neoTabPage1.ToolTipText = "M1线";
            // 
            // vS2008ToolStrip1
            // 
            this.vS2008ToolStrip1.BackColor = Color.Black;
            this.vS2008ToolStrip1.Items.AddRange(new ToolStripItem[] {
            this.ts_Line,
            this.toolStripSeparator5,
            this.toolStripLabel2,
            this.ts_Time,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.ts_O,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.ts_C,
            this.toolStripSeparator3,
            this.toolStripLabel4,
            this.ts_H,
            this.toolStripSeparator4,
            this.toolStripLabel5,
            this.ts_L,
            this.toolStripbtnAsk,
            this.toolStripSeparator6,
            this.toolStripbtnBid,
            this.toolStripButton1,
            this.toolStripBtnSymbol});
            this.vS2008ToolStrip1.Location = new Point(0, 0);
            this.vS2008ToolStrip1.Name = "vS2008ToolStrip1";
            this.vS2008ToolStrip1.Size = new Size(787, 25);
            this.vS2008ToolStrip1.TabIndex = 7;
            this.vS2008ToolStrip1.Text = "vS2008ToolStrip1";
            // 
            // ts_Line
            // 
            this.ts_Line.ForeColor = Color.Yellow;
            this.ts_Line.Name = "ts_Line";
            this.ts_Line.Size = new Size(24, 22);
            this.ts_Line.Text = "D1";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.ForeColor = Color.Yellow;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.ForeColor = Color.Yellow;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(44, 22);
            this.toolStripLabel2.Text = "时间：";
            // 
            // ts_Time
            // 
            this.ts_Time.AutoSize = false;
            this.ts_Time.ForeColor = Color.Yellow;
            this.ts_Time.Name = "ts_Time";
            this.ts_Time.Size = new Size(110, 22);
            this.ts_Time.Text = "Time";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = Color.Yellow;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.ForeColor = Color.Yellow;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(30, 22);
            this.toolStripLabel1.Text = "开：";
            // 
            // ts_O
            // 
            this.ts_O.AutoSize = false;
            this.ts_O.ForeColor = Color.Yellow;
            this.ts_O.Name = "ts_O";
            this.ts_O.Size = new Size(50, 22);
            this.ts_O.Text = "Ｏ";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.ForeColor = Color.Yellow;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.ForeColor = Color.Yellow;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new Size(30, 22);
            this.toolStripLabel3.Text = "收：";
            // 
            // ts_C
            // 
            this.ts_C.AutoSize = false;
            this.ts_C.ForeColor = Color.Yellow;
            this.ts_C.Name = "ts_C";
            this.ts_C.Size = new Size(50, 22);
            this.ts_C.Text = "C";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.BackColor = Color.Black;
            this.toolStripSeparator3.ForeColor = Color.Yellow;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.AutoSize = false;
            this.toolStripLabel4.ForeColor = Color.Yellow;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new Size(30, 22);
            this.toolStripLabel4.Text = "高：";
            // 
            // ts_H
            // 
            this.ts_H.AutoSize = false;
            this.ts_H.ForeColor = Color.Yellow;
            this.ts_H.Name = "ts_H";
            this.ts_H.Size = new Size(50, 22);
            this.ts_H.Text = "H";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.ForeColor = Color.Yellow;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.AutoSize = false;
            this.toolStripLabel5.ForeColor = Color.Yellow;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new Size(30, 22);
            this.toolStripLabel5.Text = "低：";
            // 
            // ts_L
            // 
            this.ts_L.AutoSize = false;
            this.ts_L.ForeColor = Color.Yellow;
            this.ts_L.Name = "ts_L";
            this.ts_L.Size = new Size(50, 22);
            this.ts_L.Text = "Ｌ";
            // 
            // toolStripbtnAsk
            // 
            this.toolStripbtnAsk.Alignment = ToolStripItemAlignment.Right;
            this.toolStripbtnAsk.ForeColor = Color.Yellow;
            this.toolStripbtnAsk.Image = (Image)resources.GetObject("toolStripbtnAsk.Image");
            this.toolStripbtnAsk.ImageTransparentColor = Color.Magenta;
            this.toolStripbtnAsk.Name = "toolStripbtnAsk";
            this.toolStripbtnAsk.Size = new Size(40, 22);
            this.toolStripbtnAsk.Text = "－";
            this.toolStripbtnAsk.Click += new EventHandler(this.toolStripbtnAsk_Click);
            this.toolStripbtnAsk.DoubleClick += new EventHandler(this.toolStripbtnAsk_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator6.ForeColor = Color.Yellow;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 25);
            // 
            // toolStripbtnBid
            // 
            this.toolStripbtnBid.Alignment = ToolStripItemAlignment.Right;
            this.toolStripbtnBid.ForeColor = Color.Yellow;
            this.toolStripbtnBid.Image = (Image)resources.GetObject("toolStripbtnBid.Image");
            this.toolStripbtnBid.ImageTransparentColor = Color.Magenta;
            this.toolStripbtnBid.Name = "toolStripbtnBid";
            this.toolStripbtnBid.Size = new Size(40, 22);
            this.toolStripbtnBid.Text = "－";
            this.toolStripbtnBid.Click += new EventHandler(this.toolStripbtnBid_Click);
            this.toolStripbtnBid.DoubleClick += new EventHandler(this.toolStripbtnBid_DoubleClick);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton1.ForeColor = Color.Yellow;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(6, 25);
            // 
            // toolStripBtnSymbol
            // 
            this.toolStripBtnSymbol.Alignment = ToolStripItemAlignment.Right;
            this.toolStripBtnSymbol.ForeColor = Color.Yellow;
            this.toolStripBtnSymbol.Image = (Image)resources.GetObject("toolStripBtnSymbol.Image");
            this.toolStripBtnSymbol.ImageTransparentColor = Color.Magenta;
            this.toolStripBtnSymbol.Name = "toolStripBtnSymbol";
            this.toolStripBtnSymbol.Size = new Size(52, 22);
            this.toolStripBtnSymbol.Text = "下单";
            this.toolStripBtnSymbol.Visible = false;
            this.toolStripBtnSymbol.Click += new EventHandler(this.toolStripbtnAsk_Click);
            this.toolStripBtnSymbol.DoubleClick += new EventHandler(this.toolStripbtnAsk_Click);
            // 
            // m_timeTrendControl
            // 
            this.m_timeTrendControl.Dock = DockStyle.Right;
            this.m_timeTrendControl.GoodID = 0;
            this.m_timeTrendControl.Location = new Point(787, 0);
            this.m_timeTrendControl.Name = "m_timeTrendControl";
            this.m_timeTrendControl.Size = new Size(220, 275);
            this.m_timeTrendControl.TabIndex = 13;
            // 
            // ChartViewHost
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.neoTabWindow1);
            this.Controls.Add(this.vS2008ToolStrip1);
            this.Controls.Add(this.m_timeTrendControl);
            this.Name = "ChartViewHost";
            this.Size = new Size(1007, 275);
            ((ISupportInitialize)(this.neoTabWindow1)).EndInit();
            this.neoTabWindow1.ResumeLayout(false);
            this.vS2008ToolStrip1.ResumeLayout(false);
            this.vS2008ToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
