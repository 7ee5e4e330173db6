/*
 * Draws Bollinger bands for the candle data. This series holds the middle moving average, and two
 * child lines, LineDN and LineUP, hold the lower and upper bands. Build recomputes every band
 * point from SourceCandle, while UpdateSeries recomputes only the point for the newest candle and
 * either replaces or appends it. Both read Period, Width and three colours from Settings on each
 * call. All three series use candle indexes as X values, so their points stay aligned, and
 * InitColorLine ties the band lines to this series' vertical axis.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart;

namespace MiveDex.ClientGraphicsView
{
    public class FunctionBOLL : FunctionBase
    {
        private System.ComponentModel.IContainer components;
        private Line LineDN;
        private Line LineUP;

        /// <summary>
        /// Rebuilt from Settings on each read; Period 20 and Width 2 give "布林通道(BOLL):20.0,2.0",
        /// where each ".0" is literal text.
        /// </summary>
        public override string FunctionTitle
        {
            get
            {
                int intPeriod = int.Parse(Settings["Period"].ToString());
                int intWidth = int.Parse(Settings["Width"].ToString());
                return string.Format("布林通道(BOLL):{0}.0,{1}.0", intPeriod, intWidth);
            }
        }

        /// <summary>
        /// Both constructors register the band lines in Series only after InitializeComponent has
        /// created them.
        /// </summary>
        public FunctionBOLL()
        {
            InitializeComponent();
            IsMainFormFlag = false;

            this.Series.Add(LineDN);
            this.Series.Add(LineUP);
        }

        public FunctionBOLL(Chart c)
            : base(c)
        {
            InitializeComponent();
            IsMainFormFlag = false;

            this.Series.Add(LineDN);
            this.Series.Add(LineUP);
        }

        public override void Build()
        {
            this.Clear();
            this.LineUP.Clear();
            this.LineDN.Clear();

            // Width is parsed as an integer, so the band multiplier is always a whole number.
            int intPeriod = int.Parse(Settings["Period"].ToString());
            int intWidth = int.Parse(Settings["Width"].ToString());
            this.Brush.Color = (Color)Settings["MBColor"];
            LineDN.Color = (Color)Settings["DNColor"];
            LineUP.Color = (Color)Settings["UPColor"];

            // With no candles, a non-positive Period or fewer candles than Period, all three
            // series stay empty after the clears above and base.Build is not reached.
            if (intPeriod > 0 && SourceCandle != null && SourceCandle.Count >= intPeriod)
            {
                for (int i = (intPeriod - 1); i < SourceCandle.Count; i++)
                {
                    double dblSum = 0;
                    double dblSum2 = 0;
                    for (int j = i - intPeriod + 1; j <= i; j++)
                    {
                        dblSum += SourceCandle[j].Close;
                    }

                    // Middle band: the mean of the Period closes ending at candle i.
                    double dblMA = dblSum / intPeriod;

                    for (int j = i - intPeriod + 1; j <= i; j++)
                    {
                        dblSum2 += ((SourceCandle[j].Close - dblMA) * (SourceCandle[j].Close - dblMA));
                    }
                    // The deviation divides by Period, not Period-1, which gives the population
                    // standard deviation. Example: Period 3 with closes 1, 2, 3 gives MA 2, a
                    // squared sum of 2 and a deviation of about 0.816, so Width 2 puts UP near
                    // 3.63 and DN near 0.37.
                    double dblMD = Math.Sqrt(dblSum2 / intPeriod);
                    double dblUP = dblMA + intWidth * dblMD;
                    double dblDN = dblMA - intWidth * dblMD;
                    this.Add(i, dblMA);
                    this.LineDN.Add(i, dblDN);
                    this.LineUP.Add(i, dblUP);
                }

                base.Build();
            }
        }

        public override void UpdateSeries(bool isUpdate)
        {
            int intPeriod = int.Parse(Settings["Period"].ToString());
            int intWidth = int.Parse(Settings["Width"].ToString());

            this.Brush.Color = (Color)Settings["MBColor"];
            LineDN.Color = (Color)Settings["DNColor"];
            LineUP.Color = (Color)Settings["UPColor"];

            if (intPeriod > 0 && SourceCandle != null && SourceCandle.Count >= intPeriod)
            {
                // Only the window ending at the newest candle is recomputed, and earlier points
                // are kept. isUpdate true replaces the last point of each series; false appends
                // one more at X Count-1.
                int i = SourceCandle.Count - 1;
                double dblSum = 0;
                double dblSum2 = 0;
                for (int j = i - intPeriod + 1; j <= i; j++)
                {
                    dblSum += SourceCandle[j].Close;
                }

                double dblMA = dblSum / intPeriod;

                for (int j = i - intPeriod + 1; j <= i; j++)
                {
                    dblSum2 += ((SourceCandle[j].Close - dblMA) * (SourceCandle[j].Close - dblMA));
                }
                double dblMD = Math.Sqrt(dblSum2 / intPeriod);
                double dblUP = dblMA + intWidth * dblMD;
                double dblDN = dblMA - intWidth * dblMD;
                // All three lines drop their last point (the lines start at candle period-1, so
                // it is not at index i) and re-add it together, so their point counts stay aligned.
                if (isUpdate)
                {
                    this.Delete(this.Count - 1);
                    this.LineDN.Delete(this.LineDN.Count - 1);
                    this.LineUP.Delete(this.LineUP.Count - 1);
                }
                this.Add(i, dblMA);
                this.LineDN.Add(i, dblDN);
                this.LineUP.Add(i, dblUP);
            }

            base.Build();
        }

        /// <summary>
        /// The bands are plotted against the same vertical axis this series uses.
        /// </summary>
        protected override void InitColorLine()
        {
            LineUP.CustomVertAxis = GetVertAxis;
            LineDN.CustomVertAxis = GetVertAxis;
        }

        /// <summary>
        /// Empty override: ShowTitle does nothing for this indicator.
        /// </summary>
        public override void ShowTitle()
        {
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
            LineDN = new Line();
            LineUP = new Line();
        }
    }
}
