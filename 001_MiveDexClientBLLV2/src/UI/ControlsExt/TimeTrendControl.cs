/*
 * Shows a quote panel for one goods item: a five-level ask ladder, a five-level bid ladder, twelve
 * statistic values in six FourLabelControl rows, and a newest-first list of trade records. The
 * constructor sets up the three grids, adds fixed columns, then builds fixed rows and bindings.
 * OnLoad then pulls a first snapshot through Init and Reset. Later pushes arrive through
 * ReceiveTimeTrendQuantity and UpdatePrice; both ignore goods other than GoodID and use Invoke to
 * run on the UI thread before touching bound data. Values reach the screen only by changing the
 * shared m_detailInfo object and the contents of the three BindingLists; the objects themselves
 * are never replaced.
 */
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiveDex.PermissionsV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    public partial class TimeTrendControl : UserControl
    {
        /// <summary>
        /// Filter key for pushed updates: Reset sets it from the snapshot, and
        /// ReceiveTimeTrendQuantity and UpdatePrice drop messages whose SymbolId differs. Until
        /// Reset runs it is 0.
        /// </summary>
        public int GoodID { get; set; }

        /// <summary>
        /// One instance for the control's whole life, because twelve label bindings and the refresh
        /// handler point at it. Receive(DetailInfo) copies values into it rather than assigning a
        /// new object, which would leave the labels bound to a stale instance.
        /// </summary>
        DetailInfo m_detailInfo = new DetailInfo();
        /// <summary>
        /// Holds exactly the five ask rows created in InitData. Later code only overwrites their
        /// Price and Quantity, so the row count and the Name labels stay fixed.
        /// </summary>
        BindingList<AskBid> m_askList = new BindingList<AskBid>();
        /// <summary>
        /// The five bid rows, same rules as the ask list: entries are changed in place, never added
        /// or removed after InitData.
        /// </summary>
        BindingList<AskBid> m_bidList = new BindingList<AskBid>();
        /// <summary>
        /// Trade records shown in dgv_volumes. Receive(TbTimeTrend) inserts at index 0, so the
        /// newest is on top; Change and Reset may clear it.
        /// </summary>
        BindingList<TbTimeTrend> m_volumeList = new BindingList<TbTimeTrend>();

        /// <summary>
        /// Order matters: the RowsAdded handlers are attached before InitData binds the lists, so
        /// the initial five rows already trigger the height fit. AutoGenerateColumns is switched
        /// off before any DataSource is set, so the grids show only the columns added here rather
        /// than one per public property.
        /// </summary>
        public TimeTrendControl()
        {
            InitializeComponent();


            // The same handler serves both ladders; it fits each grid's height to its row count.
            dgv_ask.RowsAdded += new DataGridViewRowsAddedEventHandler(dgv_ask_RowsAdded);
            dgv_bid.RowsAdded += new DataGridViewRowsAddedEventHandler(dgv_ask_RowsAdded);

            InitGridViewProperty(dgv_ask);
            InitGridViewProperty(dgv_bid);
            // The volume grid gets the same base setup, but InitGridViewColumns turns its column
            // headers back on.
            InitGridViewProperty(dgv_volumes);

            InitGridViewColumns();

            InitData();

        }

        /// <summary>
        /// Sets the caption in the black title bar at the top of the control.
        /// </summary>
        public void SetName(string name)
        {
            lbl_Name.Text = name;
        }

        /// <summary>
        /// Makes a grid a read-only, headerless black display. With no scroll bars, rows past the
        /// visible height are cut off, which is why the ladders are resized in dgv_ask_RowsAdded.
        /// </summary>
        private void InitGridViewProperty(DataGridView dataGridView)
        {
            dataGridView.RowHeadersVisible = false;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToOrderColumns = false;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.ColumnHeadersVisible = false;
            dataGridView.BackgroundColor = Color.Black;
            dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridView.ReadOnly = true;
            dataGridView.ScrollBars = ScrollBars.None;
        }

        /// <summary>
        /// Adds Name, Price and Quantity columns to each ladder and Time, Price and Quantity
        /// columns to the volume grid. DataPropertyName links each column to the same-named
        /// property of the bound row objects. The third column in each grid has no Width set, so it
        /// keeps the default width.
        /// </summary>
        private void InitGridViewColumns()
        {
            var column = new DataGridViewTextBoxColumn();
            column.Width = 75;
            column.DataPropertyName = "Name";
            column.DefaultCellStyle.ForeColor = Color.White;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.DefaultCellStyle.BackColor = Color.Black;

            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.White;
            dgv_ask.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Width = 75;
            column.DataPropertyName = "Price";
            column.DefaultCellStyle.ForeColor = Color.Green;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.BackColor = Color.Black;
            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.Green;
            dgv_ask.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.DefaultCellStyle.ForeColor = Color.LightBlue;
            column.DataPropertyName = "Quantity";
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.BackColor = Color.Black;
            column.DefaultCellStyle.ForeColor = Color.LightBlue;
            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.LightBlue;
            dgv_ask.Columns.Add(column);


            column = new DataGridViewTextBoxColumn();
            column.Width = 75;
            column.DataPropertyName = "Name";
            column.DefaultCellStyle.ForeColor = Color.White;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.DefaultCellStyle.BackColor = Color.Black;

            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.White;
            dgv_bid.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Width = 75;
            column.DataPropertyName = "Price";
            column.DefaultCellStyle.ForeColor = Color.Green;
            column.DefaultCellStyle.BackColor = Color.Black;

            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.Green;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv_bid.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "Quantity";
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.BackColor = Color.Black;
            column.DefaultCellStyle.ForeColor = Color.LightBlue;
            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.LightBlue;
            dgv_bid.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.Width = 75;
            column.HeaderText = "时间";
            column.DataPropertyName = "Time";
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.DefaultCellStyle.BackColor = Color.Black;
            column.DefaultCellStyle.ForeColor = Color.White;
            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.White;
            // A .NET date format: hour without a leading zero, then two-digit minutes and seconds,
            // e.g. 9:05:07.
            column.DefaultCellStyle.Format = "H:mm:ss";
            dgv_volumes.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "价格";
            column.Width = 75;
            column.DataPropertyName = "Price"; 
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.BackColor = Color.Black;
            column.DefaultCellStyle.ForeColor= Color.Green;
            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.Green;
            dgv_volumes.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "成交量";
            column.DataPropertyName = "Quantity"; 
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.DefaultCellStyle.BackColor = Color.Black;
            column.DefaultCellStyle.ForeColor = Color.IndianRed;
            column.DefaultCellStyle.SelectionBackColor = Color.Black;
            column.DefaultCellStyle.SelectionForeColor = Color.IndianRed;
            dgv_volumes.Columns.Add(column);

            // Visual styles are disabled so the black and white header colours set below actually
            // show.
            dgv_volumes.EnableHeadersVisualStyles = false;
            dgv_volumes.AdvancedColumnHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
            dgv_volumes.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgv_volumes.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
            dgv_volumes.ColumnHeadersVisible = true;
            dgv_volumes.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }

        /// <summary>
        /// Init runs here, not in the constructor, so the window handle exists when Reset calls
        /// Invoke.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Init();
        }

        /// <summary>
        /// 第一次显示询价的时候会 检索对应的商品最近的数据
        /// </summary>
        public void Init()
        {
            // Reads the current login's client config; if it or its TimeTrendEntity is missing,
            // the control keeps its empty rows.
            var logininfo = PermissionsV2.ULogin.Instance.CurrentLoginUserClientConfig();
            if (logininfo == null || logininfo.TimeTrendEntity == null) return;

            Reset(logininfo.TimeTrendEntity);
        }

        /// <summary>
        /// 选择了新的商品合约时， TimeTrendEntity. 同时会 初始化时间趋势图
        /// </summary>
        /// <param name="entity"></param>
        public void Reset(TimeTrendEntity entity)
        {
            // Invoke runs the body synchronously on the UI thread, so the caller waits until the
            // grids and labels are updated.
            if (entity == null) return;

            this.Invoke((MethodInvoker)(() =>
            {
                GoodID = entity.GoodsId;

                // Ladder prices go back to 0 first because Receive only inserts into the ladder.
                // Any positive snapshot price beats a zeroed row, so the snapshot refills the five
                // levels from scratch.
                foreach (AskBid askBid in m_askList)
                {
                    askBid.Price = 0;
                    askBid.Quantity = 0;
                }
                foreach (var bitItem in m_bidList)
                {
                    bitItem.Price = 0;
                    bitItem.Quantity = 0;
                }

                // Only the six price fields of DetailInfo are copied; the quantity fields come
                // from later pushes.
                Receive(entity.DetailInfo);
                Receive(entity.AskList, -1);
                Receive(entity.BidList, 1);

                // Record lists of the same goods are kept and merged, with Receive skipping
                // records whose Time already exists; a list holding another goods item's records
                // is cleared first.
                if (m_volumeList.Count > 0 && m_volumeList[0].GoodsId != GoodID) m_volumeList.Clear();//如果当前contorl中保存的时间趋势不是当前选中商品的趋势则清除重新插入
                Receive(entity.TimeTrendList);
                
            }));
        }

        /// <summary>
        /// Blanks both ladders, the six label rows and the record list without reloading anything.
        /// It uses no Invoke, so it must be called on the UI thread.
        /// </summary>
        public void Change()
        {
            foreach (AskBid askBid in m_askList)
            {
                askBid.Price = 0;
                askBid.Quantity = 0;
            }
            foreach (var bitItem in m_bidList)
            {
                bitItem.Price = 0;
                bitItem.Quantity = 0;
            }

            fourLabelControl1.Clear();
            fourLabelControl2.Clear();
            fourLabelControl3.Clear();
            fourLabelControl4.Clear();
            fourLabelControl5.Clear();
            fourLabelControl6.Clear();

            m_volumeList.Clear();
        }

        /// <summary>
        /// Fits the grid to its rows: count times the height of the row just added, plus 2. For
        /// example, 5 rows of 22 px give a height of 112. It assumes all rows share that height.
        /// </summary>
        private void dgv_ask_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.Height = dataGridView.Rows.Count * dataGridView.Rows[e.RowIndex].Height + 2;
            }
        }

        /// <summary>
        /// Builds the fixed rows. Ask Ids 0–4 are listed from the farthest level down to the
        /// nearest, and bid Ids 5–9 from the nearest down to the farthest. Together with the
        /// descending price order kept by Receive, the highest ask sits at the top and the lowest
        /// ask sits next to the highest bid. Each list is bound only after its rows are added.
        /// </summary>
        private void InitData()
        {
            var askBid = new AskBid();
            askBid.Name = "卖五";
            askBid.Id = 0;
            m_askList.Add(askBid);

            askBid = new AskBid();
            askBid.Name = "卖四";
            askBid.Id = 1;
            m_askList.Add(askBid);

            askBid = new AskBid();
            askBid.Name = "卖三";
            askBid.Id = 2;
            m_askList.Add(askBid);

            askBid = new AskBid();
            askBid.Name = "卖二";
            askBid.Id = 3;
            m_askList.Add(askBid);

            askBid = new AskBid();
            askBid.Name = "卖一";
            askBid.Id = 4;
            m_askList.Add(askBid);

            dgv_ask.DataSource = m_askList;


            askBid = new AskBid();
            askBid.Name = "买一";
            askBid.Id = 5;
            m_bidList.Add(askBid);

            askBid = new AskBid();
            askBid.Name = "买二";
            askBid.Id = 6;
            m_bidList.Add(askBid);

            askBid = new AskBid();
            askBid.Name = "买三";
            askBid.Id = 7;
            m_bidList.Add(askBid);

            askBid = new AskBid();
            askBid.Name = "买四";
            askBid.Id = 8;
            m_bidList.Add(askBid);

            askBid = new AskBid();
            askBid.Name = "买五";
            askBid.Id = 9;
            m_bidList.Add(askBid);

            dgv_bid.DataSource = m_bidList;


            // Colours apply to the value labels only (Item2 and Item4); Item1 and Item3 hold the
            // fixed captions.
            fourLabelControl1.Item2ForeColor =Color.Green;
            fourLabelControl1.Item4ForeColor = Color.Green;
            fourLabelControl2.Item2ForeColor = Color.IndianRed;
            fourLabelControl2.Item4ForeColor = Color.Green;
            fourLabelControl3.Item2ForeColor = Color.IndianRed;
            fourLabelControl3.Item4ForeColor = Color.Green;
            fourLabelControl4.Item2ForeColor = Color.LightBlue;
            fourLabelControl4.Item4ForeColor = Color.LightBlue;
            fourLabelControl5.Item2ForeColor = Color.LightBlue;
            fourLabelControl5.Item4ForeColor = Color.LightBlue;
            fourLabelControl6.Item2ForeColor = Color.LightBlue;
            fourLabelControl6.Item4ForeColor = Color.LightBlue;

            fourLabelControl1.Item1.Text = "最新";
            // Binds each value label's Text to a named property of m_detailInfo, with formatting
            // disabled. Renaming a DetailInfo property breaks only at run time, when the binding
            // is created.
            fourLabelControl1.Item2.DataBindings.Add("Text", m_detailInfo, "LatestPrice", false, DataSourceUpdateMode.OnPropertyChanged);
            fourLabelControl1.Item3.Text = "开盘";
            fourLabelControl1.Item4.DataBindings.Add("Text", m_detailInfo, "OpenPrice", false, DataSourceUpdateMode.OnPropertyChanged);


            fourLabelControl2.Item1.Text = "涨跌";
            fourLabelControl2.Item2.DataBindings.Add("Text", m_detailInfo, "UpDown", false, DataSourceUpdateMode.OnPropertyChanged);
            fourLabelControl2.Item3.Text = "最高";
            fourLabelControl2.Item4.DataBindings.Add("Text", m_detailInfo, "HighestPrice", false, DataSourceUpdateMode.OnPropertyChanged);

            fourLabelControl3.Item1.Text = "涨幅";
            fourLabelControl3.Item2.DataBindings.Add("Text", m_detailInfo, "Increase", false, DataSourceUpdateMode.OnPropertyChanged);
            fourLabelControl3.Item3.Text = "最低";
            fourLabelControl3.Item4.DataBindings.Add("Text", m_detailInfo, "LowestPrice", false, DataSourceUpdateMode.OnPropertyChanged);

            fourLabelControl4.Item1.Text = "均价";
            fourLabelControl4.Item2.DataBindings.Add("Text", m_detailInfo, "AveragePrice", false, DataSourceUpdateMode.OnPropertyChanged);
            fourLabelControl4.Item3.Text = "昨收";
            fourLabelControl4.Item4.DataBindings.Add("Text", m_detailInfo, "YesterdayClosePrice", false, DataSourceUpdateMode.OnPropertyChanged);


            fourLabelControl5.Item1.Text = "总量";
            fourLabelControl5.Item2.DataBindings.Add("Text", m_detailInfo, "Total", false, DataSourceUpdateMode.OnPropertyChanged);
            fourLabelControl5.Item3.Text = "金额";
            fourLabelControl5.Item4.DataBindings.Add("Text", m_detailInfo, "Money", false, DataSourceUpdateMode.OnPropertyChanged);

            fourLabelControl6.Item1.Text = "买盘";
            fourLabelControl6.Item2.DataBindings.Add("Text", m_detailInfo, "BidQuantity", false, DataSourceUpdateMode.OnPropertyChanged);
            fourLabelControl6.Item3.Text = "卖盘";
            fourLabelControl6.Item4.DataBindings.Add("Text", m_detailInfo, "AskQuantity", false, DataSourceUpdateMode.OnPropertyChanged);
            // Mono 的绑定不随 INotifyPropertyChanged 刷新: 值变化时重新读取各标签的绑定
            m_detailInfo.PropertyChanged += (s, e) =>
            {
                // Any single property change re-reads all twelve bindings, not just the one that
                // changed.
                foreach (FourLabelControl f in new[] { fourLabelControl1, fourLabelControl2, fourLabelControl3, fourLabelControl4, fourLabelControl5, fourLabelControl6 })
                {
                    foreach (Binding b in f.Item2.DataBindings) b.ReadValue();
                    foreach (Binding b in f.Item4.DataBindings) b.ReadValue();
                }
            };

            // Bound last, after the label setup; rows added to the list later show up through
            // BindingList change notification.
            dgv_volumes.DataSource = m_volumeList;
        }

        /// <summary>
        /// Merges price levels into a ladder sorted by descending price. Direction -1 targets the
        /// ask list; any other value targets the bid list. For each record it finds the first level
        /// with a lower price, shifts that level and the ones below it down by one, dropping the
        /// last, and writes the record there.
        /// </summary>
        private void Receive(List<TbTimeTrend> trends, int direction)
        {
            if (trends == null) return;
            foreach (TbTimeTrend tbTimeTrend in trends)
            {
                // A zero or negative quantity stops processing the rest of the list, not just this
                // record.
                if (tbTimeTrend.Quantity <= 0) break;

                if (direction == -1)//卖 
                {
                    for (int i = 0; i < m_askList.Count; i++)
                    {
                        // Example: prices [10, 9, 8, 0, 0] plus a new 8.5. Index 2 is the first
                        // lower price, so rows 2 and 3 move down to give [10, 9, 8.5, 8, 0]. A
                        // price equal to an existing level is not greater, so it lands after that
                        // level. A price below all five filled levels is dropped.
                        if (tbTimeTrend.Price > m_askList[i].Price)
                        {
                            // With five rows, j starts at 3 and walks down to i, copying each
                            // level into the slot below it. The lowest level's old values are
                            // overwritten and lost.
                            for (int j = m_askList.Count - 2; j != m_askList.Count - 1 && j >= i; j--)
                            {
                                m_askList[j + 1].Price = m_askList[j].Price;
                                m_askList[j + 1].Quantity = m_askList[j].Quantity;
                            }
                            m_askList[i].Price = tbTimeTrend.Price;
                            m_askList[i].Quantity = tbTimeTrend.Quantity;
                            break;
                        }
                    }
                }
                else//买
                {
                    for (int i = 0; i < m_bidList.Count; i++)
                    {
                        if (tbTimeTrend.Quantity <= 0) return;

                        if (tbTimeTrend.Price > m_bidList[i].Price)
                        {
                            for (int j = m_bidList.Count - 2; j != m_bidList.Count - 1 && j >= i; j--)
                            {
                                m_bidList[j + 1].Price = m_bidList[j].Price;
                                m_bidList[j + 1].Quantity = m_bidList[j].Quantity;
                            }
                            m_bidList[i].Price = tbTimeTrend.Price;
                            m_bidList[i].Quantity = tbTimeTrend.Quantity;
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Returns quietly on null; otherwise passes each record through the duplicate check below,
        /// in list order.
        /// </summary>
        private void Receive(List<TbTimeTrend> volumes)
        {
            if (volumes == null) return;

            foreach (TbTimeTrend tbTimeTrend in volumes)
            {
                Receive(tbTimeTrend);
            }
        }

        /// <summary>
        /// Only a quantity of exactly 0 is skipped here. Any record whose Time equals one already
        /// listed is ignored, whatever its price or goods.
        /// </summary>
        private void Receive(TbTimeTrend newItem)
        {

            if  ( 0 == newItem.Quantity) return;

            bool bExist = false;
            foreach (var item in m_volumeList)
            {
                if (item.Time == newItem.Time)
                {
                    bExist = true;
                    break;
                }
            }

            // Inserting at index 0 keeps the newest record at the top of dgv_volumes. Records from
            // a batch therefore end up in reverse of their list order.
            if (!bExist)
                m_volumeList.Insert(0, newItem);

        }

        /// <summary>
        /// Copies field by field so the bound object stays the same. UpDown, Increase, Total,
        /// Money, AskQuantity and BidQuantity are not touched here.
        /// </summary>
        private void Receive(DetailInfo detailInfo)
        {
            if (m_detailInfo == null || detailInfo == null) return;

            m_detailInfo.LatestPrice = detailInfo.LatestPrice;
            m_detailInfo.OpenPrice = detailInfo.OpenPrice;
            m_detailInfo.HighestPrice = detailInfo.HighestPrice;
            m_detailInfo.LowestPrice = detailInfo.LowestPrice;
            m_detailInfo.AveragePrice = detailInfo.AveragePrice;
            m_detailInfo.YesterdayClosePrice = detailInfo.YesterdayClosePrice;
        }

        /// <summary>
        /// 实时更新timetrend control控件，可应用于  1.收到行情 2收到买卖五档数据 3收到实时成交量
        /// </summary>
        /// <param name="quantity"></param>
        public void ReceiveTimeTrendQuantity(TimeTrendQuantity quantity)
        {
            // Messages for other goods are dropped before any UI-thread work.
            if (quantity.SymbolId != GoodID) return;
            if (null == quantity && quantity.AskCount + quantity.BidCount == 0)
                return;

            // Invoke blocks the calling thread until UpdateTimeContorl finishes on the UI thread.
            this.Invoke(new TimeTrendQuantityHandler((q) =>
            {
                UpdateTimeContorl(q);

            }), new object[] { quantity });


       }


        /// <summary>
        /// 更新走势图的函数内容。
        /// </summary>
        /// <param name="quantity"></param>
        private void UpdateTimeContorl(TimeTrendQuantity quantity)
        {
            //更新实时输量。
            TbTimeTrend tbTimeTrend = new TbTimeTrend();
            // One record is built from the push: its quantity is AskCount plus BidCount and its
            // time is AskTime. A second push with the same AskTime adds no new row to the record
            // list.
            tbTimeTrend.GoodsId = quantity.SymbolId;
            tbTimeTrend.Price = quantity.Ask;
            tbTimeTrend.Quantity = quantity.AskCount + quantity.BidCount;
            tbTimeTrend.Time = quantity.AskTime;
            // The same object then goes into the ladders; Receive copies its Price and Quantity
            // into existing rows, so the ladders keep no reference to it.
            Receive(tbTimeTrend);


            //跟新卖五
            Receive(new List<TbTimeTrend> { tbTimeTrend }, -1);
            tbTimeTrend.Price = quantity.Ask;
            Receive(new List<TbTimeTrend> { tbTimeTrend }, 1);

            // These two totals feed the 买盘 and 卖盘 labels through bindings.
            m_detailInfo.AskQuantity = quantity.AskTotalCount;
            m_detailInfo.BidQuantity = quantity.BidTotalCount;

            int nAskLevel = m_askList.Count;
            int nBidLevel = m_bidList.Count;

            // Both lists always hold five rows after InitData, so the divisor is 10 and never
            // zero.
            if(0<(nAskLevel+nBidLevel))
            {
                decimal averagePrice = 0;
                foreach(var item in m_askList)
                {
                    averagePrice = averagePrice + item.Price;
                }
                foreach (var item in m_bidList)
                {
                    averagePrice = averagePrice + item.Price;
                }
                // The average is taken over all ten ladder prices, including empty levels at 0.
                // For example, asks [10, 9, 0, 0, 0] and bids [8, 0, 0, 0, 0] give 27 / 10 = 2.7.
                m_detailInfo.AveragePrice = (averagePrice) / (nAskLevel + nBidLevel);


            }
            

        }
        /// <summary>
        /// 最新价变化时。
        /// </summary>
        /// <param name="pImmPrice"></param>
        public void UpdatePrice(ImmediatelyPriceExpand pImmPrice)
        {
            // Moves the latest price and widens the high and low from pushed ask prices. It
            // returns early for other goods, and otherwise marshals to the UI thread with Invoke.
            if (pImmPrice.SymbolId != GoodID) return;

            this.Invoke((MethodInvoker)(() =>
            {
                m_detailInfo.LatestPrice = pImmPrice.Ask;
                // High and low only move outward from the values Reset copied in. The low
                // therefore depends on the snapshot having set a starting value above the incoming
                // prices.
                if (pImmPrice.Ask > m_detailInfo.HighestPrice) //计算最高价最低价
                    m_detailInfo.HighestPrice = pImmPrice.Ask;
                if (pImmPrice.Ask < m_detailInfo.LowestPrice)
                    m_detailInfo.LowestPrice = pImmPrice.Ask;
                
            }));
        }
    }
}
