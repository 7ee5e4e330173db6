/*
 * Draws MACD as three series that share one vertical axis. The function's own points hold DIFF,
 * which is a fast exponential average of candle closes minus a slow one. mDEALine holds DEA, an
 * exponential average of DIFF, and volumne holds the bars, DIFF minus DEA. Build fills them in
 * that order because each stage reads the one before it point by point, and UpdateSeries rebuilds
 * all three. SetRightAxesMaxMin fits the shared axis to all three over the visible range.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Steema.TeeChart.Styles;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// [主力函数]平滑异同移动平均线(MACD)
    /// </summary>
    public class FunctionMACD : FunctionBase
    {
        /// <summary>
        /// Adds the DEA line and the bar series to Series; unlike the chart-taking constructor,
        /// this one leaves IsMainFormFlag unchanged.
        /// </summary>
        public FunctionMACD()
        {
            this.InitializeComponent();
            this.Series.Add(this.mDEALine);
            this.Series.Add(this.volumne);
        }

        public FunctionMACD(Steema.TeeChart.Chart c)
            : base(c)
        {
            this.InitializeComponent();
            this.IsMainFormFlag = true;
            this.Series.Add(this.mDEALine);
            this.Series.Add(this.volumne);
        }
        /// <summary>
        /// 重新构建数据
        /// </summary>
        public override void Build()
        {
            // Order matters: BuildDEA reads this function's DIFF points, and BuildMACD reads DIFF
            // and DEA at the same index, so DIFF must be rebuilt first.
            this.BuildDIFF();
            this.BuildDEA();
            this.BuildMACD();
            base.Build();
        }

        public void BuildDEA()
        {
            // Smooths DIFF with weight 2/(SignalPeriod+1), seeded with the first DIFF value; e.g.
            // SignalPeriod 2 and DIFF values 0, 1 give DEA 0, then 0 + 2/3·(1 − 0) ≈ 0.667. Each
            // DIFF point gets one DEA point, so an empty DIFF gives an empty DEA.
            this.mDEALine.Clear();
            this.mDEALine.Brush.Color = (Color)this.Settings["DEAColor"];
            int signalPeriod = int.Parse(this.Settings["SignalPeriod"].ToString());
            double emaSignal = 0.0;
            for (int i = 0; i < this.Count; i++)
            {
                if (i == 0)
                {
                    emaSignal = this[i].Y;
                }
                else
                {
                    emaSignal = (2.0 / (double)(signalPeriod + 1)) * (this[i].Y - emaSignal) + emaSignal;
                }
                this.mDEALine.Add(emaSignal);
            }
        }

        public void BuildDIFF()
        {
            this.Clear();

            int LowerPeriod = int.Parse(this.Settings["LowerPeriod"].ToString());
            int UpperPeriod = int.Parse(this.Settings["UpperPeriod"].ToString());
            this.Brush.Color = (Color)this.Settings["DIFColor"];

            // Both averages start at the first close and are updated with weight 2/(n+1). With
            // LowerPeriod 2, UpperPeriod 5 and closes 10, 13: emaLower = 10 + 2/3·3 = 12 and
            // emaUpper = 10 + 1/3·3 = 11, so DIFF is 0, then 1. If either period is zero no points
            // are added, and DEA and the bars then come out empty too.
            if (LowerPeriod != 0 && UpperPeriod != 0)
            {
                double emaLower = 0.0;
                double emaUpper = 0.0;

                for (int i = 0; i < this.SourceCandle.Count; i++)
                {
                    if (i == 0)
                    {
                        emaUpper = this.SourceCandle[i].Close;
                        emaLower = this.SourceCandle[i].Close;
                    }
                    else
                    {
                        emaLower = (2.0 / (double)(LowerPeriod + 1)) * (this.SourceCandle[i].Close - emaLower) + emaLower;
                        emaUpper = (2.0 / (double)(UpperPeriod + 1)) * (this.SourceCandle[i].Close - emaUpper) + emaUpper;
                    }

                    this.Add(emaLower - emaUpper);
                }
            }
        }

        public void BuildMACD()
        {
            this.volumne.Clear();
            this.volumne.Brush.Color = (Color)this.Settings["MACDColor"];
            this.volumne.LinePen.Color = (Color)this.Settings["MACDColor"];

            double macd = 0.0;
            for (int i = 0; i < this.Count; i++)
            {
                // Each bar is DIFF minus DEA at the same index; continuing the example, 1 − 0.667
                // ≈ 0.333.
                macd = 1 * (this[i].Y - this.mDEALine[i].Y);
                this.volumne.Add(macd);
            }
        }

        /// <summary>
        /// 更新序列
        /// </summary>
        /// <param name="isAddOrUpdate">增加不同型</param>
        public override void UpdateSeries(bool isAddOrUpdate)
        {
            // The flag is ignored; every update recomputes all three series from the first candle.
            this.Build();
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

                // Scans DIFF, DEA and the bars together so the axis covers all three; the upper
                // bound here is exclusive.
                for (int i = (int)this.GetHorizAxis.Minimum; i < (int)this.GetHorizAxis.Maximum; i++)
                {
                    if ((i >= 0) && (i < this.Count))
                    {
                        SeriesXYPoint p = this[i];

                        if (p == null) throw new ArgumentNullException("point");

                        if (min > p.Y)
                        {
                            min = p.Y;
                        }

                        if (max < p.Y)
                        {
                            max = p.Y;
                        }

                        p = this.mDEALine[i];
                        if (min > p.Y)
                        {
                            min = p.Y;
                        }

                        if (max < p.Y)
                        {
                            max = p.Y;
                        }

                        p = this.volumne[i];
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
                // Pads the range by 10% on each side; min −2 and max 8 give diff 10 and an axis
                // from −3 to 9, with TopLine placed at 9.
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
            base.InitColorLine();
            // Puts both sub-series on this function's vertical axis so all three plot on one
            // scale.
            this.mDEALine.CustomVertAxis = this.GetVertAxis;
            this.mDEALine.VertAxis = VerticalAxis.Custom;
            this.volumne.CustomVertAxis = this.GetVertAxis;
            this.volumne.VertAxis = VerticalAxis.Custom;
        }

        //
        // 摘要:
        //     The header text for Functions lines.
        public override string FunctionTitle
        {
            get
            {
                int LowerPeriod = int.Parse(this.Settings["LowerPeriod"].ToString());
                int UpperPeriod = int.Parse(this.Settings["UpperPeriod"].ToString());
                int SignalPeriod = int.Parse(this.Settings["SignalPeriod"].ToString());
                return string.Format("平滑异同移动平均线(MACD) [{0},{1},{2}]", LowerPeriod, UpperPeriod, SignalPeriod);
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private Steema.TeeChart.Styles.Line mDEALine;
        private Steema.TeeChart.Styles.Volume volumne;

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
            this.volumne = new Steema.TeeChart.Styles.Volume();
            this.mDEALine = new Steema.TeeChart.Styles.Line();
            this.point.Brush.Gradient.Transparency = 100;
            this.volumne.ClickableLine = false;
            this.volumne.Color = Color.Empty;
            this.volumne.ColorEach = false;
            this.volumne.UseOrigin = true;
            this.volumne.XValues.Order = ValueListOrder.Ascending;
            this.mDEALine.Color = Color.Empty;
            this.mDEALine.ColorEach = false;
            this.mDEALine.Pointer.Brush.Gradient.Transparency = 100;
            this.mDEALine.XValues.Order = ValueListOrder.Ascending;
            this.VertAxis = VerticalAxis.Custom;
        }

        #endregion
    }
}
