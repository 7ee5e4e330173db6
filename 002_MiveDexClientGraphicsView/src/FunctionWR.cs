/*
 * Computes a Williams value per candle: where the close sits between the highest high and lowest
 * low of the last Period candles, scaled so 0 means a close at the high and 100 a close at the
 * low. Build recomputes every point. UpdateSeries recomputes the last candle's value and replaces
 * or appends it. SetRightAxesMaxMin fits the vertical axis to the visible points, with 10%
 * padding.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Steema.TeeChart.Styles;

using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// [主力函数]威廉指标(WR)
    /// </summary>
    public class FunctionWR : FunctionBase
    {
        //
        // 摘要:
        //     The header text for Functions lines.
        public override string FunctionTitle
        {
            get 
            {
                // int.Parse throws if the Period setting is not an integer.
                int period = int.Parse(this.Settings["Period"].ToString());
                return string.Format("威廉指标(WR):{0}.0", period); 
            }
        }

        public FunctionWR()
        {
            this.InitializeComponent();
            this.IsMainFormFlag = true;
        }

        public FunctionWR(Steema.TeeChart.Chart c)
            : base(c)
        {
            this.InitializeComponent();
            this.IsMainFormFlag = true;
            this.VertAxis = VerticalAxis.Custom;
        }
        /// <summary>
        /// 重新构建数据
        /// </summary>
        public override void Build()
        {
            this.Clear();
            int period = int.Parse(this.Settings["Period"].ToString());
            // Needs at least Period candles; with fewer, the series stays empty after Clear and
            // its colour is left unchanged.
            if (period > 0 && this.SourceCandle != null && this.SourceCandle.Count >= period)
            {
                this.Brush.Color = (Color)this.Settings["PeriodColor"];

                for (int i = period - 1; i < this.SourceCandle.Count; i++)
                {
                    // Starts from the extreme sentinels so the first candle in the window always
                    // sets both the high and the low.
                    double highestHighValue = double.MinValue;
                    double lowestLowValue = double.MaxValue;
                    double wrValue = 0;
                    for (int j = i - period + 1; j <= i; j++)
                    {
                        if (highestHighValue < this.SourceCandle[j].High)
                        {
                            highestHighValue = this.SourceCandle[j].High;
                        }

                        if (lowestLowValue > this.SourceCandle[j].Low)
                        {
                            lowestLowValue = this.SourceCandle[j].Low;
                        }
                    }
                    // Example: a highest high of 20, lowest low of 10 and close of 15 give 100 −
                    // 100·5/10 = 50, and a close of 20 gives 0. A window where the high equals the
                    // low would divide by zero, so that point is 0 instead.
                    if (highestHighValue != lowestLowValue)
                    {
                        wrValue = 100 - 100 * (this.SourceCandle[i].Close - lowestLowValue) / (highestHighValue - lowestLowValue);
                    }
                    // x is the candle index, so the first point sits at x = Period−1.
                    this.Add(i, wrValue);
                }
            }
            base.Build();
        }
        /// <summary>
        /// 更新序列
        /// </summary>
        /// <param name="isUpdate">增加不同型</param>
        public override void UpdateSeries(bool isUpdate)
        {
            int period = int.Parse(this.Settings["Period"].ToString());

            if (period > 0 && this.SourceCandle != null && this.SourceCandle.Count >= period)
            {
                this.Brush.Color = (Color)this.Settings["PeriodColor"];

                double highestHighValue = double.MinValue;
                double lowestLowValue = double.MaxValue;
                double wrValue = 0;
                int lastIndex = this.SourceCandle.Count - 1;
                // The bound j < Count is the same as j <= lastIndex, so this is the same window as in
                // Build for the last candle.
                for (int j = lastIndex - period + 1; j < this.SourceCandle.Count; j++)
                {
                    if (highestHighValue < this.SourceCandle[j].High)
                    {
                        highestHighValue = this.SourceCandle[j].High;
                    }

                    if (lowestLowValue > this.SourceCandle[j].Low)
                    {
                        lowestLowValue = this.SourceCandle[j].Low;
                    }
                }
                if (highestHighValue != lowestLowValue)
                {
                    wrValue = 100 - 100 * (this.SourceCandle[lastIndex].Close - lowestLowValue) / (highestHighValue - lowestLowValue);
                }
                // When isUpdate is true, the last point is this candle's and is replaced;
                // otherwise a point for a new candle is appended.
                if (isUpdate) this.Delete(this.Count - 1);
                this.Add(lastIndex, wrValue);
            }
            // base.Build runs even when too few candles leave nothing to compute.
            base.Build();
        }
        /// <summary>
        /// 设置右边坐标最大最小值
        /// </summary>
        protected override void SetRightAxesMaxMin()//
        {
            if (this.Count > 0)
            {
                double max = double.MinValue;
                double min = double.MaxValue;
                int period = int.Parse(this.Settings["Period"].ToString());

                // Walks the visible horizontal range moved back by Period, keeping only indices
                // that exist in the series.
                for (int i = (int)this.GetHorizAxis.Minimum - period; i <= (int)this.GetHorizAxis.Maximum - period; i++)
                {
                    if ((i >= 0) && (i < this.Count))
                    {
                        SeriesXYPoint p = this[i];
                        if (p.Y > max)
                        {
                            max = p.Y;
                        }

                        if (p.Y < min)
                        {
                            min = p.Y;
                        }
                    }
                }

                // The axis stays as it was when no index fell in range. Otherwise 10% of the
                // spread pads each side, so 0..100 becomes −10..110 with TopLine at 110.
                if (max != double.MinValue && min != double.MaxValue)
                {
                    double diff = max - min;
                    max = max + diff * 0.1;
                    min = min - diff * 0.1;
                    this.GetVertAxis.SetMinMax(min, max);
                    this.TopLine.Value = max;
                }
            }
        }
        protected override void InitColorLine()
        {
            // Adds nothing to the base colour-line setup.
            base.InitColorLine();
        }

        #region Designer

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
