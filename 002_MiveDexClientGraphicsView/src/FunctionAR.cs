/*
 * Computes the A.R popularity indicator from the candle series that is the chart's first series
 * and draws it as a line in its own pane. Each point is the sum of High minus Open over a window
 * of Period candles, divided by the sum of Open minus Low over the same window. Build recomputes
 * every point, UpdateSeries recomputes only the newest window before calling Build, and
 * SetRightAxesMaxMin fits the vertical axis to the visible points. Settings must hold "Period" and
 * "PeriodColor" before Build runs.
 */
using Steema.TeeChart.Styles;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// AR指标;
    /// </summary>
    public partial class FunctionAR : FunctionBase
    {
        /// <summary>
        /// 方法重载
        /// </summary>
        public FunctionAR()
        {
            InitializeComponent();
            IsMainFormFlag = true;
        }
        /// <summary>
        /// 构造方法 ，必须实现
        /// </summary>
        /// <param name="c"></param>
        public FunctionAR(Steema.TeeChart.Chart c): base(c)
        {
            InitializeComponent();
            IsMainFormFlag = true;
            // Custom makes the series use a custom vertical axis rather than the chart's left or
            // right axis.
            this.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
        }
        /// <summary>
        /// Ar指标标题
        /// </summary>
        public override string FunctionTitle
        {
            get
            {
                int period = int.Parse(Settings["Period"].ToString());
                // The period is printed with a fixed ".0" suffix, so a Period of 26 gives
                // "人气指标(A.R):26.0".
                return string.Format("人气指标(A.R):{0}.0", period);
            }
        }
        /// <summary>
        /// 构建ar指标
        /// </summary>
        public override void Build()
        {
            this.Clear();
            int period = int.Parse(Settings["Period"].ToString());
            // No points are added unless the candle count reaches Period, but base.Build still
            // runs afterwards.
            if (period > 0 && SourceCandle != null&& SourceCandle.Count >=period)
            {
                this.Brush.Color = (System.Drawing.Color)Settings["PeriodColor"];
                // Point X equals the candle index, so the first point sits at X = period - 1.
                // Example with period 2 and candles (O,H,L) of (10,12,9) and (11,13,10): the sums
                // are 2+2=4 and 1+1=2, so the value is 2.
                for (int i = period - 1; i < SourceCandle.Count; i++)
                {
                    double sumHOpen = 0.0;
                    double sumOpenL = 0.0;
                    double value = 0.0;
                    for (int item = i - period + 1; item <= i; item++)
                    {
                        sumHOpen += SourceCandle[item].High - SourceCandle[item].Open;
                        sumOpenL += SourceCandle[item].Open - SourceCandle[item].Low;
                    }
                    // A zero denominator leaves the point at 0 instead of dividing.
                    if (sumOpenL != 0)
                    {
                        value = sumHOpen / sumOpenL;
                    }
                    this.Add(i, value);
                }
            }
            base.Build();
        }
        /// <summary>
        ///添加新价
        /// </summary>
        /// <param name="isUpdate">更新则为TRUE;否则为新加</param>
        public override void UpdateSeries(bool isUpdate)
        {
            int period = int.Parse(Settings["Period"].ToString());
            if (period > 0 && SourceCandle != null && SourceCandle.Count >= period)
            {
                this.Brush.Color = (System.Drawing.Color)Settings["PeriodColor"];
                double sumHOpen = 0.0;
                double sumOpenL = 0.0;
                double value = 0.0;
                var lastIndex = SourceCandle.Count - 1;
                for (int item = lastIndex - period + 1; item <= lastIndex; item++)
                {
                    sumHOpen += SourceCandle[item].High - SourceCandle[item].Open;
                    sumOpenL += SourceCandle[item].Open - SourceCandle[item].Low;
                }
                if (sumOpenL != 0)
                {
                    value = sumHOpen / sumOpenL;
                }
                // When the newest candle was only updated, its old point is removed before the new
                // one is added.
                if (isUpdate)
                {
                    this.Delete(this.Count - 1);
                }
                this.Add(lastIndex, value);
            }
            // This dispatches to the override above, which clears and recomputes all points and
            // then runs the base line and axis setup.
            this.Build();
        }
        /// <summary>
        /// 设置右轴的坐标范围
        /// </summary>
        protected override void SetRightAxesMaxMin()
        {
            if(Count>0)
            {
                var thigh = double.MinValue;
                var tlow = double.MaxValue;
                int period = int.Parse(Settings["Period"].ToString());
                // Point index is candle index minus (period - 1), so subtracting period from the
                // visible axis range shifts it onto point indices; indices outside the series are
                // skipped.
                for (int i = (int)GetHorizAxis.Minimum - period; i <= (int)GetHorizAxis.Maximum - period; i++)
                {
                    if (i < 0 || i >= Count)
                    {
                        continue;
                    }
                    var p = this[i];
                    if (p.Y > thigh)
                    {
                        thigh = p.Y;
                    }
                    if (p.Y < tlow)
                    {
                        tlow = p.Y;
                    }
                }
                if (tlow != double.MaxValue && thigh != double.MinValue)
                {
                    // Pads the range by 10% on each side: a high of 2.0 and a low of 0.5 give 0.35
                    // to 2.15, and the top line is placed at the padded maximum.
                    var a = thigh - tlow;
                    thigh += a * 0.1;
                    tlow -= a * 0.1;
                    this.GetVertAxis.SetMinMax(tlow, thigh);
                    this.TopLine.Value = thigh;
                }
            }
        }
    }
}
