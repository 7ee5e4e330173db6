/*
 * Runs a client report window: the user picks a report type and a time range, the form sends a
 * paged request over the shared socket, and it shows the reply in a grid. A query from the button
 * or the pager goes through SendRequestReport, which checks the login, starts a five-second
 * lockout countdown and sends the request. Replies come back through the socket notification
 * event; the form gunzips and deserializes each table with protobuf-net, renames and filters its
 * columns by report type, and caches it. ViewData then shows the cached table for whichever type
 * is currently selected. The column map must be built in Load before any reply arrives, and the
 * event subscription made there is removed when the form closes.
 */
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;
using MiveDex.UniversalV2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// Its shared state is the per-type result cache, the countdown counter, the report type last
    /// displayed and the detail flag. Handlers read and write this state from both the UI and the
    /// socket notification path.
    /// </summary>
    internal class FrmClientReportV2 : Form
    {
        /// <summary>
        /// Used twice: as PageSize in every request, and as the threshold in ViewData above which
        /// the pager is initialised.
        /// </summary>
        private const int MaxPageSize = 20; //单页条目数

        /// <summary>
        /// 当前要查看的报表类型
        /// </summary>
        private ClientReportRequestType currentSelectReport = ClientReportRequestType.Default;

        /// <summary>
        /// 列名集合
        /// </summary>
        private readonly Dictionary<ClientReportRequestType, List<KeyValuePair<string, string>>> _columnDictionary;

        /// <summary>
        /// 这是倒计时
        /// </summary>
        private int _tCount;

        /// <summary>
        /// Set to true in ViewData when a position-order or close-order report is displayed. It
        /// gates right-click row selection, opening the context menu and the detail action.
        /// </summary>
        private bool m_showDetail = false;

        /// <summary>
        /// WinForms timer ticking every 1000 ms. Each tick lowers _tCount, so the value 5 set in
        /// SendStart gives a lockout of about five seconds.
        /// </summary>
        private readonly Timer _timerEnabled;

        /// <summary>
        /// 结果集数据表
        /// </summary>
        private readonly Dictionary<ClientReportRequestType, ReportClientItem> _dictionaryCache;

        /// <summary>
        /// The dictionaries start empty: the column map is filled in Load and the cache on each
        /// server reply. The timer is created here but only started by SendStart.
        /// </summary>
        public FrmClientReportV2()
        {
            InitializeComponent();
            
            _timerEnabled = new Timer();
            _timerEnabled.Tick += _timerEnabled_Tick;
            _tCount = 0;
            _timerEnabled.Interval = 1000;
            _dictionaryCache = new Dictionary<ClientReportRequestType, ReportClientItem>(128);
            _columnDictionary = new Dictionary<ClientReportRequestType, List<KeyValuePair<string, string>>>(128);
        }


        /**
         * 尽量是要用这个代理，所以写了这两个代理。
         */
        private delegate void InvokeShowText(int e); //定义显示文字
        /// <summary>
        /// This delegate and the next one wrap ShowDataTable and ShowPage for Control.Invoke, so
        /// ViewData can update the grid and pager through the control's thread when called from the
        /// notification handler.
        /// </summary>
        private delegate void InvokeShowDataTable(DataTable e);
        private delegate void InvokeShowPage(int e);


        /// <summary>
        /// CLR代理显示个数
        /// 解决跨线程问题
        /// </summary>
        /// <param name="e"></param>
        private void ShowText(int e)
        {
            // Receives the already decremented count. For example, after SendStart sets 5, the
            // ticks show 4, 3, 2, 1, 0, and the zero pass restores the caption and controls.
            button1.Text = string.Format("再次查询请等待...{0}", e);
            // Only an exact zero ends the lockout, and the timer is stopped here so the count does
            // not go negative.
            if (_tCount == 0)
            {
                //关闭倒计时
                _timerEnabled.Enabled = false;
                //时间到了，设置为可用
                userPage1.Enabled = true;
                button1.Enabled = true;
                _timerEnabled.Stop();
                button1.Text = "查询";
            }
        }

        /// <summary>
        /// 倒计时定时器
        /// </summary>
        private void _timerEnabled_Tick(object sender, EventArgs e)
        {
            _tCount--;
            // Passes the current count so the caption shows the seconds left.
            button1.Invoke(new InvokeShowText(this.ShowText), new object[] { _tCount });
        }

        /// <summary>
        /// 读取报表类型，并绑定的comboBox1
        /// </summary>
        private void InitReportType()
        {
            // Clears any items before the enum list is bound as the data source.
            comboBox1.Items.Clear();
            // Elsewhere the code casts SelectedItem to KeyValuePair<Enum, string>, so the list
            // items must be of that type: Key is the enum value and Value is the display text.
            comboBox1.DataSource = CustomEnumHelper.ToList(typeof(ClientReportRequestType));
            comboBox1.DisplayMember = "Value";
            comboBox1.ValueMember = "Key";
        }

        /// <summary>
        /// 初始化个查询的结果集列名
        /// </summary>
        private void InitColNameMarp()
        {
            #region parms
            //初始化data类型列
            List<KeyValuePair<string, string>> fundtypecol = new List<KeyValuePair<string, string>>();
            // Key is the column name as sent by the server and Value is the header to show.
            // Matching ignores case, and server columns not listed here are removed from the
            // table. The order of this list does not reorder columns; the grid keeps the server's
            // column order.
            fundtypecol.Add(new KeyValuePair<string, string>("RowNumbe", "编号"));
            fundtypecol.Add(new KeyValuePair<string, string>("StartAmountOfMoney", "起始金额"));
            fundtypecol.Add(new KeyValuePair<string, string>("Deposit", "存款"));
            fundtypecol.Add(new KeyValuePair<string, string>("Drawals", "取款"));
            fundtypecol.Add(new KeyValuePair<string, string>("AdjustAmount", "调整"));
            fundtypecol.Add(new KeyValuePair<string, string>("Commission", "佣金"));
            fundtypecol.Add(new KeyValuePair<string, string>("OvernightInterest", "仓息"));
            fundtypecol.Add(new KeyValuePair<string, string>("ProfitAndLoss", "交易盈亏"));
            fundtypecol.Add(new KeyValuePair<string, string>("AccountBalance", "余额"));
            fundtypecol.Add(new KeyValuePair<string, string>("FloatProfitAndLoss", "浮动盈亏"));
            fundtypecol.Add(new KeyValuePair<string, string>("NetAsset", "净值"));
            fundtypecol.Add(new KeyValuePair<string, string>("ForzenAmount", "委托冻结"));
            fundtypecol.Add(new KeyValuePair<string, string>("Occupical", "占用冻结"));
            fundtypecol.Add(new KeyValuePair<string, string>("AccountOfMoeny", "可用预付款"));
            //报表一（客户资金汇总）
            _columnDictionary.Add(ClientReportRequestType.AccountSummaryReport, fundtypecol);

            // Mapping for the sub-account money history. Each display name within one list must be
            // unique, because the renamed columns end up in the same DataTable.
            List<KeyValuePair<string, string>> subaccountFundtype = new List<KeyValuePair<string, string>>();
            subaccountFundtype.Add(new KeyValuePair<string, string>("RowNumbe", "编号"));
            subaccountFundtype.Add(new KeyValuePair<string, string>("AmountOfMoney", "可用金额"));
            subaccountFundtype.Add(new KeyValuePair<string, string>("TypeValue", "类型"));
            subaccountFundtype.Add(new KeyValuePair<string, string>("Amount", "金额"));
            subaccountFundtype.Add(new KeyValuePair<string, string>("OccupiedCapital", "占用预付款"));
            subaccountFundtype.Add(new KeyValuePair<string, string>("FrozenCapital", "冻结预付款"));
            subaccountFundtype.Add(new KeyValuePair<string, string>("AccountBalance", "调整"));
            subaccountFundtype.Add(new KeyValuePair<string, string>("OrderNum", "关联信息"));
            subaccountFundtype.Add(new KeyValuePair<string, string>("OperateTime", "时间"));

            //报表二（子账户资金流水）
            _columnDictionary.Add(ClientReportRequestType.AccountUseHistoryReport, subaccountFundtype);

            // The display name "单号" given here is also the cell name the detail menu reads the
            // position order number from.
            List<KeyValuePair<string, string>> positionOrderDetall = new List<KeyValuePair<string, string>>();
            positionOrderDetall.Add(new KeyValuePair<string, string>("RowNumbe", "编号"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("PositionOrderNum", "单号"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("CommodityName", "商品名称"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("TypeOFTradeName", "交易类型"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("OccupiedCapital", "占用预付款"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("ContractUnit", "合约单位"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("Quantity", "手数"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("FloatProfitAndLoss", "浮动盈亏"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("OpenCommission", "开仓佣金"));
            positionOrderDetall.Add(new KeyValuePair<string, string>("CreateTime", "开仓时间"));
            //报表三（持仓订单列表）
            _columnDictionary.Add(ClientReportRequestType.PositionOrderReport, positionOrderDetall);

            // Maps both the open time (Po_CreateTime) and the close time (Co_CreateTime). "平仓单号"
            // is the cell name the detail menu reads for this report.
            List<KeyValuePair<string, string>> closePositionOrderDetall = new List<KeyValuePair<string, string>>(); ;
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("RowNumbe", "编号"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("GUID", "平仓单GUID"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("CloseOrderNum", "平仓单号"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("CommodityName", "商品名称"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("TypeOFTradeName", "交易类型"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("Quantity", "数量"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("PositionPrice", "开仓价"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("ClosePrice", "平仓价"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("ProfitAndLoss", "交易盈亏"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("OpenCommission", "开仓佣金"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("CloseCommission", "平仓佣金"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("OvernightInterest", "仓息"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("Po_CreateTime", "开仓时间"));
            closePositionOrderDetall.Add(new KeyValuePair<string, string>("Co_CreateTime", "平仓时间"));
            //报表四（平仓记录）
            _columnDictionary.Add(ClientReportRequestType.CloseOrderReport, closePositionOrderDetall);

            // Mapping for the pending-order report. It is the last of the five types that have a
            // column map.
            List<KeyValuePair<string, string>> entrustOrderDetall = new List<KeyValuePair<string, string>>(); ;
            entrustOrderDetall.Add(new KeyValuePair<string, string>("RowNumbe", "编号"));
            entrustOrderDetall.Add(new KeyValuePair<string, string>("LimitOrderNum", "单号"));
            entrustOrderDetall.Add(new KeyValuePair<string, string>("CommodityName", "商品名称"));
            entrustOrderDetall.Add(new KeyValuePair<string, string>("TypeOFTradeName", "交易类型"));
            entrustOrderDetall.Add(new KeyValuePair<string, string>("Quantity", "手数"));
            entrustOrderDetall.Add(new KeyValuePair<string, string>("LimitPrice", "委托价"));
            entrustOrderDetall.Add(new KeyValuePair<string, string>("StopLossPrice", "成交止损"));
            entrustOrderDetall.Add(new KeyValuePair<string, string>("StopProfitPrice", "成交止盈"));
            entrustOrderDetall.Add(new KeyValuePair<string, string>("CreateTime", "订单时间"));
            //报表五（委托挂单）
            _columnDictionary.Add(ClientReportRequestType.LimitOrderReport, entrustOrderDetall);

            #endregion

        }

        private void FrmClientReportV2_Load(object sender, EventArgs e)
        {
            //初始化页面控件
            this.InitReportType();
            // Must run before any reply is handled, because AddCacheAndReplaceColumnName looks up
            // this map. It uses Dictionary.Add, so a second call would throw on the duplicate
            // keys.
            this.InitColNameMarp();
            // Page changes from the pager go to the same request path as the query button, with
            // the chosen page number.
            this.userPage1.PageChangeHandle += userPage1_PageChangeHandle;
            this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
            this.dataGridView1.CellMouseDown += dataGridView1_CellMouseDown;
            // The start defaults to three days before now; the end picker keeps its own default
            // value.
            this.dateTimePicker_Begin.Value = DateTime.Now.AddDays(-3);//默认开始是三天前
            // Subscribes to the singleton socket manager. FormClosed removes the subscription so
            // the manager stops calling into a closed form.
            SocketManager.Instance.MessageMessageNotifyHandle += Instance_ReportMessageNotifyHandle;
        }

        /// <summary>
        /// 列表控件单元格按下触发事件（添加右键菜单）
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //处理按鼠标右键选中行
            if (e.Button == MouseButtons.Right && this.m_showDetail && e.Button == MouseButtons.Right)
            {
                // RowIndex -1 is the header row and ColumnIndex -1 is the row header, so clicks
                // there select nothing.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // Selecting the row under a right-click matters because the detail menu works
                    // on SelectedRows[0]. MultiSelect is off, so this replaces the previous
                    // selection.
                    this.dataGridView1.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// 翻页控制按键事件
        /// </summary>
        private void userPage1_PageChangeHandle(int e)
        {
            // The page number is passed through as is; SendRequestReport clamps it.
            this.SendRequestReport(e);
        }

        /// <summary>
        ///  核心关键，处理来自服务端的报表查询结构
        /// </summary>
        private void Instance_ReportMessageNotifyHandle(IPlatformBase e)
        {
            Console.WriteLine(e.GetType().ToString());
            // Notifications that are not MessageDataExpand, or are not in the ClientReport
            // category, are ignored.
            if (e is MessageDataExpand)
            {

                MessageDataExpand message = e as MessageDataExpand;
                if (message.MessageCategory == MessagePackageGroup.ClientReport)
                {

                    DataSerializerByProtoBuf serializerByProtoBuf = new DataSerializerByProtoBuf();

                    // Body items are either a compressed table tagged with its report type or a
                    // four-byte total row count.
                    if (message.MessageBody.Count > 0)
                    {
                        //创建对象进行对象解析，由于包里面目前有两项内容：1.是结果集对应的table、2.是结果集对应的总行数。所以
                        //需要再这里进行对message的再次解析

                        DataTable dataTable = new DataTable();
                        // If the message has no total-rows item, the count stays 0, and ViewData
                        // then never initialises the pager for this result.
                        int totalCount = 0;
                        // Stays Default if no table item is present. The reply is then cached
                        // under Default, which has no column map, so all of its columns are kept.
                        ClientReportRequestType clientReportBase = ClientReportRequestType.Default;

                        // If several table items arrive in one message, the last one overwrites
                        // dataTable and clientReportBase.
                        foreach (var item in message.MessageBody)
                        {
                            switch (item.TablesTypes)
                            {
                                case TsNetDataTablesType.ClientReportAccountSummaryReport:
                                    {
                                        //客户资金汇总
                                        clientReportBase = ClientReportRequestType.AccountSummaryReport;
                                        // DataTableDeserialize gunzips and then
                                        // protobuf-deserializes. Any exception it throws is not
                                        // caught here.
                                        dataTable = serializerByProtoBuf.DataTableDeserialize(item.MessageBody);  //这是反序列化
                                        break;
                                    }
                                case TsNetDataTablesType.ClientReportAccountUseHistoryReport:
                                    {
                                        //子账户资金流水
                                        dataTable = serializerByProtoBuf.DataTableDeserialize(item.MessageBody);
                                        clientReportBase = ClientReportRequestType.AccountUseHistoryReport;
                                        break;
                                    }
                                case TsNetDataTablesType.ClientReportCloseOrderReport:
                                    {
                                        //平仓记录
                                        dataTable = serializerByProtoBuf.DataTableDeserialize(item.MessageBody);
                                        clientReportBase = ClientReportRequestType.CloseOrderReport;
                                        break;
                                    }
                                case TsNetDataTablesType.ClientReportLimitOrderReport:
                                    {
                                        //挂单
                                        dataTable = serializerByProtoBuf.DataTableDeserialize(item.MessageBody);
                                        clientReportBase = ClientReportRequestType.LimitOrderReport;
                                        break;
                                    }
                                case TsNetDataTablesType.ClientReportPositionOrderReport:
                                    {
                                        //持仓订单列表
                                        dataTable = serializerByProtoBuf.DataTableDeserialize(item.MessageBody);
                                        clientReportBase = ClientReportRequestType.PositionOrderReport;
                                        break;
                                    }
                                case TsNetDataTablesType.ClientReportTotailRows:
                                    {
                                        // Reads the first four bytes as an Int32 in the machine's
                                        // byte order (BitConverter).
                                        totalCount = BitConverter.ToInt32(item.MessageBody, 0); //获取总条数，不处理行，单延时发送下一条查询
                                        break;
                                    }
                            }
                        }
                        // dataTable starts as an empty table, so this test only fails when
                        // deserialization returns null.
                        if (dataTable != null)
                        {
                            //开始处理收到的数据，需要删除不必要的列，通过列名获取
                            ReportClientItem newReportClientItem = new ReportClientItem();
                            newReportClientItem.DataTable = dataTable;
                            newReportClientItem.TotalCount = totalCount;
                            Console.WriteLine("查询到数据条数据");
                            Console.WriteLine(dataTable.Rows.Count);

                            // Caches under the report type named in the reply, not the one
                            // selected in the combo box. If the user has switched reports, the
                            // result is stored but not shown until that type is selected again.
                            this.AddCacheAndReplaceColumnName(newReportClientItem, clientReportBase);


                            // Shows the entry for the currently selected type, which may be a
                            // different cached result.
                            this.ViewData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 处理收到的列标题
        /// </summary>
        /// <param name="e"></param>
        private void AddCacheAndReplaceColumnName(ReportClientItem e, ClientReportRequestType t)
        {
            //保留对应的列，并修改对应的列名
            DataTable dataTable = e.DataTable;
            Console.WriteLine(dataTable.Rows.Count);
            // Types without a map, such as Default, keep every column under its server name.
            if (_columnDictionary.ContainsKey(t))
            {
                //有这类报表的映射关系
                var columnNameDictionary = _columnDictionary[t];
                //反向遍历
                for (var i = dataTable.Columns.Count - 1; i >= 0; i--)
                {
                    // Iterating backwards lets columns be removed by index. Removing column i
                    // leaves indexes 0..i-1 unchanged, whereas a forward loop would skip the
                    // column after each removal. Example: with [A, X, B] where only X is unmapped,
                    // i=2 renames B, i=1 removes X, and i=0 renames A.
                    var dataColumn = dataTable.Columns[i];
                    bool isHasNewColumn = false;    //标示是否需要重新标记

                    foreach (KeyValuePair<string, string> keyValuePair in columnNameDictionary)
                    {
                        // Current-culture, case-insensitive comparison; the first matching map
                        // entry wins.
                        if (string.Compare(keyValuePair.Key, dataColumn.ColumnName, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            // Renaming in place keeps the column's position. DataTable rejects two
                            // columns with the same name, which is why display names within one
                            // map must differ.
                            dataColumn.ColumnName = keyValuePair.Value;
                            isHasNewColumn = true;
                            break;
                        }
                    }
                    if (!isHasNewColumn)
                    {
                        //没有指定的替换列，一律不保留，去掉，使用反向遍历
                        dataTable.Columns.Remove(dataColumn);
                    }
                }
            }

            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                Console.WriteLine(dataColumn.ColumnName);
            }//插入新的报表查询，创建新的
            // Wraps the same DataTable object, now filtered and renamed, together with the server
            // total.
            ReportClientItem nReportClientItem = new ReportClientItem();
            nReportClientItem.DataTable = dataTable;
            nReportClientItem.TotalCount = e.TotalCount;

            // The cache holds one entry per report type, and each new reply replaces the previous
            // one.
            if (_dictionaryCache.ContainsKey(t))
            {
                _dictionaryCache[t] = nReportClientItem;
            }
            else
            {
                _dictionaryCache.Add(t, nReportClientItem);
            }
        }

        /// <summary>
        /// 展示dataTable数据表
        /// </summary>
        private void ShowDataTable(DataTable e)
        {
            // Binding the DefaultView raises DataBindingComplete, where sorting is switched off
            // for the new columns.
            this.dataGridView1.DataSource = e.DefaultView;
        }

        /// <summary>
        ///页面展示控制
        /// </summary>
        private void ShowPage(int e)
        {
            // MaxPageSize is also the page size sent in the request, so pager pages and server pages
            // agree.
            this.userPage1.UserPageInit(MaxPageSize, e);
        }

        /// <summary>
        /// 查看结果数据，根据当前所选中的类型进行查看
        /// </summary>
        private void ViewData()
        {
            // The default value is replaced inside the Invoke below. Invoke is synchronous, so kv
            // is set before it is read.
            KeyValuePair<Enum, string> kv = new KeyValuePair<Enum, string>(ClientReportRequestType.Default, string.Empty);
            //获取 类型
            this.Invoke(new MethodInvoker(() => { kv = (KeyValuePair<Enum, string>)comboBox1.SelectedItem; }));
            ClientReportRequestType t = (ClientReportRequestType)kv.Key;
            currentSelectReport = t;
            // With no cached result for the selected type, the grid and pager are left as they
            // are.
            if (_dictionaryCache.ContainsKey(t))
            {
                // Only these two report types enable the detail context menu.
                if (t == ClientReportRequestType.PositionOrderReport || t == ClientReportRequestType.CloseOrderReport)
                {
                    this.m_showDetail = true;
                }
                ReportClientItem item = _dictionaryCache[t];
                dataGridView1.Invoke(new InvokeShowDataTable(this.ShowDataTable), new object[] { item.DataTable });

                // The pager is set up only when there is more than one page. Example: a total of
                // 45 calls UserPageInit(20, 45); a total of 20 or less leaves the pager's previous
                // state in place.
                if (item.TotalCount > MaxPageSize)
                {
                    //显示页面信息,大于则显示
                    userPage1.Enabled = _tCount <= 0;
                    // The pager stays disabled while the countdown runs; ShowText enables it when
                    // the count reaches zero.
                    userPage1.Invoke(new InvokeShowPage(ShowPage), new object[] { item.TotalCount });
                }
                else
                {
                    userPage1.Enabled = _tCount <= 0;
                }
            }
        }

        /// <summary>
        /// 全部发送触发 
        /// </summary>
        private void SendStart()
        {
            // Both query inputs are locked before the request is sent, so no second request can
            // start during the countdown.
            userPage1.Enabled = false;
            button1.Enabled = false;

            //5秒钟可用填
            _tCount = 5;
            // Five ticks of 1000 ms bring _tCount to zero, and ShowText then releases the
            // controls.
            _timerEnabled.Enabled = true;
            _timerEnabled.Start();
        }

        /// <summary>
        /// 发送请求，默认清空缓存，进行服务器请求 
        /// </summary>
        private void SendRequestReport(int pageIndex)
        {
            // Without a logged-in user that has account info, the else branch closes the socket,
            // shows a modal error and ends the process.
            ClientUtilityEntityNetTran tran = ULogin.Instance.CurrentLoginUserClientConfig();

            if (tran != null && tran.UserAccountInfo != null)
            {
                // Any value of 0 or less, or 50 or more, becomes 50. Example: 0 → 50, 49 → 49, 120
                // → 50.
                if (pageIndex <= 0 || pageIndex >= 50)
                {
                    pageIndex = 50;   //安全校验
                }

                // With no report types loaded, no request is sent and no countdown starts.
                if (comboBox1.Items.Count > 0)
                {
                    //有需要查询的类型
                    KeyValuePair<Enum, string> kv = (KeyValuePair<Enum, string>)comboBox1.SelectedItem;
                    ClientReportRequestType q = (ClientReportRequestType)kv.Key;
                    // The countdown starts before the request is sent, whether or not a reply ever
                    // arrives.
                    SendStart();
                    NetRequestUserClientReport netRequestUserClientReport = new NetRequestUserClientReport();
                    netRequestUserClientReport.ReportRequestType = q;
                    // Both picker values are sent as full DateTime values, including the time of
                    // day.
                    netRequestUserClientReport.Begin = dateTimePicker_Begin.Value;
                    netRequestUserClientReport.End = dateTimePicker_End.Value;
                    netRequestUserClientReport.UserId = tran.UserAccountInfo.Col_Nva_AccountID;
                    netRequestUserClientReport.PageIndex = pageIndex;
                    // Must match MaxPageSize, which ViewData uses to decide whether there is more
                    // than one page.
                    netRequestUserClientReport.PageSize = MaxPageSize;
                    //发送数据，使用socket发送消息
                    SocketManager.Instance.SendMessage<NetRequestUserClientReport>(netRequestUserClientReport);
                }

            }
            else
            {
                SocketManager.Instance.Close();
                // MessageBox.Show blocks until the user presses OK, so the message is seen before
                // the process is killed.
                MessageBox.Show(@"系统检测到用户登录异常，即将退出。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Process.GetCurrentProcess().Kill();
                Environment.Exit(Environment.ExitCode);
            }
        }

        /// <summary>
        ///处理查询按钮点击 
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A new query always starts at page 1.
            this.SendRequestReport(1);
        }

        /// <summary>
        ///释放资源 
        /// </summary>
        private void FrmClientReportV2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the countdown and detaches from the singleton socket manager, so no further
            // replies reach this form.
            _timerEnabled.Stop();

            SocketManager.Instance.MessageMessageNotifyHandle -= Instance_ReportMessageNotifyHandle;
        }

        /// <summary>
        ///禁止排序 
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // Runs after every binding, because binding a new table regenerates the grid's
                // columns with their default sort mode.
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Switching reports only shows the cached result for that type; it sends no request.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //前往下一个报表显示 
            this.ViewData();
        }

        /// <summary>
        /// 清单打开事件 
        /// </summary>
        private void cms_positionOrderDetail_Opening(object sender, CancelEventArgs e)
        {
            // Cancels the menu when no types are loaded, when the detail flag is off, or when the
            // selected row is the grid's new-row placeholder.
            if (comboBox1.Items.Count == 0 || !m_showDetail || (dataGridView1.SelectedRows.Count > 0 && dataGridView1.SelectedRows[0].IsNewRow))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 具体的菜单点击事件 
        /// </summary>
        private void cms_positionOrderDetail_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // currentSelectReport, which ViewData last set, decides which renamed column holds the
            // order number.
            if (this.m_showDetail && this.dataGridView1.SelectedRows.Count > 0 && this.dataGridView1.SelectedRows[0] != null)
            {
                DataGridViewRow row = this.dataGridView1.SelectedRows[0];
                NetPositionOrderDetail netPositionOrderDetail = new NetPositionOrderDetail();
                // The login is checked in each branch; without it, nothing happens.
                ClientUtilityEntityNetTran loginUsr = ULogin.Instance.CurrentLoginUserClientConfig();

                if (this.currentSelectReport == ClientReportRequestType.PositionOrderReport)
                {
                    //持仓订单列表
                    if (loginUsr != null && !row.IsNewRow)
                    {
                        netPositionOrderDetail.UserGuid = loginUsr.UserInfo.Col_Nva_UserGUID;
                        // The cell is looked up by its display name, which
                        // AddCacheAndReplaceColumnName assigns from the PositionOrderReport mapping.
                        // Renaming "单号" there breaks this lookup.
                        netPositionOrderDetail.PositionOrderNum = row.Cells["单号"].Value.ToString();
                        // The detail dialog is shown modally and disposed when it closes.
                        using (PositionOrderDetailGrid positionOrderDetailGrid = new PositionOrderDetailGrid(netPositionOrderDetail))
                        {
                            positionOrderDetailGrid.ShowDialog();
                        }
                    }
                }
                else if (this.currentSelectReport == ClientReportRequestType.CloseOrderReport)
                {
                    //平仓订单列表
                    if (loginUsr != null && !row.IsNewRow)
                    {
                        netPositionOrderDetail.UserGuid = loginUsr.UserInfo.Col_Nva_UserGUID;
                        // This relies on "平仓单号" being the display name mapped from CloseOrderNum
                        // in the CloseOrderReport mapping.
                        netPositionOrderDetail.PositionOrderNum = row.Cells["平仓单号"].Value.ToString();
                        using (PositionOrderDetailGrid positionOrderDetailGrid = new PositionOrderDetailGrid(netPositionOrderDetail))
                        {
                            positionOrderDetailGrid.ShowDialog();
                        }
                    }
                }
            }

        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Begin;
        private System.Windows.Forms.DateTimePicker dateTimePicker_End;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Custom pager control. The form uses its UserPageInit and PageChangeHandle members.
        /// </summary>
        private UserPage userPage1;
        private System.Windows.Forms.ContextMenuStrip cms_positionOrderDetail;
        private System.Windows.Forms.ToolStripMenuItem tsmi_detail;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu that InitializeComponent creates with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the click, selection, binding, menu, Load and FormClosed
        /// handlers, and sets the grid to read-only, single full-row selection and virtual mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClientReportV2));
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker_Begin = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cms_positionOrderDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_detail = new System.Windows.Forms.ToolStripMenuItem();
            this.userPage1 = new UserPage();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.cms_positionOrderDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(333, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始时间：";
            // 
            // dateTimePicker_Begin
            // 
            this.dateTimePicker_Begin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePicker_Begin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker_Begin.Location = new System.Drawing.Point(404, 18);
            this.dateTimePicker_Begin.Name = "dateTimePicker_Begin";
            this.dateTimePicker_Begin.Size = new System.Drawing.Size(121, 21);
            this.dateTimePicker_Begin.TabIndex = 1;
            // 
            // dateTimePicker_End
            // 
            this.dateTimePicker_End.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePicker_End.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker_End.Location = new System.Drawing.Point(612, 18);
            this.dateTimePicker_End.Name = "dateTimePicker_End";
            this.dateTimePicker_End.Size = new System.Drawing.Size(121, 21);
            this.dateTimePicker_End.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(541, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "结束时间：";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(3, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1015, 1);
            this.label3.TabIndex = 4;
            this.label3.Text = "label3";
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.button1.Location = new System.Drawing.Point(765, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(144, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(122, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "报表类型：";
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(193, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 7;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 595);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1023, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.cms_positionOrderDetail;
            this.dataGridView1.Location = new System.Drawing.Point(12, 50);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(999, 504);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            // 
            // cms_positionOrderDetail
            // 
            this.cms_positionOrderDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_detail});
            this.cms_positionOrderDetail.Name = "cms_positionOrderDetail";
            this.cms_positionOrderDetail.Size = new System.Drawing.Size(125, 26);
            this.cms_positionOrderDetail.Opening += new System.ComponentModel.CancelEventHandler(this.cms_positionOrderDetail_Opening);
            this.cms_positionOrderDetail.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cms_positionOrderDetail_ItemClicked);
            // 
            // tsmi_detail
            // 
            this.tsmi_detail.Name = "tsmi_detail";
            this.tsmi_detail.Size = new System.Drawing.Size(124, 22);
            this.tsmi_detail.Text = "查看详细";
            // 
            // userPage1
            // 
            this.userPage1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.userPage1.Location = new System.Drawing.Point(12, 562);
            this.userPage1.Name = "userPage1";
            this.userPage1.Size = new System.Drawing.Size(931, 30);
            this.userPage1.TabIndex = 10;
            // 
            // FrmClientReportV2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1023, 617);
            this.Controls.Add(this.userPage1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePicker_End);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker_Begin);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmClientReportV2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户数据统计";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmClientReportV2_FormClosed);
            this.Load += new System.EventHandler(this.FrmClientReportV2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.cms_positionOrderDetail.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 内部类：定义，用于存储数据

        /**
         * 这个是用来处理查询结果集和对应的序列化器。序列化超过了1.2M就会报异常，需要使用多次序列化
         */
        [Serializable]
        private class ReportClientItem
        {
            /// <summary>
            /// Pairs one page of a report with the server's total row count, which ViewData uses to
            /// size the pager.
            /// </summary>
            private int _mTotalCount;
            private DataTable _mdataTable;

            public int TotalCount
            {
                get { return _mTotalCount; }
                set { _mTotalCount = value; }
            }

            public DataTable DataTable
            {
                get { return _mdataTable; }
                set { _mdataTable = value; }
            }
        }

        /***
         * <summary>
         * ProtoBuf方式解析信息
         * </summary>
         * 
         */
        private class DataSerializerByProtoBuf
        {
            #region Method

            /***
             * <summary>
             * 从流中读取字节
             * </summary>
             * <param name="stream">流文件</param>
             * <returns>读取的字节</returns>
             */
            private byte[] RetrieveBytesFromStream(Stream stream)
            {
                // Reads 1024 bytes at a time until Read returns 0, appending only the bytes
                // actually read. Example: 2500 bytes arrive as 1024, 1024 and 452.
                List<Byte> buffers = new List<Byte>();
                Byte[] tmps = new Byte[1024];
                while (true)
                {
                    int rs = stream.Read(tmps, 0, tmps.Length);
                    if (rs == 0)
                    {
                        break;
                    }
                    else
                    {
                        Byte[] b = new Byte[rs];
                        Array.Copy(tmps, b, rs);
                        buffers.AddRange(b);
                    }
                }
                return buffers.ToArray();
            }

            /***
             * <summary>
             * 解压字节数据
             * </summary>
             * <param name="data">要解压的数据</param>
             * <returns>解压后的数据</returns>
             */
            private ArraySegment<byte> DeCompress(ArraySegment<byte> data)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Copies from index 0 for Count bytes. The segment built in
                    // DataTableDeserialize covers a whole array, so its offset is 0.
                    ms.Write(data.Array, 0, data.Count);
                    ms.Seek(0, SeekOrigin.Begin);
                    // leaveOpen is false, so disposing the GZipStream also closes the memory
                    // stream. Input that is not valid gzip data throws InvalidDataException from
                    // the read.
                    using (GZipStream gZipStream = new GZipStream(ms, CompressionMode.Decompress, false))
                    {
                        byte[] tmpres = RetrieveBytesFromStream(gZipStream);
                        gZipStream.Close();

                        ArraySegment<byte> results = new ArraySegment<byte>(tmpres);
                        return results;
                    }
                }
            }

            /***
             * <summary>
             * 从输入流读取所有字节
             * </summary>
             * <param name="input">输入流</param>
             * <returns>读取的字节</returns>
             */
            private byte[] ReadFully(Stream input)
            {
                // Copies the whole remaining input into a new array in 1024-byte reads.
                byte[] buffers = new byte[1024];
                using (MemoryStream ms = new MemoryStream())
                {
                    int rs;
                    while ((rs = input.Read(buffers, 0, buffers.Length)) > 0)
                    {
                        ms.Write(buffers, 0, rs);
                    }
                    return ms.ToArray();
                }
            }

            #endregion Method

            /// <summary>
            /// 将结果数据序列化为DataTable
            /// </summary>
            /// <param name="bytes">等待反序列化的字节数组</param>
            /// <returns>反序列化后的数据</returns>
            public DataTable DataTableDeserialize(Byte[] bytes)
            {
                // Steps in order: copy the bytes, gunzip them, then rebuild the DataTable with
                // protobuf-net's DataSerializer from the decompressed buffer.
                using (var ms = new MemoryStream(bytes))
                {
                    var data = new ArraySegment<byte>(ReadFully(ms)); 
                    var unCmpData = DeCompress(data);
                    //使用unCMpData数据
                    using (var unCmpMsBuffer = new MemoryStream(unCmpData.Array, unCmpData.Offset, unCmpData.Count))
                    {
                        unCmpMsBuffer.Seek(0, SeekOrigin.Begin);
                        // Reads the table from the decompressed bytes only; the compressed input
                        // is not used after DeCompress.
                        var dataTableDeserialize = ProtoBuf.Data.DataSerializer.DeserializeDataTable(unCmpMsBuffer);
                        return dataTableDeserialize;
                    }

                }
            }

        }
        #endregion
    }
}
