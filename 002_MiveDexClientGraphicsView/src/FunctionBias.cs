/*
 * Plots the bias ratio, the percentage by which each candle's close sits above or below the moving
 * average of the last Period closes. Build fills the whole series from SourceCandle, and
 * UpdateSeries recomputes just the newest candle's value. SetRightAxesMaxMin fits this series'
 * vertical axis to the values inside the visible horizontal range. Period and the line colour are
 * read from Settings on each call, and the chart-taking constructor also puts the series on a
 * custom vertical axis.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart;

namespace MiveDex.ClientGraphicsView
{
    public class FunctionBias : FunctionBase
    {
        private System.ComponentModel.IContainer components;

        public FunctionBias()
        {
            InitializeComponent();
            IsMainFormFlag = true;
        }

        public FunctionBias(Chart c)
            : base(c)
        {
            InitializeComponent();
            IsMainFormFlag = true;
            VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
        }

        /// <summary>
        /// Period 6 gives "乖离率(BIAS):6.0"; the ".0" is fixed text.
        /// </summary>
        public override string FunctionTitle
        {
            get
            {
                int intPeriod = int.Parse(Settings["Period"].ToString());
                return string.Format("乖离率(BIAS):{0}.0", intPeriod);
            }
        }

        public override void Build()
        {
            this.Clear();

            int intPeriod = int.Parse(Settings["Period"].ToString());
            // Only a positive Period and a non-empty list are checked here. If Period exceeds the
            // candle count, the loop below does not run and the series stays empty.
            if (intPeriod > 0 && SourceCandle != null && SourceCandle.Count > 0)
            {
                this.Brush.Color = (Color)Settings["PeriodColor"];
                // The first point is at index Period-1, the first candle with a full window, so X
                // values match candle indexes. With Period 6 and 10 candles, points land at 5..9.
                for (int i = (intPeriod - 1); i < SourceCandle.Count; i++)
                {
                    double dblSum = 0;
                    double dblMA = 0;
                    double dblBiasValue = 0;
                    for (int j = i - intPeriod + 1; j <= i; j++)
                    {
                        dblSum += SourceCandle[j].Close;
                    }
                    dblMA = dblSum / intPeriod;
                    // Example: Period 3 with closes 10, 10, 13 gives MA 11 and bias 100 × (13 −
                    // 11) / 11 ≈ 18.18.
                    dblBiasValue = 100 * (SourceCandle[i].Close - dblMA) / dblMA;
                    this.Add(i, dblBiasValue);
                }
            }

            base.Build();
        }

        /// <param name="isUpdate">true 更新最后一个Series.false，添加一个新的Series</param>
        public override void UpdateSeries(bool isUpdate)
        {
            int intPeriod = int.Parse(Settings["Period"].ToString());
            // Unlike Build, this requires at least Period candles, because the window ending at
            // the last candle must lie fully inside the list.
            if (intPeriod > 0 && SourceCandle != null && SourceCandle.Count >= intPeriod)
            {
                this.Brush.Color = (Color)Settings["PeriodColor"];
                int i = SourceCandle.Count - 1;
                double dblSum = 0;
                double dblMA = 0;
                double dblBiasValue = 0;
                for (int j = i - intPeriod + 1; j <= i; j++)
                {
                    dblSum += SourceCandle[j].Close;
                }
                dblMA = dblSum / intPeriod;
                dblBiasValue = 100 * (SourceCandle[i].Close - dblMA) / dblMA;
                if (isUpdate)
                {
                    this.Delete(this.Count - 1);
                }
                this.Add(i, dblBiasValue);
            }

            base.Build();
        }

        /// <summary>
        /// 设置右侧坐标的最大值和最小值
        /// </summary>
        protected override void SetRightAxesMaxMin()
        {
            if (Count > 0)
            {
                // These are sentinels. If no scanned index falls inside the series, both keep
                // their starting values and the axis is left as it was.
                double maxValue = double.MinValue;
                double minValue = double.MaxValue;
                int intPeriod = int.Parse(Settings["Period"].ToString());
                // Scans point indexes from the axis minimum minus Period up to the axis maximum
                // minus Period, inclusive, and skips any outside 0..Count-1.
                for (int i = (int)GetHorizAxis.Minimum - intPeriod; i <= (int)GetHorizAxis.Maximum - intPeriod; i++)
                {
                    if (i >= 0 && i < Count)
                    {
                        SeriesXYPoint point = this[i];
                        if (point.Y > maxValue)
                        {
                            maxValue = point.Y;
                        }
                        if (point.Y < minValue)
                        {
                            minValue = point.Y;
                        }
                    }
                }
                if (maxValue != double.MinValue &&
                    minValue != double.MaxValue)
                {
                    //扩展最大值、最小值
                    double valueDis = maxValue - minValue;
                    // Pads by 10% of the span on each side: values from −4 to 6 give a span of 10
                    // and an axis from −5 to 7. TopLine follows the padded maximum.
                    maxValue = maxValue + valueDis * 0.1;
                    minValue = minValue - valueDis * 0.1;
                    GetVertAxis.SetMinMax(minValue, maxValue);
                    TopLine.Value = maxValue;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unlike the other indicators, this creates a real Container, which Dispose then disposes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
