/*
 * Base series for chart indicators: a TeeChart line series that carries a Settings dictionary of
 * indicator parameters, a draggable ColorLine marking the top of its pane, and a SeriesCollection
 * holding itself. Build and UpdateSeries both run InitColorLine and then SetRightAxesMaxMin, which
 * subclasses override to compute points and fit the vertical axis. SourceCandle reads input prices
 * from the chart's first series. Dragging TopLine moves the boundary between this indicator's
 * vertical axis and the axis stacked directly above it, using the Y field as the target position.
 */
using System;
using System.Collections.Generic;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// 指标的抽象类
    /// </summary>
    public class FunctionBase : Steema.TeeChart.Styles.Line
    {
        /// <summary>
        /// 副图窗口的下限，供拖拉显示副图窗口高度的时候进行参考;
        /// </summary>
        public int Y = -1;
        /// <summary>
        /// 指标的参数集合；
        /// </summary>
        protected Dictionary<String, object> MSettings;
        /// <summary>
        /// 指标的上边界线
        /// </summary>
        public ColorLine TopLine;
        /// <summary>
        /// 指标所在的序列集合
        /// </summary>
        public Steema.TeeChart.Styles.SeriesCollection Series;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 是否主图，默认为否；
        /// </summary>
        private bool _isMainFormFlag;
        /// <summary>
        /// Subclasses such as FunctionAR set this to true in their constructors, after the chart
        /// constructor here has set it to false.
        /// </summary>
        public bool IsMainFormFlag
        {
            get { return _isMainFormFlag; }
            set { _isMainFormFlag = value; }
        }
        /// <summary>
        /// 方法重载
        /// </summary>
        public FunctionBase() 
        {
            // This constructor creates no Settings or TopLine. Members that use them, such as
            // Build, InitColorLine and SpliterColor, need the chart constructor.
            InitializeComponent();
            this.Series = new Steema.TeeChart.Styles.SeriesCollection(null);
            this.Series.Add(this);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="c">指标绘制空间</param>
        public FunctionBase(Steema.TeeChart.Chart c) : base(c)
        {
            // Created with room for 32 entries; indicators look values up by string keys such as
            // "Period".
            Settings = new Dictionary<string, object>(32);
            IsMainFormFlag = false;
            InitializeComponent();
     
            TopLine = new ColorLine(this.Chart);
            TopLine.DragLine += new EventHandler(this.ColorLine_DragLine);
            this.Series = new Steema.TeeChart.Styles.SeriesCollection(c);
            this.Series.Add(this);
        }
        /// <summary>
        /// 图表画完指标后运行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="g"></param>
        protected void BaseAfterDrawValues(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // Removes the clip set by BaseBeforeDrawValues so later drawing on the chart is not
            // cut.
            Chart.Graphics3D.ClearClipRegions();
        }
        /// <summary>
        /// 在指标画图之前裁剪掉不需要显示的图形部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="g"></param>
        protected void BaseBeforeDrawValues(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // sender must be a Series; the clip rectangle spans the pixel start and end of its
            // horizontal and vertical axes, so nothing is drawn outside its pane.
            Steema.TeeChart.Styles.Series s = sender as Steema.TeeChart.Styles.Series;
            var xs = s.GetHorizAxis.IStartPos;
            var xe = s.GetHorizAxis.IEndPos;
            var ys = s.GetVertAxis.IStartPos;
            var ye = s.GetVertAxis.IEndPos;
            Chart.Graphics3D.ClipRectangle(xs, ys, xe, ye);
        }
        /// <summary>
        /// 指标计算的代码，具体指标需要重写
        /// </summary>
        public virtual void Build()
        {
            // Subclass overrides compute their points first and then call this, so the axis range
            // is fitted to the new values.
            InitColorLine();
            SetRightAxesMaxMin();
        }

        /// <summary>
        /// 在新价加入之后应当运行此方法
        /// </summary>
        public virtual void UpdateSeries(bool isAddOrUpdate)
        {
            InitColorLine();
            SetRightAxesMaxMin();
        }
        /// <summary>
        /// 初始化colorline
        /// </summary>
        protected virtual void InitColorLine()
        {
            // Styles TopLine as a thick, 40% transparent, draggable line bound to this series'
            // vertical axis; it runs on every Build, so the binding follows axis changes.
            this.TopLine.Pen.Width = 5;
            this.TopLine.AllowDrag = true;
            this.TopLine.Axis = GetVertAxis;
            this.TopLine.Pen.Transparency = 40;
        }
        /// <summary>
        /// 设置右轴的坐标范围
        /// </summary>
        protected virtual void SetRightAxesMaxMin()
        {
        }

        /// <summary>
        /// 添加指标的说明信息
        /// </summary>
        public virtual void ShowTitle()
        {
            TextShape t = new Steema.TeeChart.Drawing.TextShape(this.Chart);
            t.Color = System.Drawing.Color.Transparent;
            t.Font.Color = System.Drawing.Color.White;
            var axis = this.GetVertAxis;
            // The title text is drawn 10 pixels below the pixel position of the axis maximum, at x
            // = 8.
            var y = axis.CalcYPosValue(axis.Maximum) + 10;
            axis.DrawAxisLabel(8, y, 0, FunctionTitle, t);
        }
        /// <summary>
        /// 指标的描述信息
        /// </summary>
        public virtual string FunctionTitle
        {
            get { return string.Empty;}
        }
        /// <summary>
        /// 图表的水平轴
        /// </summary>
        public Steema.TeeChart.Axis IHorizAxis
        {
            get { return GetHorizAxis; }
        }
        /// <summary>
        /// 图表的垂直轴
        /// </summary>
        public Steema.TeeChart.Axis IVertAxis
        {
            get { return GetVertAxis; }
        }
        public Dictionary<String, object> Settings
        {
            get { return MSettings; }
            set { MSettings = value; }
        }
        ///<summary>
        /// 主图的Candle
        ///</summary>
        public Steema.TeeChart.Styles.Candle SourceCandle
        { 
            get {
                // Returns null when there is no chart, no series, or the first series is not a
                // Candle; callers such as FunctionAR check for null.
                if(Chart!=null  && Chart.Series!=null && Chart.Series.Count>0)
                return Chart.Series[0] as Steema.TeeChart.Styles.Candle;
                return null;
            }
        }

        public Color SpliterColor
        {
            set
            {
                // Only a setter exists; the colour goes straight to the TopLine pen.
                this.TopLine.Pen.Color = value;
            }
        }
        private void ColorLine_DragLine(object sender, EventArgs e)
        {
            // Y must lie strictly inside the chart rectangle, otherwise the drag is ignored.
            if (Y >= this.Chart.ChartRect.Height || Y <= this.Chart.ChartRect.Top)
            {
                return;
            }

            ColorLine l = (ColorLine)sender;
            Steema.TeeChart.Axis ctopaxis=null;
            // Finds the vertical axis whose end meets this axis' start, meaning the pane directly
            // above; if several match, the last one wins.
            for (int i = 0; i < Chart.Axes.Count; ++i)
            {
                Steema.TeeChart.Axis axis = Chart.Axes[i];
                if (!axis.Horizontal && axis.EndPosition == l.Axis.StartPosition)
                {
                    ctopaxis = axis;
                }
            }
            // Y minus the chart top is the proposed new start; a start at or past this axis' end
            // is refused.
            if (l.Axis.EndPosition <=( Y -this.Chart.ChartRect.Top))
            {
                return;
            }
            if (ctopaxis != null)
            {
                // Skips the move when this axis currently starts above the upper pane's start.
                if (l.Axis.StartPosition < ctopaxis.StartPosition)
                {
                    return;
                }
                else
                {
                    // Both positions change together, so the two panes stay adjacent with no gap
                    // or overlap.
                    l.Axis.StartPosition = Y - this.Chart.ChartRect.Top;
                    ctopaxis.EndPosition = l.Axis.StartPosition;
                }
            }
           
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化指标的外观
        /// </summary>
        private void InitializeComponent()
        {
            this.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.Marks.Callout.ArrowHeadSize = 8;
            this.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            this.Marks.Callout.Distance = 0;
            this.Marks.Callout.Draw3D = false;
            this.Marks.Callout.Length = 10;
            this.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.Marks.Shadow.Visible = true;
            this.Marks.Symbol.Shadow.Visible = true;
            this.Pointer.Brush.Color = System.Drawing.Color.Empty;
            this.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.components = new System.ComponentModel.Container();
        }
    }

}
