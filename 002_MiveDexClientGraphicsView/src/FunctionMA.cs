/*
 * Draws up to three simple moving averages of candle closes on one chart. This series uses Period,
 * and the child lines LineMAMid and LineMAMax use PeriodMid and PeriodMax. Each average is
 * computed on its own: a line is skipped when its period is zero or less or exceeds the candle
 * count, and each line starts at its own period minus one. Build recomputes all three, while
 * UpdateSeries recomputes only each line's point at the newest candle. Both child lines share this
 * series' vertical axis.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart;

namespace MiveDex.ClientGraphicsView
{
    public class FunctionMA : FunctionBase
    {
        private Line LineMAMid;
        private Line LineMAMax;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backing field for MATitle, which FunctionTitle returns; it is empty until a caller sets
        /// it.
        /// </summary>
        private string mMATitle = string.Empty;

        public FunctionMA()
        {
            InitializeComponent();
            Init();
        }

        public FunctionMA(Chart c)
            : base(c)
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Both constructors call this after InitializeComponent. The child lines are created here,
        /// registered in Series, given the title "MA" and bound to this series' vertical axis.
        /// </summary>
        private void Init()
        {
            IsMainFormFlag = false;
            LineMAMid = new Line();
            LineMAMax = new Line();
            this.Series.Add(LineMAMid);
            this.Series.Add(LineMAMax);
            LineMAMax.Title = "MA";
            Title = "MA";
            LineMAMid.Title = "MA";
            LineMAMid.CustomVertAxis = GetVertAxis;
            LineMAMax.CustomVertAxis = GetVertAxis;
        }

        public string MATitle
        {
            get { return mMATitle; }
            set { mMATitle = value; }
        }

        public override string FunctionTitle
        {
            get { return MATitle; }
        }

        public override void Build()
        {
            this.Clear();
            LineMAMid.Clear();
            LineMAMax.Clear();

            int intPeriod = int.Parse(Settings["Period"].ToString());
            int intPeriodMid = int.Parse(Settings["PeriodMid"].ToString());
            int intPeriodMax = int.Parse(Settings["PeriodMax"].ToString());

            // With no candle list, nothing is added and base.Build is skipped, though all three
            // series were already cleared above.
            if (SourceCandle != null)
            {
                if (intPeriod > 0 && SourceCandle.Count >= intPeriod)
                {
                    this.Brush.Color = (Color)Settings["PeriodColor"];
                    // Points use the candle index as X, so the first lands at Period-1. Example:
                    // Period 5 with closes 10 to 14 gives one point at X 4 with value 12.
                    for (int i = (intPeriod - 1); i < SourceCandle.Count; i++)
                    {
                        double dblSum = 0;
                        for (int j = i - intPeriod + 1; j <= i; j++)
                        {
                            dblSum += SourceCandle[j].Close;
                        }

                        dblSum = dblSum / intPeriod;

                        this.Add(i, dblSum);
                    }
                }
                // The mid and max lines repeat the same window average with their own period and
                // colour setting, whether or not the first line was drawn.
                if (intPeriodMid > 0 && SourceCandle.Count >= intPeriodMid)
                {
                    LineMAMid.Brush.Color = (Color)Settings["PeriodMidColor"];
                    for (int i = (intPeriodMid - 1); i < SourceCandle.Count; i++)
                    {
                        double dblSum = 0;
                        for (int j = i - intPeriodMid + 1; j <= i; j++)
                        {
                            dblSum += SourceCandle[j].Close;
                        }

                        dblSum = dblSum / intPeriodMid;

                        LineMAMid.Add(i, dblSum);
                    }
                }
                if (intPeriodMax > 0 && SourceCandle.Count >= intPeriodMax)
                {
                    LineMAMax.Brush.Color = (Color)Settings["PeriodMaxColor"];
                    for (int i = (intPeriodMax - 1); i < SourceCandle.Count; i++)
                    {
                        double dblSum = 0;
                        for (int j = i - intPeriodMax + 1; j <= i; j++)
                        {
                            dblSum += SourceCandle[j].Close;
                        }

                        dblSum = dblSum / intPeriodMax;

                        LineMAMax.Add(i, dblSum);
                    }
                }

                base.Build();
            }
        }

        public override void UpdateSeries(bool isUpdate)
        {
            int intPeriod = int.Parse(Settings["Period"].ToString());
            int intPeriodMid = int.Parse(Settings["PeriodMid"].ToString());
            int intPeriodMax = int.Parse(Settings["PeriodMax"].ToString());

            // Colours are applied before the null check, so they update even when no point is
            // computed.
            this.Brush.Color = (Color)Settings["PeriodColor"];
            LineMAMid.Brush.Color = (Color)Settings["PeriodMidColor"];
            LineMAMax.Brush.Color = (Color)Settings["PeriodMaxColor"];

            if (SourceCandle != null)
            {
                if (intPeriod > 0 && SourceCandle.Count >= intPeriod)
                {
                    // Only the window ending at the newest candle is summed. With isUpdate true
                    // the line's last point is replaced; otherwise a new point is appended at X
                    // Count-1.
                    int i = SourceCandle.Count - 1;
                    double dblSum = 0;
                    for (int j = i - intPeriod + 1; j <= i; j++)
                    {
                        dblSum += SourceCandle[j].Close;
                    }
                    dblSum = dblSum / intPeriod;
                    if (isUpdate)
                    {
                        this.Delete(this.Count - 1);
                    }
                    this.Add(i, dblSum);
                }
                // Each line is handled separately, so a line whose period exceeds the candle count
                // gets no point while the others are updated.
                if (intPeriodMid > 0 && SourceCandle.Count >= intPeriodMid)
                {
                    int i = SourceCandle.Count - 1;
                    double dblSum = 0;
                    for (int j = i - intPeriodMid + 1; j <= i; j++)
                    {
                        dblSum += SourceCandle[j].Close;
                    }
                    dblSum = dblSum / intPeriodMid;
                    if (isUpdate)
                    {
                        LineMAMid.Delete(LineMAMid.Count - 1);
                    }
                    LineMAMid.Add(i, dblSum);
                }
                if (intPeriodMax > 0 && SourceCandle.Count >= intPeriodMax)
                {
                    int i = SourceCandle.Count - 1;
                    double dblSum = 0;
                    for (int j = i - intPeriodMax + 1; j <= i; j++)
                    {
                        dblSum += SourceCandle[j].Close;
                    }

                    dblSum = dblSum / intPeriodMax;
                    if (isUpdate)
                    {
                        LineMAMax.Delete(LineMAMax.Count - 1);
                    }
                    LineMAMax.Add(i, dblSum);
                }

                base.Build();
            }
        }

        /// <summary>
        /// Rebinds both child lines to the current vertical axis, as Init also does.
        /// </summary>
        protected override void InitColorLine()
        {
            LineMAMid.CustomVertAxis = GetVertAxis;
            LineMAMax.CustomVertAxis = GetVertAxis;
        }

        /// <summary>
        /// Empty override: ShowTitle does nothing for the moving averages.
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
        }
    }
}
