/*
 * Shows one trading account's figures as a row of items on a host ToolStrip and refreshes them
 * from keyed updates. InitUiLayout must run first: it stores the host strip, sets default texts
 * and the progress bar's size and range, then adds the items on the strip's UI thread. UiRefresh
 * passes each update to that thread with Invoke. There UiRefreshHandle merges the values into four
 * running decimal totals and recomputes the derived labels and the risk percentage. Until a strip
 * is stored, UiRefresh does nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    internal sealed class InitOrderUserExtInfoUi
    {
        /// <summary>
        /// Progress bar item that paints its own "Value/Maximum" text and then lets the base class
        /// paint.
        /// </summary>
        private class TsProgressBar : ToolStripProgressBar
        {
            public TsProgressBar() { }

            public TsProgressBar(string pName)
                : base(pName)
            {

            }

            protected override void OnPaint(PaintEventArgs e)
            {
                if (e != null)
                {
                    Graphics g = e.Graphics;
                    var rowFont = new Font("Tahoma", 6.25F, FontStyle.Bold);
                    var myPenBrush = new SolidBrush(Color.FromArgb(59, 65, 139));
                    // The point passed to DrawString is the text's top-left corner, so the text
                    // starts at the item's centre rather than being centred on it.
                    g.DrawString(string.Format("{0}/{1}", Value, Maximum), rowFont, myPenBrush, Width / 2f, Height / 2f);
                }
                base.OnPaint(e);
            }
        }

        private readonly ToolStripStatusLabel _mAccountName = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mAccountAvailableUseMoney = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mDyncAccountBalances = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mHasUseOccupiedCapital = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mAccountLastAllCount = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mPositionsInInterest = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mPositionsCommission = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mFrozenCapital = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mAccountNetAssets = new ToolStripStatusLabel();
         private readonly TsProgressBar _mDynToolStripProgressBar;

        private readonly ToolStripStatusLabel _dynamicTextLabel = new ToolStripStatusLabel("DynamicText");

        private ToolStrip _mToolStripInfo;

        /// <summary>
        /// Running totals kept across refreshes, so an update that omits a key keeps that key's
        /// previous value in every derived label.
        /// </summary>
        decimal _mClacDyncAccountBalances;
        decimal _mClacAmountOfMoney;
        decimal _mClacOccupiedCapital;
        decimal _mClacFrozenCapital;

        public InitOrderUserExtInfoUi()
        {
            _mDynToolStripProgressBar = new TsProgressBar("m_DynToolStripProgressBar");
            // The worker's DoWork hands a dictionary argument to UiRefreshHandle on the strip's
            // thread, and UiRefresh skips updates while the worker is busy.
            _workerRefWorker = new BackgroundWorker
                                     {
                                         WorkerReportsProgress = true
                                     };
            _workerRefWorker.RunWorkerCompleted += WorkerRefWorker_RunWorkerCompleted;
            _workerRefWorker.DoWork += WorkerRefWorkerDoWork;
            _mDynToolStripProgressBar.Maximum = 100;

            _mDynToolStripProgressBar.Minimum = 0;
        }

        /// <summary>
        /// This constructor leaves _workerRefWorker null, which UiRefresh treats as not busy, and
        /// shows the given id as the account name.
        /// </summary>
        public InitOrderUserExtInfoUi(string pAccountId)
        {
            _mDynToolStripProgressBar = new TsProgressBar("m_DynToolStripProgressBar");
            _mDynToolStripProgressBar.Maximum = 100;

            _mDynToolStripProgressBar.Minimum = 0;
            _mAccountName.Text = pAccountId;
        }

        /// <summary>
        /// Must run on the strip's UI thread. Unboxing with (decimal) needs a boxed decimal
        /// exactly, so for the frozen, money and occupied keys any other type throws
        /// InvalidCastException.
        /// </summary>
        private void UiRefreshHandle(DictionaryEx<OrderInfoExpUiTypes> pData)
        {
            foreach (OrderInfoExpUiTypes oInfoEType in pData.Keys)
            {

                switch (oInfoEType)
                {
                    case OrderInfoExpUiTypes.FrozenCapital:
                        _mClacFrozenCapital = (decimal)pData[oInfoEType].Value;
                        break;
                    case OrderInfoExpUiTypes.AmountOfMoney:
                        _mClacAmountOfMoney = (decimal)pData[oInfoEType].Value;
                        break;
                    case OrderInfoExpUiTypes.OccupiedCapital:
                        _mClacOccupiedCapital = (decimal)pData[oInfoEType].Value;
                        break;
                    // UserId and AccountName write the same label, so when both are present the
                    // one enumerated last wins.
                    case OrderInfoExpUiTypes.UserId:
                        _mAccountName.Text = string.Format("{0}", pData[oInfoEType].Value);
                        break;
                    case OrderInfoExpUiTypes.AccountName:
                        _mAccountName.Text = string.Format("{0}", pData[oInfoEType].Value);
                        break;
                    case OrderInfoExpUiTypes.OpenPositionsCommission:
                        _mPositionsCommission.Text = string.Format("{0:0.00}", pData[oInfoEType].Value);
                        break;
                    case OrderInfoExpUiTypes.PositionsInInterest:
                        _mPositionsInInterest.Text = string.Format("{0:0.00}", pData[oInfoEType].Value);
                        break;
                    case OrderInfoExpUiTypes.DyncAccountBalances:
                        // A floating profit that is not a boxed decimal is ignored, and the
                        // previous total stays.
                        if (pData[oInfoEType].Value is decimal)
                        {
                            var floatingProfit = (decimal)pData[oInfoEType].Value;

                            // Positive is red and negative is green; zero is then overridden to
                            // blue.
                            _mDyncAccountBalances.ForeColor = floatingProfit > 0 ? Color.Red : Color.Green;
                            if (floatingProfit == 0)
                            {
                                _mDyncAccountBalances.ForeColor = Color.Blue;
                            }
                            _mDyncAccountBalances.Font = new Font("Verdana", 9F, FontStyle.Bold);
                            _mClacDyncAccountBalances = floatingProfit;
                        }
                        break;
                }
            }
            // Balance is available plus frozen plus occupied money, for example 1000 + 200 + 300 =
            // 1500. Net assets also adds floating profit, so with -100 it shows 1400.00.
            _mAccountLastAllCount.Text = string.Format("{0:0.00}", _mClacAmountOfMoney + _mClacFrozenCapital + _mClacOccupiedCapital);
            _mHasUseOccupiedCapital.Text = string.Format("{0:0.00}", _mClacOccupiedCapital);
            _mFrozenCapital.Text = string.Format("{0:0.00}", _mClacFrozenCapital);
            _mAccountNetAssets.Text = string.Format("{0:0.00}", _mClacAmountOfMoney + _mClacFrozenCapital + _mClacOccupiedCapital + _mClacDyncAccountBalances);
            _mAccountAvailableUseMoney.Text = string.Format("{0:0.00}", _mClacAmountOfMoney);
            _mDyncAccountBalances.Text = string.Format("{0:0.00}", _mClacDyncAccountBalances);
            {
                // Risk is (available + occupied + floating) / occupied * 100, truncated to int.
                // For example, (1000 + 300 - 100) / 300 * 100 = 400, which the bar clamps to 100.
                int divValue = 0;
                // With no occupied capital the ratio is skipped, so the bar keeps its last value
                // and the label reads 0.00%.
                if (_mClacOccupiedCapital != 0)
                {
                     divValue = (int)((_mClacAmountOfMoney + _mClacOccupiedCapital + _mClacDyncAccountBalances) / _mClacOccupiedCapital * 100);
                    int recInt = divValue;
                    if (recInt > 100)
                        recInt = 100;
                    if (recInt < 0)
                        recInt = 0;
                    if (_mDynToolStripProgressBar.ProgressBar != null) _mDynToolStripProgressBar.ProgressBar.Value = recInt;

                }
                _dynamicTextLabel.TextAlign = ContentAlignment.MiddleRight;
                // The unclamped value is shown, so the 400 example reads "400.00%" while the bar
                // is full.
                _dynamicTextLabel.Text = string.Format("{0:N2}%", divValue);
            }
        }
        /// <summary>
        /// Runs on a pool thread, so the refresh is marshalled through Invoke. It needs
        /// InitUiLayout to have stored the strip first.
        /// </summary>
        private void WorkerRefWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var argument = e.Argument as DictionaryEx<OrderInfoExpUiTypes>;
            if (argument != null)
            {
                _mToolStripInfo.Invoke(new InvokeUiRefreshHandle(UiRefreshHandle), new object[] { argument });
            }
        }
        private void WorkerRefWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private readonly BackgroundWorker _workerRefWorker;

        /// <summary>
        /// Invoke blocks the caller until the handler has finished on the UI thread. An update that
        /// arrives while the worker is busy is dropped, not queued.
        /// </summary>
        public void UiRefresh(DictionaryEx<OrderInfoExpUiTypes> pUData)
        {
            bool isBusy = _workerRefWorker != null && _workerRefWorker.IsBusy;
            if (_mToolStripInfo != null&&!isBusy)
            {
                _mToolStripInfo.Invoke(new InvokeUiRefreshHandle(UiRefreshHandle), new object[] { pUData });
            }
        }

        private delegate void InvokeToolStripShow(ToolStrip e);
        private delegate void InvokeUiRefreshHandle(DictionaryEx<OrderInfoExpUiTypes> e);
        /// <summary>
        /// Adds this object's items to the given strip; it is called through Invoke so it runs on
        /// the strip's thread.
        /// </summary>
        private void ToolStripShow(ToolStrip e)
        {
            e.Items.AddRange(Items());
        }

        /// <summary>
        /// Each caption label is created anew, while each value label is a shared field updated
        /// later. The pair order here sets the left-to-right layout, ending with the progress bar.
        /// </summary>
        private ToolStripItem[] Items()
        {
            return new ToolStripItem[]
                                 {
                                     new ToolStripStatusLabel("登录Id："), _mAccountName,new ToolStripSeparator(),

                                     new ToolStripStatusLabel("余额："), _mAccountLastAllCount,new ToolStripSeparator(),

                                     new ToolStripStatusLabel("净值："), _mAccountNetAssets,new ToolStripSeparator(),

                                     new ToolStripStatusLabel("可用预付款："), _mAccountAvailableUseMoney, new ToolStripSeparator(),

                                     new ToolStripStatusLabel("已订预付款："), _mHasUseOccupiedCapital, new ToolStripSeparator(),

                                     new ToolStripStatusLabel("委托冻结预付款："), _mFrozenCapital, new ToolStripSeparator(),

                                     new ToolStripStatusLabel("加工费："), _mPositionsCommission, new ToolStripSeparator(),

                                     new ToolStripStatusLabel("仓息："), _mPositionsInInterest, new ToolStripSeparator(),
                                     
                                     new ToolStripStatusLabel("浮动盈亏："), _mDyncAccountBalances, new ToolStripSeparator(),

                                     new ToolStripStatusLabel("风险："), _dynamicTextLabel,new ToolStripSeparator(),

                                     _mDynToolStripProgressBar,new ToolStripSeparator()
                                 };
        }

        /// <summary>
        /// Stores the strip before the null check, so passing null leaves UiRefresh inactive while
        /// the item defaults are still applied.
        /// </summary>
        public void InitUiLayout(ToolStrip pToolStrip)
        {
            _mToolStripInfo = pToolStrip;

            // AutoSize is turned off so the fixed 100 by 9 size holds.
            _mDynToolStripProgressBar.AutoSize = false;
            _mDynToolStripProgressBar.Size = new Size(100, 9);
            _mDynToolStripProgressBar.Maximum = 100;
            _mDynToolStripProgressBar.Minimum = 0;
            _mDynToolStripProgressBar.Overflow = ToolStripItemOverflow.AsNeeded;
            _mDynToolStripProgressBar.Style = ProgressBarStyle.Blocks;

            if (_mDynToolStripProgressBar.ProgressBar != null)
                _mDynToolStripProgressBar.ProgressBar.Step = 1;

            // Placeholder value shown until the first refresh that has nonzero occupied capital.
            _mDynToolStripProgressBar.Value = 30;
            _mHasUseOccupiedCapital.Text = "0.00";
            _mFrozenCapital.Text = "0.00";

            _mAccountAvailableUseMoney.Text = "0.00";
            _mAccountName.AutoSize = true;
            _mAccountName.ForeColor = Color.Blue;
            _mAccountName.Font = new Font("Verdana", 8F, FontStyle.Bold);
            _mAccountName.Width = 120;
            _mAccountName.TextAlign = ContentAlignment.MiddleLeft;



            _mAccountLastAllCount.Text = "0.00";
            _mAccountLastAllCount.ForeColor = Color.Black;

            _mPositionsCommission.Text = "0.00";
            _mPositionsInInterest.Text = "0.00";


            if (pToolStrip == null) return;
            // Control.Invoke needs the strip's window handle to exist, so the strip must be
            // created before this call.
            pToolStrip.Invoke(new InvokeToolStripShow(ToolStripShow), new object[] { pToolStrip });

        }

    }
}
