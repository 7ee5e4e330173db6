/*
 * Computes a relative strength value per candle from the close-to-close changes over a window of
 * Period candles. Each change is sorted by whether its candle closed at or above its own open.
 * Build recomputes all points. UpdateSeries recomputes the last candle's value, replaces or
 * appends it, then hands off to the base update. SetRightAxesMaxMin fits the vertical axis to the
 * visible points.
 */
using System;
using System.Linq;
using System.Windows.Forms;


using Steema.TeeChart.Styles;
using System.Drawing;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// [主力函数]相对强弱指标(RSI)
    /// </summary>
    public class FunctionRSI : FunctionBase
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
                return string.Format("相对强弱指标(RSI):{0}.0", period); 
            }
        }

        public FunctionRSI()
        {
            this.InitializeComponent();
            this.IsMainFormFlag = true;
        }

        public FunctionRSI(Steema.TeeChart.Chart c)
            : base(c)
        {
            this.InitializeComponent();
            this.VertAxis = VerticalAxis.Custom;
            this.IsMainFormFlag = true;
        }
        /// <summary>
        /// 重新构建数据
        /// </summary>
        public override void Build()
        {
            this.Clear();
            int period = int.Parse(this.Settings["Period"].ToString());
            this.Brush.Color = (Color)this.Settings["PeriodColor"];

            // Each window ending at candle i holds Period candles and so gives Period−1 changes: j
            // starts at i−Period+2, and each step also reads candle j−1. With Period 1 the inner
            // loop never runs, both sums stay zero and no points are added.
            if (period > 0 && this.SourceCandle != null && this.SourceCandle.Count >= period)
            {
                for (int i = period - 1; i < this.SourceCandle.Count; i++)
                {
                    double upSum = 0;
                    double downSum = 0;
                    for (int j = i - period + 2; j <= i; j++)
                    {
                        //价格上升
                        if (this.SourceCandle[j].Close >= this.SourceCandle[j].Open)
                        {
                            // The change goes to upSum or downSum according to the candle's own
                            // open and close, not the sign of the change, and its absolute value
                            // is always added.
                            upSum += Math.Abs(this.SourceCandle[j].Close - this.SourceCandle[j - 1].Close);
                        }
                        else
                        {
                            downSum += Math.Abs(this.SourceCandle[j].Close - this.SourceCandle[j - 1].Close);
                        }
                    }
                    // A window where every change is zero has no defined value and is skipped, so
                    // the series can have gaps and its positions need not match candle indices.
                    // Example: changes of 3 and 1 on rising candles and 2 on a falling one give
                    // 100·4/6 ≈ 66.7.
                    if (upSum + downSum != 0)
                    {
                        double rsi = 100 * (upSum / (upSum + downSum));
                        this.Add(i, rsi);
                    }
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
                double upSum = 0;
                double downSum = 0;
                int lastIndex = this.SourceCandle.Count - 1;
                // Same window and split as Build, for the window that ends at the last candle.
                for (int k = lastIndex - period + 2; k <= lastIndex; k++)
                {
                    //价格上升
                    if (this.SourceCandle[k].Close >= this.SourceCandle[k].Open)
                    {
                        upSum += Math.Abs(this.SourceCandle[k].Close - this.SourceCandle[k - 1].Close);
                    }
                    else
                    {
                        downSum += Math.Abs(this.SourceCandle[k].Close - this.SourceCandle[k - 1].Close);
                    }
                }
                // The old point is deleted only when a value is actually computed and the last
                // point is this candle's (a flat window earlier added none). A flat window
                // leaves the previous point where it is.
                if (upSum + downSum != 0)
                {
                    if (isUpdate && this.Count > 0 && this.XValues[this.Count - 1] == lastIndex) this.Delete(this.Count - 1);
                    double rsi = 100 * (upSum / (upSum + downSum));
                    this.Add(lastIndex, rsi);
                }
            }

            // Passes the flag on to base.UpdateSeries rather than calling base.Build, as Build
            // does.
            base.UpdateSeries(isUpdate);
        }

        protected override void InitColorLine()
        {
            // Adds nothing to the base colour-line setup.
            base.InitColorLine();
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

                // Points start at candle index period-1, and the visible candle range is shifted
                // back by period to get series indices; indices past the last point are skipped.
                for (int i = (int)this.GetHorizAxis.Minimum - period; i <= (int)this.GetHorizAxis.Maximum - period; i++)
                {
                    if ((i >= 0) && (i < this.Count))
                    {
                        if (this[i].Y < min)
                        {
                            min = this[i].Y;
                        }

                        if (this[i].Y > max)
                        {
                            max = this[i].Y;
                        }
                    }
                }

                // The axis is left as it was when no visible index maps to a point. Otherwise 10%
                // of the spread pads each side, so 30..70 becomes 26..74 with TopLine at 74.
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
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
