// Stand-in for the TeeChart chart control (not served by any registry), written from the project's calls:
// the axes, which map values to pixels inside the chart rectangle and draw their grid and labels.
using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    public enum PositionUnits
    {
        Percent,
        Pixels
    }

    public class AxisLabels
    {
        public ChartFont Font { get; } = new ChartFont();
        public string ValueFormat { get; set; } = "#,##0.###";
        public string DateTimeFormat { get; set; } = "";
    }

    public class AxisGrid : ChartPen
    {
        public AxisGrid() : base(Color.Gray)
        {
            Style = System.Drawing.Drawing2D.DashStyle.Dot;
        }

        public double ZPosition { get; set; }
    }

    /// <summary>
    /// One axis. Vertical axes run from IStartPos (top, the Maximum) to IEndPos (bottom, the
    /// Minimum); StartPosition and EndPosition are measured from the top (or left) of the chart
    /// rectangle, in percent of its size or, with StartEndPositionUnits = Pixels, in pixels.
    /// </summary>
    public class Axis
    {
        private readonly Chart _chart;
        /// <summary>True for the right and top axes.</summary>
        internal readonly bool OtherSide;
        private bool _automatic = true;
        private double _minimum;
        private double _maximum;
        private double _startPosition;
        private double _endPosition = 100;

        /// <summary>
        /// An axis of chart c; otherSide puts it on the right (vertical) or top (horizontal). A
        /// custom axis is added to Axes.Custom and set as a series' CustomVertAxis.
        /// </summary>
        public Axis(bool horizontal, bool otherSide, Chart c)
        {
            _chart = c;
            Horizontal = horizontal;
            OtherSide = otherSide;
            AutomaticMaximum = true;
            AutomaticMinimum = true;
            Visible = true;
        }

        public AxisLabels Labels { get; } = new AxisLabels();
        public AxisGrid Grid { get; } = new AxisGrid();
        public ChartPen Ticks { get; } = new ChartPen();
        public ChartPen MinorTicks { get; } = new ChartPen();
        public ChartPen AxisPen { get; } = new ChartPen();
        public bool Horizontal { get; set; }
        public bool Visible { get; set; }
        public bool LabelsAsSeriesTitles { get; set; }
        public PositionUnits PositionUnits { get; set; }
        public PositionUnits StartEndPositionUnits { get; set; }
        /// <summary>Pixels left empty after the Maximum end.</summary>
        public int MaximumOffset { get; set; }
        /// <summary>Step between labels; 0 or a step too small for the labels to fit picks one.</summary>
        public double Increment { get; set; }

        /// <summary>Setting it sets AutomaticMaximum and AutomaticMinimum too.</summary>
        public bool Automatic
        {
            get { return _automatic; }
            set { _automatic = AutomaticMaximum = AutomaticMinimum = value; }
        }
        public bool AutomaticMaximum { get; set; }
        public bool AutomaticMinimum { get; set; }

        public double Minimum
        {
            get { return _minimum; }
            set { Set(ref _minimum, value); }
        }

        public double Maximum
        {
            get { return _maximum; }
            set { Set(ref _maximum, value); }
        }

        public double StartPosition
        {
            get { return _startPosition; }
            set { Set(ref _startPosition, value); }
        }

        public double EndPosition
        {
            get { return _endPosition; }
            set { Set(ref _endPosition, value); }
        }

        public int IStartPos => ToPixel(_startPosition);
        public int IEndPos => ToPixel(_endPosition);

        /// <summary>Where the axis line is: an x for vertical axes, a y for horizontal ones.</summary>
        public int Position
        {
            get
            {
                Rectangle r = _chart.ChartRect;
                if (Horizontal)
                {
                    return OtherSide ? r.Top : r.Bottom;
                }
                return OtherSide ? r.Right : r.Left;
            }
        }

        /// <summary>The largest X value of the series on this axis (0 when there is none).</summary>
        public double MaxXValue
        {
            get
            {
                double lo = double.MaxValue, hi = double.MinValue;
                foreach (Series s in _chart.Series)
                {
                    if (s.GetHorizAxis == this)
                    {
                        s.XValues.Range(ref lo, ref hi);
                    }
                }
                return hi == double.MinValue ? 0 : hi;
            }
        }

        /// <summary>Sets both ends and switches automatic scaling off.</summary>
        public void SetMinMax(double min, double max)
        {
            Automatic = false;
            Minimum = min;
            Maximum = max;
        }

        /// <summary>Moves both ends by offset (in axis values); limits are not checked.</summary>
        public void Scroll(double offset, bool checkLimits)
        {
            SetMinMax(_minimum + offset, _maximum + offset);
        }

        public int CalcPosValue(double value)
        {
            int a, b;
            Ends(out a, out b);
            double range = _maximum - _minimum;
            double p = range == 0 ? (a + b) / 2.0 : a + (value - _minimum) / range * (b - a);
            return (int)Math.Round(Math.Max(-100000, Math.Min(100000, p)));
        }

        public int CalcYPosValue(double value) => CalcPosValue(value);

        /// <summary>The value at a pixel; the inverse of CalcPosValue.</summary>
        internal double CalcPosPoint(int pixel)
        {
            int a, b;
            Ends(out a, out b);
            return a == b ? _minimum : _minimum + (pixel - a) * (_maximum - _minimum) / (b - a);
        }

        /// <summary>
        /// Draws text at once: for a vertical axis it starts at x, centred on y; for a horizontal
        /// axis it is centred on x, below y. The angle is not used (the project passes 0).
        /// </summary>
        public void DrawAxisLabel(int x, int y, int angle, string text, TextShape format)
        {
            Graphics3D g = _chart.Graphics3D;
            if (g.G == null || string.IsNullOrEmpty(text))
            {
                return;
            }
            ChartFont font = format != null ? format.Font : Labels.Font;
            SizeF size = g.MeasureString(font, text);
            float left = Horizontal ? x - size.Width / 2 : x;
            float top = Horizontal ? y : y - size.Height / 2;
            if (format != null)
            {
                format.Draw(g, text, left, top);
            }
            else
            {
                g.Text(font, text, left, top);
            }
        }

        /// <summary>Pixels of the Minimum end (a) and the Maximum end (b).</summary>
        private void Ends(out int a, out int b)
        {
            if (Horizontal)
            {
                a = IStartPos;
                b = IEndPos - MaximumOffset;
            }
            else
            {
                a = IEndPos;
                b = IStartPos + MaximumOffset;
            }
        }

        private int ToPixel(double position)
        {
            Rectangle r = _chart.ChartRect;
            int size = Horizontal ? r.Width : r.Height;
            double offset = StartEndPositionUnits == PositionUnits.Pixels ? position : size * position / 100;
            return (Horizontal ? r.Left : r.Top) + (int)Math.Round(offset);
        }

        private void Set(ref double field, double value)
        {
            if (field != value)
            {
                field = value;
                _chart.Invalidate();
            }
        }

        /// <summary>Fits the automatic ends to the values of the series on this axis.</summary>
        internal void AutoRange()
        {
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (Series s in _chart.Series)
            {
                if (Horizontal && s.GetHorizAxis == this)
                {
                    s.XValues.Range(ref lo, ref hi);
                }
                else if (!Horizontal && s.GetVertAxis == this)
                {
                    s.YRange(ref lo, ref hi);
                }
            }
            if (lo <= hi)
            {
                _minimum = AutomaticMinimum ? lo : _minimum;
                _maximum = AutomaticMaximum ? hi : _maximum;
            }
        }

        /// <summary>Text of the label at a value: the point label of a series on this axis, if it has labels.</summary>
        private string LabelText(double value, Series source)
        {
            if (source == null)
            {
                return value.ToString(Labels.ValueFormat);
            }
            double index = Math.Round(value);
            if (Math.Abs(index - value) > 1e-9 || index < 0 || index >= source.Labels.Count)
            {
                return null;
            }
            return source.Labels[(int)index];
        }

        /// <summary>The width the labels of a vertical axis need beside it.</summary>
        internal int LabelWidth(Graphics3D g)
        {
            float w = Math.Max(g.MeasureString(Labels.Font, LabelText(_maximum, null)).Width,
                               g.MeasureString(Labels.Font, LabelText(_minimum, null)).Width);
            return (int)w + 12;
        }

        /// <summary>Draws the grid lines (grid true) or the axis line, ticks and labels.</summary>
        internal void Paint(Graphics3D g, bool grid)
        {
            Rectangle r = _chart.ChartRect;
            int pos = Position;
            if (!grid)
            {
                if (Horizontal)
                {
                    g.Line(AxisPen, IStartPos, pos, IEndPos, pos);
                }
                else
                {
                    g.Line(AxisPen, pos, IStartPos, pos, IEndPos);
                }
            }
            double range = _maximum - _minimum;
            if (!(range > 0) || double.IsInfinity(range) || (grid && !Grid.Visible))
            {
                return;
            }
            Series source = null;
            foreach (Series s in _chart.Series)
            {
                if (Horizontal && source == null && s.GetHorizAxis == this && s.Labels.Count > 0)
                {
                    source = s;
                }
            }
            float textSize = Horizontal
                ? g.MeasureString(Labels.Font, LabelText(Math.Round(_maximum), source) ?? "00:00").Width + 8
                : g.MeasureString(Labels.Font, "0").Height + 4;
            int span = Math.Max(1, Math.Abs(IEndPos - IStartPos));
            double step = Math.Max(Increment, NiceStep(range * textSize / span));
            int count = 0;
            for (double k = Math.Ceiling(_minimum / step); k * step <= _maximum + step * 1e-9 && count < 500; k++, count++)
            {
                double value = k * step;
                int p = CalcPosValue(value);
                if (grid)
                {
                    if (Horizontal)
                    {
                        g.Line(Grid, p, r.Top, p, r.Bottom);
                    }
                    else if (p > r.Top && p < r.Bottom)
                    {
                        g.Line(Grid, r.Left, p, r.Right, p);
                    }
                    continue;
                }
                string text = LabelText(value, source);
                if (text == null)
                {
                    continue;
                }
                SizeF size = g.MeasureString(Labels.Font, text);
                // Ticks point outwards: down from the bottom axis, right from the right axis.
                int outwards = (Horizontal == OtherSide) ? -4 : 4;
                if (Horizontal)
                {
                    g.Line(Ticks, p, pos, p, pos + outwards);
                    g.Text(Labels.Font, text, p - size.Width / 2, OtherSide ? pos - 4 - size.Height : pos + 4);
                }
                else
                {
                    g.Line(Ticks, pos, p, pos + outwards, p);
                    g.Text(Labels.Font, text, OtherSide ? pos + 6 : pos - 6 - size.Width, p - size.Height / 2);
                }
            }
        }

        /// <summary>The smallest 1, 2 or 5 times a power of ten that is at least min.</summary>
        private static double NiceStep(double min)
        {
            if (!(min > 0))
            {
                return 1;
            }
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(min)));
            foreach (double m in new double[] { 1, 2, 5, 10 })
            {
                if (m * magnitude >= min)
                {
                    return m * magnitude;
                }
            }
            return 10 * magnitude;
        }
    }

    /// <summary>The chart's axes; Count and the indexer include the custom axes, after the six standard ones.</summary>
    public class Axes
    {
        private readonly Axis[] _standard;

        internal Axes(Chart c)
        {
            Left = new Axis(false, false, c);
            Top = new Axis(true, true, c);
            Right = new Axis(false, true, c);
            Bottom = new Axis(true, false, c);
            // The depth axes belong to 3D views, which this stand-in does not draw.
            Depth = new Axis(true, true, c) { Visible = false };
            DepthTop = new Axis(true, true, c) { Visible = false };
            _standard = new[] { Left, Top, Right, Bottom, Depth, DepthTop };
        }

        public Axis Left { get; }
        public Axis Top { get; }
        public Axis Right { get; }
        public Axis Bottom { get; }
        public Axis Depth { get; }
        public Axis DepthTop { get; }
        public List<Axis> Custom { get; } = new List<Axis>();

        public int Count => _standard.Length + Custom.Count;
        public Axis this[int index] => index < _standard.Length ? _standard[index] : Custom[index - _standard.Length];
    }
}
