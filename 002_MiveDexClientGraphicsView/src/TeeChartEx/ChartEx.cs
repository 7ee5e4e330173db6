/*
 * Provides a Windows Forms candlestick chart built on Steema TeeChart, with bar indices on the
 * bottom axis and prices on the right axis. New bars enter through AddCandle and live prices
 * through UpdateCandle, and both refit the right axis to the bars in view. The zoom level sets how
 * many bars fit on a page and how wide each candle is drawn. Mouse drags and arrow keys scroll the
 * view, and CheckBottomAxesRange holds it inside the data. After the series draws, candle bodies
 * are repainted and labels for the visible high and low are placed. The chart-wide AfterDraw
 * handler then adds price and time labels, and the indicator entries in Functions feed titles,
 * axis ranges and cursor readouts.
 */
namespace MiveDex.ClientGraphicsView.TeeChartEx
{
    using MiveDex.UniversalEntityV2.NModel;
    using Steema.TeeChart;
    using Steema.TeeChart.Drawing;
    using Steema.TeeChart.Styles;
    using Steema.TeeChart.Tools;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;

    public class ChartEx : TChart
    {
        /// <summary>
        /// Bar period; AddCandle uses it only to choose the format of each bar's axis label.
        /// </summary>
        private CandleKind _mKind;
        /// <summary>
        /// Holds one timestamp per bar, in the same order as the candle points, because AfterDraw
        /// and the mouse-move handler index it with a candle index. Replacing the list through
        /// CandleDateTime must keep it in step with mCandle.
        /// </summary>
        private List<DateTime> _mCandleDateTime = new List<DateTime>();
        /// <summary>
        /// Indicators keyed by style. Entries with IsMainFormFlag false feed the right-axis range
        /// and the header titles, while entries with it true keep their own vertical axes, which
        /// are rescaled on resize.
        /// </summary>
        private Dictionary<FunctionStyle, FunctionBase> _mFunctions;
        /// <summary>
        /// One-shot mode: the next left click places a vertical ColorLine and then clears this
        /// flag.
        /// </summary>
        private bool _mIsDrawVerticalLine;
        /// <summary>
        /// One-shot mode: the next left click places a horizontal ColorLine and then clears this
        /// flag.
        /// </summary>
        private bool _mIsDrawHorizontalLine;
        private IContainer components;
        private Candle mCandle;
        /// <summary>
        /// Horizontal line on the right axis that follows the latest close; AfterDraw also prints
        /// its value beside the axis.
        /// </summary>
        private ColorLine mLastCloseLine;
        /// <summary>
        /// Vertical half of the crosshair; it snaps to bars, and its Change event drives the MA
        /// readout.
        /// </summary>
        private CursorTool mVerticalCursor;
        /// <summary>
        /// Horizontal half of the crosshair; the mouse-move handler rebinds its series to whichever
        /// pane is under the pointer.
        /// </summary>
        private CursorTool mHorizontalCursor;
        /// <summary>
        /// Freehand line tool; mDrawLine_NewLine switches it off after each finished line.
        /// </summary>
        public DrawLine mDrawLine;
        /// <summary>
        /// Created on the first draw that has bars and reused on every later draw.
        /// </summary>
        private Annotation mHighAnnotation;
        private Annotation mLowAnnotation;
        /// <summary>
        /// Every ColorLine placed by a click in vertical-line mode is appended here.
        /// </summary>
        public List<Steema.TeeChart.Tools.ColorLine> VerticalLineList = new List<ColorLine>();
        /// <summary>
        /// Every ColorLine placed by a click in horizontal-line mode is appended here.
        /// </summary>
        public List<Steema.TeeChart.Tools.ColorLine> HorizontalLineList = new List<ColorLine>();
        /// <summary>
        /// True between a mouse press and its release, so only pointer moves during a press scroll
        /// the chart.
        /// </summary>
        private bool _mIsMouseDown;
        /// <summary>
        /// Client X of the mouse press; the drag distance is measured from it.
        /// </summary>
        private int _mLocationX;
        /// <summary>
        /// Zoom level, kept by ZoomIn and ZoomOut between -3 and 9; SetCandleWidth maps it to bars
        /// per page and candle width.
        /// </summary>
        private int _mZoomCount;
        /// <summary>
        /// Visible-bar indices written by GetVisibleCandleXMinMax and read back by DrawAnnotations.
        /// </summary>
        private int _mMinIndex;
        private int _mMaxIndex;
        /// <summary>
        /// Cleared by the first AfterDraw; until then the resize handler skips rescaling the
        /// vertical axes.
        /// </summary>
        private bool _mIsFirstLoad = true;

        public CandleKind Kind
        {
            get
            {
                return _mKind;
            }
            set
            {
                _mKind = value;
            }
        }

        public Candle MCandle
        {
            get
            {
                return mCandle;
            }
            set
            {
                mCandle = value;
            }
        }

        /// <summary>
        /// Setting this swaps in a new list, and the new list must have one entry per existing bar.
        /// </summary>
        public List<DateTime> CandleDateTime
        {
            get
            {
                return _mCandleDateTime;
            }
            set
            {
                _mCandleDateTime = value;
            }
        }

        /// <summary>
        /// 指标功能
        /// </summary>
        public Dictionary<FunctionStyle, FunctionBase> Functions
        {
            get
            {
                return _mFunctions;
            }
            // Replacing the dictionary changes which indicators feed the axis range, titles and
            // cursor readouts from the next redraw on.
            set
            {
                _mFunctions = value;
            }
        }

        public bool IsDrawVerticalLine
        {
            get
            {
                return _mIsDrawVerticalLine;
            }
            // Turning this mode on or off also turns off horizontal-line mode and freehand
            // drawing, so at most one of the three click modes stays active.
            set
            {
                _mIsDrawVerticalLine = value;
                _mIsDrawHorizontalLine = false;
                mDrawLine.EnableDraw = false;
            }
        }

        public bool IsDrawHorizontalLine
        {
            get
            {
                return _mIsDrawHorizontalLine;
            }
            // Turning this mode on or off also turns off vertical-line mode and freehand drawing.
            set
            {
                _mIsDrawHorizontalLine = value;
                _mIsDrawVerticalLine = false;
                mDrawLine.EnableDraw = false;
            }
        }

        public bool IsDrawLineEnable
        {
            get
            {
                return mDrawLine.EnableDraw;
            }
            // Enabling freehand drawing clears both click-to-place line modes, so the next click
            // starts a drawn line instead of a marker.
            set
            {
                mDrawLine.EnableDraw = value;
                _mIsDrawHorizontalLine = false;
                _mIsDrawVerticalLine = false;
            }
        }

        /// <summary>
        /// InitializeComponent must come first, because Initialize uses the series and tools it
        /// creates.
        /// </summary>
        public ChartEx()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Ends a drag, so further pointer moves no longer scroll.
        /// </summary>
        private void ChartEx_MouseUp(object sender, MouseEventArgs e)
        {
            _mIsMouseDown = false;
        }

        private void ChartEx_MouseMove(object sender, MouseEventArgs e)
        {
            // Only moves made while the button is held are treated as a drag.
            if (_mIsMouseDown)
            {
                Point curpos = Cursor.Position;
                Point location = new Point(curpos.X, Cursor.Position.Y);
                location = PointToClient(location);
                // Drag distance is scaled down by zoom: at zoom 0 a 50 px drag scrolls 5 bars, at
                // zoom 4 it scrolls 1; integer division means small drags scroll nothing. Dragging
                // left (smaller X) gives a positive step.
                XScroll((_mLocationX - location.X) / (10 * Math.Max(_mZoomCount + 1, 1)));
            }
        }

        /// <summary>
        /// Starts a drag and keeps the press X as the reference for ChartEx_MouseMove.
        /// </summary>
        private void ChartEx_MouseDown(object sender, MouseEventArgs e)
        {
            _mIsMouseDown = true;
            _mLocationX = e.X;
        }

        /// <summary>
        /// Registers with the designer container and then runs the same two-step setup as the
        /// default constructor.
        /// </summary>
        public ChartEx(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Finishes setup after InitializeComponent. It binds the vertical cursor and the line tool
        /// to the candle series, applies the colours, and turns off TeeChart's own zoom so that
        /// zooming goes only through ZoomIn and ZoomOut. It creates an empty Functions dictionary
        /// and attaches the drag handlers. The MouseDown and MouseMove handlers here run alongside
        /// the ones attached in InitializeComponent.
        /// </summary>
        private void Initialize()
        {
            // Right-axis start and end positions are pixels from here on; AfterDraw and the resize
            // handler assign pixel heights to EndPosition.
            Axes.Right.StartEndPositionUnits = PositionUnits.Pixels;
            mVerticalCursor.Series = mCandle;
            Axes.Right.Grid.Visible = false;
            Chart.Panel.Gradient.Visible = false;
            Chart.Panel.Color = Color.FromArgb(192, 192, 192);
            Chart.Walls.Back.Gradient.Visible = false;
            Chart.Walls.Back.Color = Color.Black;
            mCandle.Transparency = 0;
            mCandle.DownCloseColor = Color.FromArgb(0, 201, 0);
            mCandle.UpCloseColor = Color.Red;
            Zoom.Allow = false;
            _mFunctions = new Dictionary<FunctionStyle, FunctionBase>();
            mDrawLine.Series = mCandle;
            MouseDown += ChartEx_MouseDown;
            MouseMove += ChartEx_MouseMove;
            MouseUp += ChartEx_MouseUp;
        }

        /// <summary>
        /// 是否显示十字光标
        /// </summary>
        public bool IsShowChartCursor
        {
            // Reading this also recolours both cursor pens white, so the toggle in
            // OnMouseDoubleClick changes their colour. The returned state is that of the
            // horizontal cursor.
            get
            {
                mHorizontalCursor.Pen.Color = Color.White;
                mVerticalCursor.Pen.Color = Color.White;
                return mHorizontalCursor.Active;
            }
            set
            {
                mHorizontalCursor.Active = value;
                mVerticalCursor.Active = value;
            }
        }

        public bool IsShowGrid
        {
            get
            {
                return Axes.Right.Grid.Visible;
            }

            // The red dashed style and the width are applied whether the grid is being shown or
            // hidden; only Visible follows the value.
            set
            {
                Axes.Right.Grid.Width = 2;
                Axes.Right.Grid.Visible = value;
                Axes.Right.Grid.Style = DashStyle.Dash;
                Axes.Right.Grid.Color = Color.Red;
            }
        }

        public Color FontColor
        {
            // Reads only the right-axis label colour, but the setter applies a colour to every
            // axis and the header.
            get
            {
                return Axes.Right.Labels.Font.Brush.Color;
            }

            set
            {
                Axes.Right.Labels.Font.Brush.Color = value;
                Axes.Bottom.Labels.Font.Brush.Color = value;
                Header.Font.Brush.Color = value;
                // Custom axes are included, so indicator panes that use their own axes change
                // colour too.
                foreach (Axis item in Axes.Custom)
                {
                    item.Labels.Font.Brush.Color = value;
                }
            }
        }

        /// <summary>
        /// Appends one bar under a lock on the control. The timestamp, the label and the OHLC point
        /// are added together, so CandleDateTime index i always describes candle i. Minute kinds
        /// get an "HH:mm" label, D1, W and H1 get "dd/MM", and Mn gets the month number followed by
        /// 月, which passes through the format string as literal text (month 3 gives "3月"). Kinds
        /// not listed keep "00:00". The bar's close moves the last-close line, and
        /// AfterUpdateTheCandle then scrolls to the newest bar and refits the price axis.
        /// </summary>
        public void AddCandle(double o, double h, double l, double c, DateTime pDateTime)
        {
            lock (this)
            {
                string label = "00:00";

                switch (Kind)
                {
                    case CandleKind.M1:
                    case CandleKind.M5:
                    case CandleKind.M15:
                    case CandleKind.M30:
                        label = pDateTime.ToString("HH:mm");
                        break;
                    case CandleKind.D1:
                    case CandleKind.W:
                    case CandleKind.H1:
                        label = pDateTime.ToString("dd/MM");
                        break;
                    case CandleKind.Mn:
                        label = pDateTime.ToString(pDateTime.Month + "月");
                        break;
                }
                _mCandleDateTime.Add(pDateTime);
                mCandle.Labels.Add(label);
                mCandle.Add(o, h, l, c);
                mLastCloseLine.Value = c;
                AfterUpdateTheCandle();
            }
        }

        /// <summary>
        /// Applies a live price to the last bar without adding one. The price raises High or lowers
        /// Low if it lies outside them, and it always becomes the Close. For example, a bar with
        /// High 10 and Low 8 that receives 10.5 ends with High 10.5 and Close 10.5. With no bars
        /// nothing changes, and the view is not scrolled; only the price axis is refitted.
        /// </summary>
        public void UpdateCandle(double ask, DateTime pDateTime)
        {
            int index = mCandle.Count - 1;
            if (mCandle.Count > 0)
            {
                if (mCandle[index].High < ask)
                {
                    mCandle[index].High = ask;
                }
                else if (mCandle[index].Low > ask)
                {
                    mCandle[index].Low = ask;
                }
                mCandle[index].Close = ask;
                mLastCloseLine.Value = ask;
            }
            SetRightAxesMaxMin();
        }

        /// <summary>
        /// Caps zoom at 9; each step narrows the page and widens candles through SetCandleWidth.
        /// </summary>
        public void ZoomIn()
        {
            if (_mZoomCount < 9)
            {
                _mZoomCount++;
                SetCandleWidth(_mZoomCount);
            }
        }

        /// <summary>
        /// Floors zoom at -3, the widest page with the thinnest candles.
        /// </summary>
        public void ZoomOut()
        {
            if (_mZoomCount > -3)
            {
                _mZoomCount--;
                SetCandleWidth(_mZoomCount);
            }
        }

        /// <summary>
        /// Maps a zoom level to bars per page, as a fraction of the control width, and to a candle
        /// width in pixels. With a width of 1000 px, level 0 gives 170 bars 2 px wide, and level 4
        /// gives 36 bars 16 px wide. Levels -3 and -2 are the same, as are 8 and 9, and any level
        /// outside -3..9 leaves both settings unchanged. Every call jumps to the newest bar and
        /// refits the price axis.
        /// </summary>
        public void SetCandleWidth(int pZoomCount)
        {
            switch (pZoomCount)
            {
                case -3:
                case -2:
                    Page.MaxPointsPerPage = (int)(0.57 * Width);
                    mCandle.CandleWidth = 0;
                    break;
                case -1:
                    Page.MaxPointsPerPage = (int)(0.35 * Width);
                    mCandle.CandleWidth = 0;
                    break;
                case 0:
                    Page.MaxPointsPerPage = (int)(0.17 * Width);
                    mCandle.CandleWidth = 2;
                    break;
                case 1:
                    Page.MaxPointsPerPage = (int)(0.10 * Width);
                    mCandle.CandleWidth = 4;
                    break;
                case 2:
                    Page.MaxPointsPerPage = (int)(0.08 * Width);
                    mCandle.CandleWidth = 6;
                    break;
                case 3:
                    Page.MaxPointsPerPage = (int)(0.048 * Width);
                    mCandle.CandleWidth = 12;
                    break;
                case 4:
                    Page.MaxPointsPerPage = (int)(0.036 * Width);
                    mCandle.CandleWidth = 16;
                    break;
                case 5:
                    Page.MaxPointsPerPage = (int)(0.03 * Width);
                    mCandle.CandleWidth = 20;
                    break;
                case 6:
                    Page.MaxPointsPerPage = (int)(0.022 * Width);
                    mCandle.CandleWidth = 28;
                    break;
                case 7:
                    Page.MaxPointsPerPage = (int)(0.017 * Width);
                    mCandle.CandleWidth = 38;
                    break;
                case 8:
                case 9:
                    Page.MaxPointsPerPage = (int)(0.012 * Width);
                    mCandle.CandleWidth = 56;
                    break;
            }
            XScrollToLast();
            SetRightAxesMaxMin();
            // Puts about five bottom labels on a page, e.g. 170 bars gives a step of 34. When the
            // page holds fewer than 5 bars, the integer division yields 0, so the step is forced
            // to 1.
            Axes.Bottom.Increment = Page.MaxPointsPerPage / 5 == 0 ? 1 : Page.MaxPointsPerPage / 5;
        }

        /// <summary>
        /// Order matters: the price refit reads the bottom-axis range that XScrollToLast has just
        /// set.
        /// </summary>
        public void AfterUpdateTheCandle()
        {
            XScrollToLast();
            SetRightAxesMaxMin();
        }

        /// <summary>
        /// Shows the last page of bars as [Count - page, Count]. With 500 bars and 90 per page this
        /// is 410..500. With only 30 bars the minimum becomes -60, so the bars sit at the right
        /// edge.
        /// </summary>
        private void XScrollToLast()
        {
            if (mCandle.Count > 0)
            {
                double currentMaximum = mCandle.Count;
                double currentMinimum = mCandle.Count - Page.MaxPointsPerPage;
                Axes.Bottom.SetMinMax(currentMinimum, currentMaximum);
            }
        }

        /// <summary>
        /// step小于0时左移 大于0时右移动
        /// </summary>
        /// <param name="step"></param>
        public void XScroll(int step)
        {
            // The scroll is in axis units, which are bars, and is not limited here;
            // CheckBottomAxesRange pulls it back before the refit.
            Axes.Bottom.Scroll(step, false);
            CheckBottomAxesRange();
            SetRightAxesMaxMin();
        }

        /// <summary>
        /// Keeps the bottom axis inside the data after scrolling. Going past the last bar, or
        /// having fewer bars than a page, snaps back to the last page: with 500 bars and 90 per
        /// page, a maximum of 505 becomes 410..500. Otherwise a minimum below -1 snaps to the first
        /// page, -1..89. With no bars the range is left alone.
        /// </summary>
        public void CheckBottomAxesRange()
        {
            if (mCandle.Count > 0)
            {
                if (Axes.Bottom.Maximum > mCandle.Count || mCandle.Count < Page.MaxPointsPerPage)
                {
                    Axes.Bottom.SetMinMax(mCandle.Count - Page.MaxPointsPerPage, mCandle.Count);
                    return;
                }
                if (Axes.Bottom.Minimum < -1)
                {
                    Axes.Bottom.SetMinMax(-1, Page.MaxPointsPerPage - 1);
                }
            }
        }

        /// <summary>
        /// Fits the right axis to what is visible: the High and Low of the bars between the
        /// bottom-axis limits, clipped to 0..Count, plus the values of every line series of each
        /// indicator whose IsMainFormFlag is false. Both ends are then padded by 10 % of the span.
        /// The bottom axis must already be set, which is why every caller scrolls first.
        /// </summary>
        private void SetRightAxesMaxMin()
        {
            if (mCandle.Count > 0)
            {
                double chartMaxY = double.MinValue;
                double chartMinY = double.MaxValue;

                int startIndex = (int)(Axes.Bottom.Minimum) > 0 ? (int)(Axes.Bottom.Minimum) : 0;
                int endIndex = (int)(Axes.Bottom.Maximum) > mCandle.Count ? mCandle.Count : (int)(Axes.Bottom.Maximum);

                for (int i = startIndex; i <= endIndex && i < mCandle.Count; i++)
                {
                    if (i >= 0)
                    {
                        SeriesOHLCPoint point = mCandle[i];

                        if (point.High > chartMaxY)
                        {
                            chartMaxY = point.High;
                        }

                        if (point.Low < chartMinY)
                        {
                            chartMinY = point.Low;
                        }
                    }
                }

                if (Functions != null && Functions.Count > 0)
                {
                    foreach (FunctionBase function in Functions.Values)
                    {
                        if (!function.IsMainFormFlag)
                        {
                            foreach (Series series in function.Series)
                            {
                                var line = series as Line;
                                if (line != null && line.YValues.Count > 0)
                                {
                                    // Indicator lines are aligned to the newest bar. With 100 bars
                                    // and an 81-value line the offset is 19, so bar 50 reads line
                                    // value 31, and bars before the line starts are skipped by the
                                    // i >= 0 test.
                                    int startInterval = mCandle.Count - line.YValues.Count;
                                    for (int i = startIndex - startInterval; i <= endIndex - startInterval && i < line.YValues.Count; i++)
                                    {
                                        if (i >= 0)
                                        {
                                            if (line.YValues[i] > chartMaxY)
                                            {
                                                chartMaxY = line.YValues[i];
                                            }

                                            if (line.YValues[i] < chartMinY)
                                            {
                                                chartMinY = line.YValues[i];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (chartMaxY >= double.MinValue && chartMinY <= double.MaxValue)
                {
                    // A flat range uses a span of 1, so the axis never collapses. High 110 and Low
                    // 100 give 99..111, while every value at 100 gives 99.9..100.1.
                    double diff = chartMaxY.Equals(chartMinY) ? 1 : chartMaxY - chartMinY;
                    chartMaxY += diff * .1;
                    chartMinY -= diff * .1;
                    Axes.Right.SetMinMax(chartMinY, chartMaxY);
                }
            }
        }

        /// <summary>
        /// 获得当前可见K线中的x高低点index
        /// </summary>
        private void GetVisibleCandleXMinMax()
        {
            // Scans from the first bar after the axis minimum (from 0 when the minimum is
            // negative) up to, but not including, the maximum clipped to Count; e.g. limits
            // 410..500 scan bars 411..499. If the range is empty, the previous indices are kept.
            int startIndex = (int)(Axes.Bottom.Minimum) < 0 ? 0 : (int)(Axes.Bottom.Minimum + 1);
            int endIndex = (int)(Axes.Bottom.Maximum) > mCandle.Count ? mCandle.Count : (int)(Axes.Bottom.Maximum);
            for (int i = startIndex; i < endIndex; i++)
            {
                if (i == startIndex)
                {
                    _mMinIndex = i;
                    _mMaxIndex = i;
                    continue;
                }
                // Strict comparisons keep the earliest bar when several share the extreme value.
                if (mCandle.LowValues[i] < mCandle.LowValues[_mMinIndex])
                {
                    _mMinIndex = i;
                }
                if (mCandle.HighValues[i] > mCandle.HighValues[_mMaxIndex])
                {
                    _mMaxIndex = i;
                }
            }
        }

        /// <summary>
        /// x最高最低值Annotation
        /// </summary>
        /// <param name="g"></param>
        private void DrawAnnotations(Graphics3D g)
        {
            if (mCandle.Count < 1)
                return;
            GetVisibleCandleXMinMax();
            int maxXIndex = _mMaxIndex;
            int minXIndex = _mMinIndex;
            double maxYValue = mCandle.HighValues[maxXIndex];
            double minYValue = mCandle.LowValues[minXIndex];
            if (mHighAnnotation == null)
            {
                mHighAnnotation = new Annotation(Chart);
            }
            SizeF size = g.MeasureString(mHighAnnotation.Shape.Font, mHighAnnotation.Text);
            // The "#.##" format drops trailing zeros and a leading zero, e.g. 1234.50 shows as
            // "1234.5" and 0.5 as ".5".
            mHighAnnotation.Text = maxYValue.ToString("#.##");
            mHighAnnotation.Shape.Shadow.Visible = false;
            mHighAnnotation.Shape.CustomPosition = true;
            mHighAnnotation.Shape.Left = (mCandle.CalcXPos(maxXIndex) -
                                      (int)(size.Width / 2)) + 50;
            if (mHighAnnotation.Shape.Left > (Axes.Right.Position - size.Width - 10))
            {
                mHighAnnotation.Shape.Left = (mCandle.CalcXPos(maxXIndex) -
                                      (int)(size.Width / 2)) - 50;
            }
            mHighAnnotation.Shape.Top = mCandle.CalcYPosValue(maxYValue) -
                                        (int)Axes.Bottom.MaxXValue;
            if (mHighAnnotation.Shape.Top < 10 || (int)Axes.Bottom.MaxXValue == 0)
            {
                mHighAnnotation.Shape.Top = 10;
            }
            mHighAnnotation.Shape.Font.Color = Color.FromArgb(0, 255, 255);
            mHighAnnotation.Shape.Font.Underline = true;
            mHighAnnotation.Shape.Transparent = true;
            mHighAnnotation.Callout.Arrow.Visible = true;
            mHighAnnotation.Callout.Arrow.Color = Color.FromArgb(0, 255, 255);
            // Callout arrows point at the exact pixel of the extreme bar; only the text box is
            // offset.
            mHighAnnotation.Callout.XPosition = this[0].CalcXPos(maxXIndex);
            mHighAnnotation.Callout.YPosition = mCandle.CalcYPosValue(maxYValue);

            if (mLowAnnotation == null)
            {
                mLowAnnotation = new Annotation(Chart);
            }
            SizeF sizeLow = g.MeasureString(mLowAnnotation.Shape.Font, mLowAnnotation.Text);
            mLowAnnotation.Text = minYValue.ToString("#.##");
            mLowAnnotation.Shape.Shadow.Visible = false;
            mLowAnnotation.Shape.CustomPosition = true;
            mLowAnnotation.Shape.Left = (mCandle.CalcXPos(minXIndex) -
                                        (int)(sizeLow.Width / 2)) - 50;
            if (mLowAnnotation.Shape.Left < (Axes.Left.Position + 10))
            {
                mLowAnnotation.Shape.Left = (mCandle.CalcXPos(minXIndex) -
                                      (int)(sizeLow.Width / 2)) + 50;
            }
            mLowAnnotation.Shape.Top = mCandle.CalcYPosValue(minYValue) +
                                       (int)sizeLow.Height;
            if (mLowAnnotation.Shape.Top > Axes.Bottom.Position - 15)
            {
                mLowAnnotation.Shape.Top = Axes.Bottom.Position - 15;
            }
            mLowAnnotation.Shape.Font.Color = Color.FromArgb(0, 255, 255);
            mLowAnnotation.Shape.Font.Underline = true;
            mLowAnnotation.Shape.Transparent = true;
            mLowAnnotation.Callout.Arrow.Visible = true;
            mLowAnnotation.Callout.Arrow.Color = Color.FromArgb(0, 255, 255);
            mLowAnnotation.Callout.XPosition = this[0].CalcXPos(minXIndex);
            mLowAnnotation.Callout.YPosition = mCandle.CalcYPosValue(minYValue);
        }

        /// <summary>
        /// 在标题中显示副图指标的标题
        /// </summary>
        /// <param name="title"></param>
        public void ShowTitle(string title)
        {
            // Replaces the header with one line per indicator whose IsMainFormFlag is false, in
            // dictionary order.
            List<string> titles = new List<string>();
            foreach (var function in Functions.Values)
            {
                if (!function.IsMainFormFlag)
                {
                    titles.Add(function.FunctionTitle);
                }
            }

            Header.Lines = titles.ToArray();
        }

        /// <summary>
        /// K线类型
        /// 0:PLUS 1:HOLLOW 2:PLUS2 3:纯色
        /// </summary>
        /// <param name="pStyle"></param>
        public void SetCandleStyle(int pStyle)
        {
            // Values other than 0 to 3 leave the current style unchanged.
            switch (pStyle)
            {
                case 0:
                    mCandle.Style = CandleStyles.PLUS;
                    break;
                case 1:
                    mCandle.Style = CandleStyles.HOLLOW;
                    break;
                case 2:
                    mCandle.Style = CandleStyles.PLUS2;
                    break;
                case 3:
                    mCandle.Style = CandleStyles.Pure;
                    break;
            }
        }

        /// <summary>
        /// 重绘K线颜色
        /// </summary>
        /// <param name="g"></param>
        private void ResetCandleColor(Graphics3D g)
        {
            // Clip regions are removed before any painting starts.
            Graphics3D.ClearClipRegions();
            int startIndex = (int) (Axes.Bottom.Minimum) > 0 ? (int) (Axes.Bottom.Minimum) : 0;
            int endIndex = (int) (Axes.Bottom.Maximum);
            for (int i = startIndex; i <= endIndex && i < mCandle.Count; i++)
            {
                // The body top uses the larger of Open and Close, so it has the smaller screen Y,
                // and endPoint.Y - topPoint.Y gives a positive body height.
                Point startPoint = new Point(mCandle.CalcXPos(i), Axes.Right.CalcPosValue(mCandle.HighValues[i]));
                Point topPoint = new Point(mCandle.CalcXPos(i), Axes.Right.CalcPosValue(Math.Max(mCandle.OpenValues[i], mCandle.CloseValues[i])));
                Point botPoint = new Point(mCandle.CalcXPos(i), Axes.Right.CalcPosValue(mCandle.LowValues[i]));
                Point endPoint = new Point(mCandle.CalcXPos(i), Axes.Right.CalcPosValue(Math.Min(mCandle.OpenValues[i], mCandle.CloseValues[i])));
                if (mCandle.Style == CandleStyles.PLUS)
                {
                    if (mCandle[i].Open > mCandle[i].Close)
                    {
                        g.Pen.Color = mCandle.DownCloseColor;
                        g.Brush.Color = mCandle.DownCloseColor;
                        g.Pen.Transparency = 0;
                        g.Brush.Transparency = 0;
                        // The body is centred on the bar's X and is one pixel wider than
                        // CandleWidth; a 4 px candle at x = 200 spans x 198 to 202.
                        var rect = new Rectangle(mCandle.CalcXPos(i) - mCandle.CandleWidth / 2, topPoint.Y, mCandle.CandleWidth + 1,
                                                 endPoint.Y - topPoint.Y);
                        g.Rectangle(rect);
                        var brush = new SolidBrush(mCandle.DownCloseColor);
                        g.FillRectangle(brush, mCandle.CalcXPos(i) - mCandle.CandleWidth / 2, topPoint.Y, mCandle.CandleWidth + 1,
                                        endPoint.Y - topPoint.Y);
                    }
                    else
                    {
                        if (mCandle[i].Open == mCandle[i].Close)
                        {
                            g.Pen.Color = mCandle.UpCloseColor;
                            var startXPoint = new Point(mCandle.CalcXPos(i) - mCandle.CandleWidth / 2,
                                                        Axes.Right.CalcPosValue(mCandle.OpenValues[i]));
                            var endXPoint = new Point(mCandle.CalcXPos(i) + mCandle.CandleWidth / 2,
                                                      Axes.Right.CalcPosValue(mCandle.OpenValues[i]));
                            g.Line(startXPoint, endXPoint);
                        }
                        else
                        {
                            g.Pen.Color = Chart.Walls.Back.Color;
                            g.Brush.Transparency = 100;
                            var rect = new Rectangle(mCandle.CalcXPos(i) - mCandle.CandleWidth / 2, topPoint.Y,
                                                     mCandle.CandleWidth + 1,
                                                     endPoint.Y - topPoint.Y);
                            g.Rectangle(rect);
                            g.FillRectangle(new SolidBrush(Chart.Walls.Back.Color), rect.X, rect.Y,
                                            rect.Width,
                                            rect.Height);
                            var upP = new Point(rect.X - 1, rect.Y);
                            var rightP = new Point(rect.X - 1 + rect.Width, rect.Y);
                            var bottomP = new Point(rect.X - 1 + rect.Width, rect.Y + rect.Height - 1);
                            var leftP = new Point(rect.X - 1, rect.Y + rect.Height - 1);
                            g.Pen.Color = mCandle.UpCloseColor;
                            g.Pen.DrawingPen.Color = mCandle.UpCloseColor;
                            g.Line(upP, rightP);
                            g.Line(rightP, bottomP);
                            g.Line(bottomP, leftP);
                            g.Line(leftP, upP);
                        }
                    }
                }
                else
                {
                    if (mCandle[i].Open > mCandle[i].Close)
                    {
                        g.Pen.Color = mCandle.DownCloseColor;
                        g.Brush.Color = mCandle.DownCloseColor;
                    }
                    else
                    {
                        g.Pen.Color = mCandle.UpCloseColor;
                        g.Brush.Color = mCandle.UpCloseColor;
                    }
                    g.Pen.Transparency = 0;
                    g.Brush.Transparency = 0;
                }
                g.Line(startPoint, topPoint);
                g.Line(botPoint, endPoint);
            }
        }

        /// <summary>
        /// Recolouring runs before the annotations, so the high and low labels are drawn over the
        /// repainted candles.
        /// </summary>
        private void candle_AfterDrawValues(object sender, Graphics3D g)
        {
            ResetCandleColor(g);
            DrawAnnotations(g);
        }

        private void TChartEx_AfterDraw(object sender, Graphics3D g)
        {
            // Runs once, on the first draw: it sizes the right axis to the chart area, in pixels,
            // and clears the flag the resize handler checks.
            while (_mIsFirstLoad)
            {
                Axes.Right.EndPosition = Chart.ChartRect.Height;
                _mIsFirstLoad = false;
            }

            TextShape tsRight = new TextShape(Chart);
            tsRight.Brush = new ChartBrush() {Color = Color.Red};
            tsRight.Font.Brush.Color = Color.Red;
            tsRight.Font.Brush.Color = Axes.Bottom.Labels.Font.Brush.Color;
            // The last close is printed 8 px right of the axis at its own height, but only while
            // it is above the axis minimum.
            if (mCandle.Count > 0 && mLastCloseLine.Value > Axes.Right.Minimum)
            {
                Axes.Right.DrawAxisLabel(Axes.Right.Position + 8, (int)mCandle.CalcYPosValue(mLastCloseLine.Value), 0,
                                                 mLastCloseLine.Value.ToString(Axes.Right.Labels.ValueFormat),
                                                 tsRight);
            }
            if (mCandle.Count > 0 && mVerticalCursor.Active)
            {
                // Prints the horizontal cursor's value on the right axis, measured against
                // whichever series it is bound to. It also prints the timestamp of the bar under
                // the vertical cursor on the bottom axis, taken from CandleDateTime by the
                // truncated cursor X value.
                if (mVerticalCursor.XValue >= 0)
                {
                    tsRight.Brush.Color = Color.Gray;
                    tsRight.Font.Brush.Color = Color.Black;
                    Axes.Right.DrawAxisLabel(Axes.Right.Position + 8, (int)mHorizontalCursor.Series.CalcYPosValue(mHorizontalCursor.YValue), 0,
                                                     mHorizontalCursor.YValue.ToString(Axes.Right.Labels.ValueFormat), tsRight);
                    Axes.Bottom.DrawAxisLabel((int)mCandle.CalcXPosValue(mVerticalCursor.XValue), Axes.Bottom.Position + 6, 0,
                                                      _mCandleDateTime[(int)mVerticalCursor.XValue].ToString(CultureInfo.InvariantCulture), tsRight);
                }
            }

            if (_mFunctions != null)
            {
                foreach (FunctionBase function in _mFunctions.Values)
                {
                    // Every indicator refreshes its own title, and the header is then rebuilt from
                    // the indicators whose IsMainFormFlag is false.
                    function.ShowTitle();
                }
                ShowTitle("Test20130929");
            }

            // Aims for about 15 right-axis steps, rounded to 2 decimals; a 99..111 range gives
            // 0.8.
            Axes.Right.Increment = Math.Round((Axes.Right.Maximum - Axes.Right.Minimum) / 15, 2);
        }

        private void TChartEx_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int index = mCandle.Clicked(e.X, e.Y);
                if (index != -1)
                {
                    StringBuilder text = new StringBuilder();
                    SeriesOHLCPoint point = mCandle[index];
                    text.Append("时间: ");
                    text.Append(mCandle[(int)point.Date].Label);
                    text.Append("\n开盘价: ");
                    text.Append(point.Open.ToString(Axes.Right.Labels.ValueFormat));
                    text.Append("\n收盘价: ");
                    text.Append(point.Close.ToString(Axes.Right.Labels.ValueFormat));
                    text.Append("\n最高价: ");
                    text.Append(point.High.ToString(Axes.Right.Labels.ValueFormat));
                    text.Append("\n最低价: ");
                    text.Append(point.Low.ToString(Axes.Right.Labels.ValueFormat));
                }
                // The click's screen position is converted to an axis value, so the marker stays
                // on that bar or price when the view scrolls or rescales. Clearing the mode
                // through the property also disables freehand drawing.
                if (IsDrawVerticalLine)
                {
                    double xValue = mCandle.XScreenToValue(e.X);
                    ColorLine verLine = DrawColorLine(Axes.Bottom, xValue);
                    VerticalLineList.Add(verLine);
                    IsDrawVerticalLine = false;
                }
                if (IsDrawHorizontalLine)
                {
                    double yValue = mCandle.YScreenToValue(e.Y);
                    ColorLine horLine = DrawColorLine(Axes.Right, yValue);
                    HorizontalLineList.Add(horLine);
                    IsDrawHorizontalLine = false;
                }
            }
        }

        /// <summary>
        /// 添加垂直/水平标线
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private ColorLine DrawColorLine(Axis axis, double value)
        {
            // The line is white and active, and it only appears because it is added to Tools; the
            // caller keeps the returned line in its list.
            ColorLine cLine = new ColorLine();
            cLine.Axis = axis;
            cLine.Value = value;
            cLine.Active = true;
            cLine.Pen = new ChartPen(Color.White);
            Tools.Add(cLine);
            return cLine;
        }

        /// <summary>
        /// Double click toggles the crosshair; reading the property also turns both cursor pens
        /// white.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            IsShowChartCursor = !IsShowChartCursor;
            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Raised on each pointer move over a bar, with that bar's OHLC values narrowed to float
        /// and its timestamp from CandleDateTime.
        /// </summary>
        public event Action<UniversalEntityV2.CandleEntityNet> OnCandleShowSingleHandle;

        /// <summary>
        /// MouseMove 主图和其他指标图选中时 每根K线显示的属性值
        /// </summary>
        private void TChartEx_MouseMove(object sender, MouseEventArgs e)
        {
            // Every indicator is given the pointer Y before the pane under the pointer is chosen.
            foreach (var function in _mFunctions.Values)
            {
                function.Y = e.Y;
            }
            // The horizontal cursor is bound to the candle series first and then moved to any
            // indicator whose vertical axis span contains the pointer; if spans overlap, the last
            // match in dictionary order wins.
            mHorizontalCursor.Series = mCandle;
            foreach (var function in _mFunctions.Values)
            {
                if (function.GetVertAxis.StartPosition <= e.Y
                    && function.GetVertAxis.EndPosition >= e.Y)
                {
                    mHorizontalCursor.Series = function;
                }
            }
            // The pointer X is shifted right by half the candle width, in pixels, before the value
            // is truncated to a bar index; indices outside 0..Count-1 are ignored.
            int index = (int)mCandle.XScreenToValue(e.X + MCandle.CandleWidth / 2);
            {
                if (index >= 0 && index < mCandle.Count)
                {
                    StringBuilder text = new StringBuilder();
                    SeriesOHLCPoint point = mCandle[index];
                    text.Append(point.Open.ToString(Axes.Right.Labels.ValueFormat));
                    text.Append(point.Close.ToString(Axes.Right.Labels.ValueFormat));
                    text.Append(point.High.ToString(Axes.Right.Labels.ValueFormat));
                    text.Append(point.Low.ToString(Axes.Right.Labels.ValueFormat));

                    if (OnCandleShowSingleHandle != null)
                    {
                        var date = _mCandleDateTime[index];
                        var candle = new UniversalEntityV2.CandleEntityNet
                                         {
                                             C = (float)point.Close,
                                             H = (float)point.High,
                                             L = (float)point.Low,
                                             O = (float)point.Open,
                                             T = date
                                         };

                        OnCandleShowSingleHandle(candle);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes bars per page for the new width at the current zoom, which also jumps to the
        /// newest bar. After the first draw it also saves the pixel positions of the right axis and
        /// of every axis of an indicator whose IsMainFormFlag is true, redraws to get the new chart
        /// height, and scales each position by the ratio of new to old height. For example, an end
        /// of 300 in a 400 px area becomes 375 in a 500 px area.
        /// </summary>
        private void TChartEx_SizeChanged(object sender, EventArgs e)
        {
            SetCandleWidth(_mZoomCount);
            if (!_mIsFirstLoad)
            {
                double precalc = Axes.Right.EndPosition;
                int beforeHeight = Chart.ChartRect.Height;
                var beforeColl = new List<double>();
                var beforeColu = new List<double>();
                // Start and end positions are saved in Functions.Values order and restored by
                // position in that same order, so the dictionary must not change between the two
                // loops.
                if (Functions != null && Functions.Count > 0)
                {
                    foreach (FunctionBase function in Functions.Values)
                    {
                        if (function.IsMainFormFlag)
                        {
                            beforeColu.Add(function.GetVertAxis.EndPosition);
                            beforeColl.Add(function.GetVertAxis.StartPosition);
                        }
                    }
                }
                // The forced redraw updates ChartRect, so afterHeight is the height after the
                // resize.
                Draw();
                double afterHeight = Chart.ChartRect.Height;
                Axes.Right.EndPosition = precalc / beforeHeight * afterHeight;
                int i = 0;
                if (Functions != null && Functions.Count > 0)
                {
                    foreach (FunctionBase function in Functions.Values)
                    {
                        if (function.IsMainFormFlag)
                        {
                            function.GetVertAxis.EndPosition = beforeColu[i] / beforeHeight * afterHeight;
                            function.GetVertAxis.StartPosition = beforeColl[i] / beforeHeight * afterHeight;
                            i++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Up and Down change the zoom; Left and Right scroll 10 bars back or forward.
        /// </summary>
        private void TChartEx_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    ZoomIn();
                    break;
                case Keys.Down:
                    ZoomOut();
                    break;
                case Keys.Left:
                    XScroll(-10);
                    break;
                case Keys.Right:
                    XScroll(10);
                    break;
            }
        }

        private void mDrawLine_NewLine(DrawLine sender)
        {
            // Each freehand line needs drawing to be enabled again through IsDrawLineEnable.
            mDrawLine.EnableDraw = false;
        }

        //vertical cursor change event: show ma at cursor 
        private void mVerticalCursor_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            // Rebuilds the MA readout whenever the vertical cursor moves, but only when an MA
            // entry exists and is a FunctionMA.
            if (!Functions.ContainsKey(FunctionStyle.MA))
            {
                return;
            }
            var func = Functions[FunctionStyle.MA] as FunctionMA;
            if (func == null)
            {
                return;
            }
            func.MATitle = "移动平均线(MA):";
            for (int i = 0; i < Functions[FunctionStyle.MA].Series.Count; i++)
            {
                int index = 0;
                string title = String.Empty;
                if (e.XValue >= 0 && e.XValue <= MCandle.Count)
                {
                    switch (i)
                    {
                        case 0:
                            // The MA series starts Period - 1 bars after the first candle, so the
                            // cursor bar is shifted back by that amount; cursor bar 50 with a
                            // period of 20 reads MA value 31. Series 1 and 2 use PeriodMid and
                            // PeriodMax in the same way.
                            index = (int)e.XValue - int.Parse(Functions[FunctionStyle.MA].Settings["Period"].ToString()) + 1;
                            title = Functions[FunctionStyle.MA].Series[i].Title + Functions[FunctionStyle.MA].Settings["Period"];
                            break;
                        case 1:
                            index = (int)e.XValue - int.Parse(Functions[FunctionStyle.MA].Settings["PeriodMid"].ToString()) + 1;
                            title = Functions[FunctionStyle.MA].Series[i].Title + Functions[FunctionStyle.MA].Settings["PeriodMid"];
                            break;
                        case 2:
                            index = (int)e.XValue - int.Parse(Functions[FunctionStyle.MA].Settings["PeriodMax"].ToString()) + 1;
                            title = Functions[FunctionStyle.MA].Series[i].Title + Functions[FunctionStyle.MA].Settings["PeriodMax"];
                            break;
                    }
                    // Reads the series' second value list only when the shifted index exists in
                    // it. The "#,###.##" format adds thousands separators, e.g. 1234.5 shows as
                    // "1,234.5".
                    if (index >= 0 && Functions[FunctionStyle.MA].Series[i].ValuesLists[1].Count > index)
                        func.MATitle += (title + ":" + Functions[FunctionStyle.MA].Series[i].ValuesLists[1][index].
                            ToString(string.Format("#,###.##"))) + "  ";
                }
            }
            func.MATitle += "\r\n ";
        }

        /// <summary>
        /// Disposes the designer component container, then lets TeeChart dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the candle series and the four tools and sets their designer defaults. It gives
        /// the candle series its close and date values from the series' own Y and X lists and
        /// places it on the right axis. The bottom axis is set to manual 0..0 and the page to 90
        /// bars; the legend is hidden and built-in panning is off, so scrolling only happens
        /// through XScroll. It attaches the AfterDraw, resize, key and mouse handlers, and it must
        /// run before Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            mCandle = new Candle();
            mLastCloseLine = new ColorLine();
            mVerticalCursor = new CursorTool();
            mHorizontalCursor = new CursorTool();
            mDrawLine = new DrawLine();
            SuspendLayout();
            // 
            // mCandle
            // 
            mCandle.Brush.Color = Color.FromArgb(68, 102, 163);
            mCandle.CandleWidth = 2;
            mCandle.CloseValues = mCandle.YValues;
            mCandle.Color = Color.FromArgb(68, 102, 163);
            mCandle.ColorEach = false;
            mCandle.DateValues = mCandle.XValues;
            mCandle.HighLowPen.Color = Color.Black;
            mCandle.LinePen.Color = Color.FromArgb(41, 61, 98);
            mCandle.Pointer.Brush.Color = Color.Red;
            mCandle.Pointer.Draw3D = false;
            mCandle.Title = "candle";
            mCandle.VertAxis = VerticalAxis.Right;
            mCandle.AfterDrawValues += candle_AfterDrawValues;
            // 
            // mLastCloseLine
            // 
            mLastCloseLine.AllowDrag = false;
            mLastCloseLine.Axis = Axes.Right;
            mLastCloseLine.Pen.Color = Color.Blue;
            mLastCloseLine.Pen.Transparency = 40;
            mLastCloseLine.Value = 440.64311492070317D;
            // 
            // mVerticalCursor
            // 
            mVerticalCursor.FollowMouse = true;
            mVerticalCursor.Pen.Color = Color.Red;
            mVerticalCursor.Snap = true;
            mVerticalCursor.Style = CursorToolStyles.Vertical;
            mVerticalCursor.UseChartRect = true;
            mVerticalCursor.Change += mVerticalCursor_Change;
            // 
            // mHorizontalCursor
            // 
            mHorizontalCursor.FollowMouse = true;
            mHorizontalCursor.Pen.Color = Color.Red;
            mHorizontalCursor.Style = CursorToolStyles.Horizontal;
            mHorizontalCursor.UseChartRect = true;
            // 
            // mDrawLine
            // 
            mDrawLine.Pen.Color = Color.Yellow;
            mDrawLine.Style = DrawLineStyle.Line;
            mDrawLine.NewLine += mDrawLine_NewLine;
            // 
            // Aspect
            // 
            Aspect.View3D = false;
            // 
            // Axes.Bottom
            // 
            Axes.Bottom.Automatic = false;
            Axes.Bottom.AutomaticMaximum = false;
            Axes.Bottom.AutomaticMinimum = false;
            Axes.Bottom.Grid.Transparency = 60;
            Axes.Bottom.Labels.DateTimeFormat = "HH:mm";
            Axes.Bottom.Maximum = 0;
            Axes.Bottom.MaximumOffset = 50;
            Axes.Bottom.Minimum = 0;
            Axes.Bottom.Ticks.Color = Color.Black;
            // 
            // Axes.Depth
            // 
            Axes.Depth.LabelsAsSeriesTitles = true;
            // 
            // Axes.DepthTop
            // 
            Axes.DepthTop.LabelsAsSeriesTitles = true;
            // 
            // Axes.Left
            // 
            Axes.Left.AxisPen.Color = Color.Black;
            Axes.Left.PositionUnits = PositionUnits.Pixels;
            // 
            // Axes.Right
            // 
            Axes.Right.AxisPen.Color = Color.Black;
            Axes.Right.Grid.Transparency = 60;
            Axes.Right.Labels.ValueFormat = "#,##0.#0";
            Axes.Right.MinorTicks.Color = Color.Black;
            Axes.Right.Ticks.Color = Color.Black;
            // 
            // Dock
            // 
            Dock = DockStyle.Fill;
            // 
            // Header
            // 
            Header.Alignment = StringAlignment.Near;
            Header.Bottom = 20;
            Header.CustomPosition = true;
            Header.Font.Brush.Color = Color.Red;
            Header.Left = 0;
            Header.Lines = new[] { "" };
            Header.Right = 15;
            Header.Top = 5;
            // 
            // Legend
            //
            Legend.Visible = false;
            // 
            // Page
            // 
            Page.MaxPointsPerPage = 90;
            Page.ScaleLastPage = false;
            // 
            // Panel
            // 
            Panel.MarginBottom = 0D;
            Panel.MarginLeft = 0D;
            Panel.MarginRight = 2D;
            Panel.MarginTop = 0D;
            // 
            // Panning
            // 
            Panning.Allow = ScrollModes.None;
            // 
            // Series
            // 
            Series.Add(mCandle);
            // 
            // Tools
            // 
            Tools.Add(mLastCloseLine);
            Tools.Add(mVerticalCursor);
            Tools.Add(mHorizontalCursor);
            Tools.Add(mDrawLine);
            AfterDraw += TChartEx_AfterDraw;
            SizeChanged += TChartEx_SizeChanged;
            PreviewKeyDown += TChartEx_PreviewKeyDown;
            MouseMove += TChartEx_MouseMove;
            MouseDown += TChartEx_MouseDown;
            ResumeLayout(false);
        }

    }
}
