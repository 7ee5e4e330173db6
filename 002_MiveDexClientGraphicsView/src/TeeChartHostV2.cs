/*
 * Hosts one candlestick chart in a user control and feeds it from outside calls. History arrives
 * through AddHistory. After that, ChartUpViewShow revises the last candle or opens a new one from
 * live quotes; quotes received before any history are dropped. The context menu built in the
 * constructor switches the period, raising ShowCandle so a listener can supply history, and it
 * also toggles indicators and opens their parameter dialogs. Parameters are kept per style in
 * _settings and merged by GetNewLineProperty. That method creates the indicator, gives sub-pane
 * indicators their own axis and flags a relayout that LayoutPanes applies after the next draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MiveDex.ClientGraphicsView.Properties;
using MiveDex.ClientGraphicsView.TeeChartEx;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using OfficePickers.ColorPicker;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// K线图宿主：每个图表页一个，承载ChartEx，接收历史K线和实时报价，切换周期，显示指标及其参数
    /// </summary>
    public partial class TeeChartHostV2 : UserControl
    {
        /// <summary>
        /// Minutes per candle of M1..W (CandleKind values 1 to 9); Mn steps by calendar month.
        /// </summary>
        private static readonly int[] PeriodMinutes = { 1, 5, 15, 30, 60, 120, 240, 1440, 10080 };

        /// <summary>
        /// This is the one chart drawn by the control; menu actions, data calls and Kind are all
        /// forwarded to it.
        /// </summary>
        private readonly ChartEx _chart = new ChartEx();

        /// <summary>
        /// Set when an indicator is shown or hidden: the panes are laid out on the next paint.
        /// </summary>
        private bool _layoutPending;

        /// <summary>
        /// The parameters last used per indicator, so an indicator shown again keeps them.
        /// </summary>
        private readonly Dictionary<FunctionStyle, Dictionary<string, object>> _settings = new Dictionary<FunctionStyle, Dictionary<string, object>>();

        /// <summary>
        /// 请求某周期的历史K线
        /// </summary>
        public event Action<CandleKind> ShowCandle;

        /// <summary>
        /// 切换周期时通知显示的周期
        /// </summary>
        public event Action<CandleKind> ShowLineStyleHandle;

        /// <summary>
        /// 鼠标所在K线的开高低收
        /// </summary>
        public event Action<CandleEntityNet> OnCandleShowSingleHandle
        {
            add { _chart.OnCandleShowSingleHandle += value; }
            remove { _chart.OnCandleShowSingleHandle -= value; }
        }

        public UiKCandleConfig UiKCandleConfig { get; set; }

        /// <summary>
        /// Kind is stored on the chart, and NextPeriod reads it to size each live candle's period.
        /// </summary>
        public CandleKind Kind
        {
            get { return _chart.Kind; }
            set { _chart.Kind = value; }
        }

        /// <summary>
        /// 载入历史数据后是否显示均线（来自配置）
        /// </summary>
        public bool IsShowMa
        {
            // This is false when no config is set.
            get { return UiKCandleConfig != null && UiKCandleConfig.IsShowMa; }
        }

        public TeeChartHostV2()
        {
            InitializeComponent();
            // Each CandleKind gets one period entry, named "tsmi" plus the kind, so MarkCandleTsmi
            // and shortcut names can find it.
            foreach (CandleKind kind in Enum.GetValues(typeof(CandleKind)))
            {
                // Each click handler captures its own copy of the loop value.
                CandleKind k = kind;
                AddItem(tsmiCandle.DropDownItems, "tsmi" + k, k.ToString(), null, (s, e) => SwitchCandleHandler(k));
            }
            foreach (FunctionStyle style in Enum.GetValues(typeof(FunctionStyle)))
            {
                FunctionStyle f = style;
                AddItem(tsmiLine.DropDownItems, "tsmi" + f, f.ToString(), null, (s, e) => ShowIndicatorLineHandler(f));
                // Every FunctionStyle gets two entries: one toggles the indicator and the other
                // opens its parameter dialog.
                AddItem(tsmiLineProperty.DropDownItems, "tsmiProperty" + f, f.ToString(), null, (s, e) => ShowPropertyDialog(f));
            }
            AddItem(cmsChart.Items, "tsmiZoomIn", "放大", Resources.ZoomIn, (s, e) => _chart.ZoomIn());
            AddItem(cmsChart.Items, "tsmiZoomOut", "缩小", Resources.ZoomOut, (s, e) => _chart.ZoomOut());
            AddItem(cmsChart.Items, "tsmiGrid", "网格", Resources.grid_16x16, (s, e) => _chart.IsShowGrid = !_chart.IsShowGrid);
            AddItem(cmsChart.Items, "tsmiCursor", "十字光标", Resources.border_inside_16x16, (s, e) => _chart.IsShowChartCursor = !_chart.IsShowChartCursor);
            // This parent item has no click action. Its submenu passes indices 0 to 3 to
            // SetCandleStyle, in the order of the names below.
            var styles = AddItem(cmsChart.Items, "tsmiCandleStyle", "K线样式", Resources.chart_bar_16x16, null);
            string[] styleNames = { "十字", "空心", "十字2", "纯色" };
            for (int i = 0; i < styleNames.Length; i++)
            {
                int candleStyle = i;
                AddItem(styles.DropDownItems, "tsmiCandleStyle" + i, styleNames[i], null, (s, e) => _chart.SetCandleStyle(candleStyle));
            }
            AddItem(cmsChart.Items, "tsmiDrawLine", "画线", Resources.stock_draw_line_45_16x16, (s, e) => _chart.IsDrawLineEnable = true);
            AddItem(cmsChart.Items, "tsmiVerticalLine", "垂直线", Resources.stock_draw_freeform_line_16x16, (s, e) => _chart.IsDrawVerticalLine = true);
            AddItem(cmsChart.Items, "tsmiHorizontalLine", "水平线", Resources.stock_draw_curved_connector_ends_with_arrow_16x16, (s, e) => _chart.IsDrawHorizontalLine = true);
            _chart.ContextMenuStrip = cmsChart;
            // Pane layout runs after each chart draw but does work only when _layoutPending is
            // set.
            _chart.AfterDraw += LayoutPanes;
            Controls.Add(_chart);
        }

        /// <summary>
        /// The new item is returned so callers can nest further entries under it.
        /// </summary>
        private static ToolStripMenuItem AddItem(ToolStripItemCollection items, string name, string text, Image image, EventHandler click)
        {
            var item = new ToolStripMenuItem(text, image, click) { Name = name };
            items.Add(item);
            return item;
        }

        /// <summary>
        /// 清空K线和指标数据
        /// </summary>
        public void ClearCandle()
        {
            // The data is cleared, but indicators that are shown stay shown and are rebuilt when
            // history arrives.
            _chart.MCandle.Clear();
            _chart.CandleDateTime.Clear();
            foreach (FunctionBase function in _chart.Functions.Values)
            {
                foreach (Series series in function.Series)
                {
                    series.Clear();
                }
            }
        }

        /// <summary>
        /// 加入历史K线，按时间排序后绘制并重算已显示的指标
        /// </summary>
        public void AddHistory(IList<CandleEntityNet> history)
        {
            // The candles are sorted ascending by T because ChartUpViewShow takes the last
            // CandleDateTime entry as the current period. They are appended to any candles already
            // present.
            foreach (CandleEntityNet candle in history.OrderBy(c => c.T))
            {
                _chart.AddCandle(candle.O, candle.H, candle.L, candle.C, candle.T);
            }
            // Every shown indicator is recomputed over all the data, even when the history is
            // empty.
            foreach (FunctionBase function in _chart.Functions.Values)
            {
                function.Build();
            }
            _chart.Invalidate();
        }

        /// <summary>
        /// 实时报价：在当前周期内更新最后一根K线，进入新周期时开一根新K线
        /// </summary>
        public void ChartUpViewShow(ImmediatelyPriceExpand e)
        {
            // Quotes may arrive on another thread. The call is queued to the UI thread and this
            // call returns at once.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<ImmediatelyPriceExpand>(ChartUpViewShow), e);
                return;
            }
            // Without history there is no period to continue, so quotes wait for it.
            if (_chart.CandleDateTime.Count == 0)
            {
                return;
            }
            // Only the ask side feeds the chart.
            double ask = (double)e.Ask;
            DateTime start = _chart.CandleDateTime[_chart.CandleDateTime.Count - 1];
            // Example with a 5-minute kind and a last candle starting at 10:00: a quote at 10:03
            // is before 10:05 and revises that candle, while a quote at exactly 10:05 opens a new
            // one. A quote older than the last start also counts as an update.
            bool isUpdate = e.AskTime < NextPeriod(start);
            if (isUpdate)
            {
                _chart.UpdateCandle(ask, e.AskTime);
            }
            else
            {
                // Periods with no quotes (nights, weekends) are skipped: the new candle starts at
                // the last period start that is not after the quote.
                while (NextPeriod(start) <= e.AskTime)
                {
                    // Continuing the example, a quote at 10:17 steps start through 10:05, 10:10
                    // and 10:15, and the loop stops because 10:20 is after the quote.
                    start = NextPeriod(start);
                }
                // The new candle opens flat at the quote's ask.
                _chart.AddCandle(ask, ask, ask, ask, start);
            }
            foreach (FunctionBase function in _chart.Functions.Values)
            {
                // isUpdate tells each indicator whether the last candle was revised or a new one
                // was appended.
                function.UpdateSeries(isUpdate);
            }
            _chart.Invalidate();
        }

        private DateTime NextPeriod(DateTime start)
        {
            // Mn steps with AddMonths, so its length varies by month. Every other kind adds fixed
            // minutes; for example, the kind with value 7 adds 240.
            return Kind == CandleKind.Mn ? start.AddMonths(1) : start.AddMinutes(PeriodMinutes[(int)Kind - 1]);
        }

        /// <summary>
        /// 切换周期：请求该周期的历史K线
        /// </summary>
        public void SwitchCandleHandler(CandleKind kind)
        {
            // the chart labels the incoming candles by Kind, so it is set before they arrive
            Kind = kind;
            // ShowCandle asks listeners for history; this method does not clear the existing
            // candles itself.
            if (ShowCandle != null)
            {
                ShowCandle(kind);
            }
            if (ShowLineStyleHandle != null)
            {
                ShowLineStyleHandle(kind);
            }
        }

        /// <summary>
        /// 在周期菜单中勾选当前周期
        /// </summary>
        public void MarkCandleTsmi(CandleKind kind)
        {
            foreach (ToolStripMenuItem item in tsmiCandle.DropDownItems)
            {
                // Only the entry named for kind stays checked.
                item.Checked = item.Name == "tsmi" + kind;
            }
        }

        /// <summary>
        /// 快捷键：执行同名菜单项
        /// </summary>
        public void MShortCutHandler(string btnName)
        {
            // The search includes submenus, so a name such as "tsmi" plus an indicator style
            // reaches nested entries. Only the first match is clicked, and an unknown name does
            // nothing.
            ToolStripItem[] items = cmsChart.Items.Find(btnName, true);
            if (items.Length > 0)
            {
                items[0].PerformClick();
            }
        }

        /// <summary>
        /// 显示或隐藏指标
        /// </summary>
        public void ShowIndicatorLineHandler(FunctionStyle style)
        {
            // Showing toggles. A shown indicator is removed with its series, axis and top-line
            // tool, but its parameters stay in _settings for the next time it is shown.
            if (_chart.Functions.ContainsKey(style))
            {
                FunctionBase function = _chart.Functions[style];
                _chart.Functions.Remove(style);
                foreach (Series series in function.Series)
                {
                    _chart.Series.Remove(series);
                }
                _chart.Axes.Custom.Remove(function.GetVertAxis);
                _chart.Tools.Remove(function.TopLine);
                MarkLine(style, false);
                _layoutPending = true;
                _chart.Invalidate();
            }
            else
            {
                // An empty dictionary shows the indicator with its stored or default parameters
                // unchanged.
                GetNewLineProperty(style, new Dictionary<string, object>());
            }
        }

        /// <summary>
        /// 设置指标参数并显示该指标
        /// </summary>
        public void GetNewLineProperty(FunctionStyle style, Dictionary<string, object> settings)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<FunctionStyle, Dictionary<string, object>>(GetNewLineProperty), style, settings);
                return;
            }
            // current is the same dictionary held in _settings and handed to the function, so
            // merging into it updates both. Keys absent from settings keep their old values.
            Dictionary<string, object> current = GetSettings(style);
            foreach (KeyValuePair<string, object> pair in settings)
            {
                current[pair.Key] = pair.Value;
            }
            // An indicator that is already shown is only rebuilt with the merged parameters.
            if (!_chart.Functions.ContainsKey(style))
            {
                FunctionBase function = CreateFunction(style);
                function.Settings = current;
                // Functions with IsMainFormFlag set get a pixel-positioned custom axis of their
                // own; the others draw against the right axis.
                if (function.IsMainFormFlag)
                {
                    // Sub-pane indicators get their own vertical axis below the price pane.
                    var axis = new Axis(false, true, _chart.Chart) { StartEndPositionUnits = PositionUnits.Pixels };
                    _chart.Axes.Custom.Add(axis);
                    function.CustomVertAxis = axis;
                }
                else
                {
                    function.VertAxis = VerticalAxis.Right;
                }
                _chart.Functions.Add(style, function);
                MarkLine(style, true);
                _layoutPending = true;
            }
            _chart.Functions[style].Build();
            _chart.Invalidate();
        }

        /// <summary>
        /// This relies on the menu item name built in the constructor.
        /// </summary>
        private void MarkLine(FunctionStyle style, bool shown)
        {
            ((ToolStripMenuItem)tsmiLine.DropDownItems["tsmi" + style]).Checked = shown;
        }

        /// <summary>
        /// After an indicator is shown or hidden, the next paint (when ChartRect is known, and
        /// after ChartEx's first paint has fitted the price pane) puts the price pane on top and
        /// the sub-pane indicators below it, each a third of the price pane's share: one sub-pane
        /// gives 75% and 25%.
        /// </summary>
        private void LayoutPanes(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            if (!_layoutPending)
            {
                return;
            }
            _layoutPending = false;
            // Only indicators with their own axis take pane space.
            List<FunctionBase> panes = _chart.Functions.Values.Where(f => f.IsMainFormFlag).ToList();
            int height = _chart.Chart.ChartRect.Height;
            // Worked example with two panes and a ChartRect 500 high: unit is 500 / 5 = 100 and
            // top is 300, so the price pane ends at 300 and the panes span 300 to 400 and 400 to
            // 500.
            int unit = height / (panes.Count + 3);
            // Integer division leaves any remainder to the price pane: with height 401 and two
            // panes, unit is 80 and the price pane ends at 241.
            int top = height - panes.Count * unit;
            _chart.Axes.Right.EndPosition = top;
            foreach (FunctionBase function in panes)
            {
                function.GetVertAxis.StartPosition = top;
                top += unit;
                function.GetVertAxis.EndPosition = top;
            }
        }

        private Dictionary<string, object> GetSettings(FunctionStyle style)
        {
            // Settings are created from the defaults on first use, then kept and changed in place
            // for the control's lifetime.
            if (!_settings.ContainsKey(style))
            {
                _settings[style] = DefaultSettings(style);
            }
            return _settings[style];
        }

        private FunctionBase CreateFunction(FunctionStyle style)
        {
            Chart c = _chart.Chart;
            switch (style)
            {
                case FunctionStyle.KDJ: return new FunctionKDJ(c);
                case FunctionStyle.BBI: return new FunctionBBI(c);
                case FunctionStyle.MA: return new FunctionMA(c);
                case FunctionStyle.PSY: return new FunctionPSY(c);
                case FunctionStyle.BOLL: return new FunctionBOLL(c);
                case FunctionStyle.RSI: return new FunctionRSI(c);
                case FunctionStyle.ROC: return new FunctionROC(c);
                case FunctionStyle.WR: return new FunctionWR(c);
                case FunctionStyle.AR: return new FunctionAR(c);
                case FunctionStyle.BIAS: return new FunctionBias(c);
                // MACD and any style not listed above fall to this branch.
                default: return new FunctionMACD(c);
            }
        }

        private static Dictionary<string, object> DefaultSettings(FunctionStyle style)
        {
            switch (style)
            {
                case FunctionStyle.MA:
                    // These keys must match the Name of the dialog controls, which
                    // ShowPropertyDialog uses to read and write them.
                    return Pairs("Period", 12, "PeriodMid", 36, "PeriodMax", 72, "PeriodColor", Color.FromArgb(255, 204, 0),
                                 "PeriodMidColor", Color.FromArgb(0, 255, 255), "PeriodMaxColor", Color.FromArgb(204, 204, 204));
                case FunctionStyle.MACD:
                    return Pairs("LowerPeriod", 12, "UpperPeriod", 26, "SignalPeriod", 9, "DIFColor", Color.White,
                                 "DEAColor", Color.Yellow, "MACDColor", Color.Magenta);
                case FunctionStyle.KDJ:
                    return Pairs("N", 9, "M1", 3, "M2", 3, "KColor", Color.White, "DColor", Color.Yellow, "JColor", Color.Magenta);
                case FunctionStyle.BOLL:
                    return Pairs("Period", 20, "Width", 2, "MBColor", Color.White, "UPColor", Color.Yellow, "DNColor", Color.Magenta);
                case FunctionStyle.BBI:
                    return Pairs("N1", 3, "N2", 6, "N3", 12, "N4", 24, "PeriodColor", Color.White);
                case FunctionStyle.RSI:
                // RSI and WR share a default period of 14.
                case FunctionStyle.WR:
                    return Pairs("Period", 14, "PeriodColor", Color.White);
                case FunctionStyle.AR:
                    return Pairs("Period", 26, "PeriodColor", Color.White);
                case FunctionStyle.BIAS:
                    return Pairs("Period", 6, "PeriodColor", Color.White);
                // PSY, ROC and any other unlisted style get period 12.
                default:
                    return Pairs("Period", 12, "PeriodColor", Color.White);
            }
        }

        private static Dictionary<string, object> Pairs(params object[] keysAndValues)
        {
            var pairs = new Dictionary<string, object>();
            // Arguments alternate key and value, so an even count is needed and every key must be
            // a string. A repeated key keeps its last value.
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                pairs[(string)keysAndValues[i]] = keysAndValues[i + 1];
            }
            return pairs;
        }

        /// <summary>
        /// 指标参数对话框：面板控件的Name即参数名，数字框为周期，颜色框为颜色
        /// </summary>
        private void ShowPropertyDialog(FunctionStyle style)
        {
            // MACD, KDJ and BOLL have their own panes; every other style uses the common one.
            UserControl pane = style == FunctionStyle.MACD ? new MACDPropertyUserControl()
                : style == FunctionStyle.KDJ ? new KDJPropertyUserControl()
                : style == FunctionStyle.BOLL ? (UserControl)new BOLLPropertyUserControl()
                : new CommonPropertyUserControl();
            Dictionary<string, object> current = GetSettings(style);
            // Only direct children of the pane are matched, by Name against the current parameter
            // keys. Stored colors must be Color values.
            foreach (Control control in pane.Controls)
            {
                if (current.ContainsKey(control.Name))
                {
                    if (control is ComboBoxColorPicker)
                    {
                        ((ComboBoxColorPicker)control).Color = (Color)current[control.Name];
                    }
                    else if (control is TextBoxEx)
                    {
                        control.Text = current[control.Name].ToString();
                    }
                }
            }
            // This is filled only on OK, so Cancel leaves both the parameters and the display
            // untouched.
            var settings = new Dictionary<string, object>();
            // Disposing the form also disposes the pane it contains.
            using (var form = new Form { Text = style + " 参数设置", FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent })
            {
                // Both buttons sit in a 40-pixel strip below the pane, with their left edges 170
                // and 85 pixels in from its right edge.
                var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(pane.Width - 170, pane.Height + 8) };
                var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(pane.Width - 85, pane.Height + 8) };
                form.ClientSize = new Size(pane.Width, pane.Height + 40);
                form.Controls.AddRange(new Control[] { pane, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (Control control in pane.Controls)
                {
                    int period;
                    if (control is ComboBoxColorPicker)
                    {
                        settings[control.Name] = ((ComboBoxColorPicker)control).Color;
                    }
                    else if (control is TextBoxEx && int.TryParse(control.Text, out period))
                    {
                        // This is reached only when the text parses as an integer. Other text,
                        // such as "12a", is left out, so that parameter keeps its previous value.
                        settings[control.Name] = period;
                    }
                }
            }
            // Applying the settings also shows the indicator if it was hidden.
            GetNewLineProperty(style, settings);
        }
    }
}
