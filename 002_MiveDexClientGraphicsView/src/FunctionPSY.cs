/*
 * Computes the psychological line: for each candle, the share of rising candles among the last
 * Period candles, as a percentage. Build recomputes every point from the candle list. UpdateSeries
 * recomputes only the last candle's value and either replaces or appends it. SetRightAxesMaxMin
 * then fits the vertical axis to the points in the visible range, with 10% padding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Steema.TeeChart.Styles;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// [主力函数]心理线指标(PSY)
    /// </summary>
    public class FunctionPSY : FunctionBase
    {
        /// <summary>
        /// Reads Period from Settings each time; int.Parse throws if the setting is not an integer.
        /// </summary>
        public override string FunctionTitle
        {
            get 
            {
                int period = int.Parse(this.Settings["Period"].ToString());
                return string.Format("心理线指标(PSY):{0}.0", period); 
            }
        }

        /// <summary>
        /// 缺省设置;
        /// </summary>
        private Dictionary<string, object> _mDefaultSetting = new Dictionary<string, object>(32);

        public FunctionPSY()
        {
            this.InitializeComponent();
            this.IsMainFormFlag = true;
        }

        public FunctionPSY(Steema.TeeChart.Chart c)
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
            this.Brush.Color = (Color)this.Settings["PeriodColor"];

            // Needs at least Period candles, or the series stays empty after Clear. The first
            // point is at candle index Period−1, the first candle with a full window.
            if (period > 0 && this.SourceCandle != null && this.SourceCandle.Count >= period)
            {
                for (int i = period - 1; i < this.SourceCandle.Count; i++)
                {
                    double riseDay = 0;
                    for (int j = i - period + 1; j <= i; j++)
                    {
                        // A candle counts as rising only when its close is above its open; an
                        // equal open and close does not count. With Period 12 and 9 rising candles
                        // in the window, the point is 9/12·100 = 75.
                        if (this.SourceCandle[j].Open < this.SourceCandle[j].Close)
                        {
                            riseDay++;
                        }
                    }
                    // x is the candle index, not the position in the series.
                    this.Add(i, (riseDay / period) * 100);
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

            this.Brush.Color = (Color)this.Settings["PeriodColor"];
            if (period > 0 && this.SourceCandle != null && this.SourceCandle.Count >= period)
            {
                double riseDay = 0;
                int lastIndex = this.SourceCandle.Count - 1;
                // Uses the same window and rising rule as Build, for the window that ends at the
                // last candle.
                for (int k = lastIndex - period + 1; k <= lastIndex; k++)
                {
                    if (this.SourceCandle[k].Close > this.SourceCandle[k].Open)
                    {
                        riseDay++;
                    }
                }
                // When isUpdate is true, the last bar changed in place, so its old point, the last
                // of the series, is removed before the replacement is added.
                if (isUpdate) this.Delete(this.Count - 1);
                // With isUpdate false, this appends a point for a newly added candle.
                this.Add(lastIndex, (riseDay / period) * 100);
            }
            base.Build();
        }
        /// <summary>
        /// 设置右边坐标最大最小值
        /// </summary>
        protected override void SetRightAxesMaxMin()//
        {
            if (this.Count > 0)
            {
                double min = double.MaxValue;
                double max = double.MinValue;

                int period = int.Parse(this.Settings["Period"].ToString());

                // Walks the visible horizontal range moved back by Period, keeps only indices that
                // exist in the series and takes the lowest and highest value there.
                for (int i = (int)this.GetHorizAxis.Minimum - period; i <= (int)this.GetHorizAxis.Maximum - period; i++)
                {
                    if ((i >= 0) && (i < this.Count))
                    {
                        SeriesXYPoint p = this[i];
                        if (p == null) throw new ArgumentNullException("point");

                        if (max < p.Y)
                        {
                            max = p.Y;
                        }

                        if (min > p.Y)
                        {
                            min = p.Y;
                        }
                    }
                }

                // The sentinels survive only if no index fell in range, and then the axis is left
                // as it was. Otherwise 10% of the spread is added on each side, so 25..75 becomes
                // 20..80 and TopLine goes to 80.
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
            components = null;
        }

        #endregion
    }
}
