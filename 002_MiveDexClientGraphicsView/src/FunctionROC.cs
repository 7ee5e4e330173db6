/*
 * Computes the rate of change: each point is the percent change of a candle's close against the
 * close Period candles earlier. Build recomputes all points. UpdateSeries recomputes only the last
 * candle's value and replaces or appends it. SetRightAxesMaxMin fits the vertical axis to the
 * visible points.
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
    /// [主力函数]变动率指标(ROC)
    /// </summary>
    public class FunctionROC : FunctionBase
    {
        //
        // 摘要:
        //     The header text for Functions lines.
        public override string FunctionTitle
        {
            get 
            {
                // Period comes from Settings; int.Parse throws if it is not an integer.
                int period = int.Parse(this.Settings["Period"].ToString());
                return string.Format("变动率指标(ROC):{0}.0", period); 
            }
        }

        /// <summary>
        /// 缺省设置;
        /// </summary>
        private Dictionary<string, object> m_DefaultSettings = new Dictionary<string, object>(32) ;

        public FunctionROC()
        {
            this.InitializeComponent();
            this.IsMainFormFlag = true;
        }

        public FunctionROC(Steema.TeeChart.Chart c)
            : base(c)
        {
            this.InitializeComponent();
            this.IsMainFormFlag = true;
        }
        /// <summary>
        /// 重新构建数据
        /// </summary>
        public override void Build()
        {
            this.Clear();
            int period = int.Parse(this.Settings["Period"].ToString());

            // Needs more than Period candles, since the first point compares candle Period with
            // candle 0; with fewer, the series stays empty and its colour is not changed.
            if (period > 0 && this.SourceCandle != null && this.SourceCandle.Count > period)
            {
                this.Brush.Color = (Color)this.Settings["PeriodColor"];
                double roc = 0;
                for (int i = period; i < this.SourceCandle.Count; i++)
                {
                    double today = this.SourceCandle[i].Close;
                    double pastDay = this.SourceCandle[i - period].Close;
                    // Example: Period 10, a close of 110 and a close of 100 ten candles earlier
                    // give (110 − 100)·100/100 = 10. When the earlier close is zero, roc is not
                    // recomputed, so the point repeats the previous value, or 0 for the first
                    // point.
                    if (pastDay != 0)
                    {
                        roc = ((today - pastDay) * 100) / pastDay;
                    }
                    // x is the candle index, so the first point sits at x = Period.
                    this.Add(i, roc);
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
            if (period > 0 && this.SourceCandle != null && this.SourceCandle.Count > period)
            {
                this.Brush.Color = (Color)this.Settings["PeriodColor"];
                double roc = 0;
                // date is the index of the last candle; here a zero earlier close gives 0, since
                // roc starts at 0 on every call.
                int date = this.SourceCandle.Count - 1;
                double today = this.SourceCandle[date].Close;
                double pastDay = this.SourceCandle[date - period].Close;
                if (pastDay != 0)
                {
                    roc = ((today - pastDay) * 100) / pastDay;
                }
                // When isUpdate is true, the last point belongs to the same candle and is
                // replaced; otherwise a point for a new candle is appended.
                if (isUpdate) this.Delete(this.Count - 1);
                this.Add(date, roc);
                // base.Build runs only when a value was computed.
                base.Build();
            }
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
                // The series starts at candle index period, so the visible range is shifted by
                // period to map onto series indices; indices past the last point are skipped.
                for (int i = (int)this.GetHorizAxis.Minimum - period; i <= (int)this.GetHorizAxis.Maximum - period; i++)
                {
                    if ((i >= 0) && (i < this.Count))
                    {
                        SeriesXYPoint p = this[i];
                        if (min > p.Y)
                        {
                            min = p.Y;
                        }

                        if (max < p.Y)
                        {
                            max = p.Y;
                        }
                    }
                }

                // The axis is left unchanged when no series index fell in the visible range.
                // Otherwise 10% of the spread pads each side, so −5..15 becomes −7..17 with
                // TopLine at 17.
                if (max != double.MinValue && min != double.MaxValue)
                {
                    double diff = max - min;
                    min = min - diff * 0.1;
                    max = max + diff * 0.1;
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
