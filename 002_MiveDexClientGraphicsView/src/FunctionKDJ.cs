/*
 * Computes the KDJ stochastic oscillator: this series holds K, and the child lines LineD and LineJ
 * hold D and J. For each candle, Build finds the lowest low and highest high over the last N
 * candles and turns the close into a 0-100 raw value. It smooths that value into K with weight
 * 1/M1, smooths K into D with weight 1/M2, and sets J to 3K − 2D. Because K and D chain on the
 * previous candle's values, UpdateSeries just reruns Build. SetRightAxesMaxMin fits the shared
 * custom axis to all three lines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart;

namespace MiveDex.ClientGraphicsView
{
    public class FunctionKDJ : FunctionBase
    {
        private System.ComponentModel.IContainer components;
        private Line LineD;
        private Line LineJ;

        /// <summary>
        /// N, M1 and M2 are parsed again from Settings each time the title is read.
        /// </summary>
        public override string FunctionTitle
        {
            get
            {
                int intN = int.Parse(Settings["N"].ToString());
                int intM1 = int.Parse(Settings["M1"].ToString());
                int intM2 = int.Parse(Settings["M2"].ToString());
                return string.Format("随机震荡指标(KDJ) [{0},{1},{2}]", intN, intM1, intM2);
            }
        }

        public FunctionKDJ()
        {
            InitializeComponent();
            IsMainFormFlag = true;
            this.Series.Add(LineD);
            this.Series.Add(LineJ);
        }

        public FunctionKDJ(Chart c)
            : base(c)
        {
            InitializeComponent();
            VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            IsMainFormFlag = true;
            this.Series.Add(LineD);
            this.Series.Add(LineJ);
        }

        public override void Build()
        {
            this.Clear();
            LineD.Clear();
            LineJ.Clear();

            int intN = int.Parse(Settings["N"].ToString());
            int intM1 = int.Parse(Settings["M1"].ToString());
            int intM2 = int.Parse(Settings["M2"].ToString());
            this.Brush.Color = (Color)Settings["KColor"];
            LineD.Brush.Color = (Color)Settings["DColor"];
            LineJ.Brush.Color = (Color)Settings["JColor"];

            // At least N candles are required before anything is drawn; otherwise the cleared
            // series stay empty.
            if (intN > 0 && SourceCandle != null && SourceCandle.Count >= intN)
            {
                // K and D both start from 50 before the first candle.
                double dblPreK = 50;
                double dblPreD = 50;

                // Starts at candle 0, not N-1, so there is one point per candle and index i
                // matches the candle. The early windows are shorter than N because indexes below 0
                // are skipped.
                for (int i = 0; i < SourceCandle.Count; i++)
                {
                    double minValue = double.MaxValue;
                    double maxValue = double.MinValue;
                    for (int j = i - intN + 1; j <= i; j++)
                    {
                        if (j >= 0 && j < SourceCandle.Count)
                        {
                            if (SourceCandle[j].Low < minValue)
                            {
                                minValue = SourceCandle[j].Low;
                            }
                            if (SourceCandle[j].High > maxValue)
                            {
                                maxValue = SourceCandle[j].High;
                            }
                        }
                    }
                    double d_rsv = 0;
                    // When the window's high equals its low, the raw value stays 0 instead of
                    // dividing by zero.
                    if (maxValue != minValue)
                    {
                        d_rsv = ((SourceCandle[i].Close - minValue) / (maxValue - minValue)) * 100;
                    }
                    double k_Value = 0;//有可能intM1等于0
                    double d_Value = 0;//有可能intM2等于0
                    if (intM1>0)
                    {
                        // Example: M1 3, raw value 80 and previous K 50 give K = 80/3 + 2/3 × 50 =
                        // 60. With M2 3 and previous D 50, D = 60/3 + 2/3 × 50 ≈ 53.33, and J =
                        // 180 − 106.67 ≈ 73.33.
                        k_Value = (1.0 / intM1) * d_rsv + 1.0 * (intM1 - 1.0) / intM1 * dblPreK;
                    }
                    if (intM2>0)
                    {
                        d_Value = (1.0 / intM2) * k_Value + 1.0 * (intM2 - 1.0) / intM2 * dblPreD;
                    }
                    double j_Value = 3 * k_Value - 2 * d_Value;

                    dblPreK = k_Value;
                    dblPreD = d_Value;

                    // Points are added without an explicit X; the axis code below reads all three
                    // lines by the same index i.
                    this.Add(k_Value);
                    this.LineD.Add(d_Value);
                    this.LineJ.Add(j_Value);
                }
            }
            base.Build();
        }

        public override void UpdateSeries(bool isUpdate)
        {
            // Ignores isUpdate. Every K and D depends on all earlier values, so the whole series
            // is recomputed.
            this.Build();
        }

        protected override void InitColorLine()
        {
            base.InitColorLine();
            // D and J go on the same custom vertical axis as K, so the range set in
            // SetRightAxesMaxMin applies to all three.
            LineD.CustomVertAxis = GetVertAxis;
            LineD.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            LineJ.CustomVertAxis = GetVertAxis;
            LineJ.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
        }

        /// <summary>
        /// //设置right坐标的最大值和最小值
        /// </summary>
        protected override void SetRightAxesMaxMin()
        {
            if (Count > 0)
            {
                double minValue = double.MaxValue;
                double maxValue = double.MinValue;
                // The upper bound is exclusive here. The same index is read from K, D and J, which
                // lines up because all three hold one point per candle from index 0.
                for (int i = (int)GetHorizAxis.Minimum; i < (int)GetHorizAxis.Maximum; i++)
                {
                    if (i >= 0 && i < Count)
                    {
                        SeriesXYPoint point = this[i];
                        if (maxValue < point.Y)
                        {
                            maxValue = point.Y;
                        }
                        if (minValue > point.Y)
                        {
                            minValue = point.Y;
                        }

                        point = LineD[i];
                        if (maxValue < point.Y)
                        {
                            maxValue = point.Y;
                        }
                        if (minValue > point.Y)
                        {
                            minValue = point.Y;
                        }
                        point = LineJ[i];
                        if (maxValue < point.Y)
                        {
                            maxValue = point.Y;
                        }
                        if (minValue > point.Y)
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
                    // Pads the range by 10% on each side: K, D and J between 20 and 80 give an
                    // axis from 14 to 86, and TopLine sits at 86.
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

        private void InitializeComponent()
        {
            components = null;
            LineD = new Line(this.Chart);
            LineJ = new Line(this.Chart);
        }
    }
}
