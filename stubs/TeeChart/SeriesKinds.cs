// Stand-in for the TeeChart chart control (not served by any registry), written from the project's calls:
// the three kinds of series the project draws: Line, Volume (bars) and Candle.
using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum CandleStyles
    {
        PLUS,
        HOLLOW,
        PLUS2,
        Pure
    }

    /// <summary>Points joined by straight lines in the series colour.</summary>
    public class Line : Series
    {
        protected SeriesPointer point = new SeriesPointer();

        public Line()
        {
        }

        public Line(Chart c) : base(c)
        {
        }

        public SeriesPointer Pointer => point;

        internal override void Draw(Graphics3D g)
        {
            Axis h = GetHorizAxis, v = GetVertAxis;
            using (var pen = new Pen(DrawColor))
            {
                for (int i = 1; i < Count; i++)
                {
                    if (InView(XValues[i - 1]) || InView(XValues[i]))
                    {
                        g.G.DrawLine(pen, h.CalcPosValue(XValues[i - 1]), v.CalcPosValue(YValues[i - 1]),
                                     h.CalcPosValue(XValues[i]), v.CalcPosValue(YValues[i]));
                    }
                }
            }
        }
    }

    /// <summary>A vertical bar per point, from 0 (UseOrigin) or from the bottom of the axis.</summary>
    public class Volume : Series
    {
        public Volume()
        {
        }

        public bool ClickableLine { get; set; }
        public bool UseOrigin { get; set; }

        internal override void Draw(Graphics3D g)
        {
            Axis h = GetHorizAxis, v = GetVertAxis;
            int y0 = v.CalcPosValue(UseOrigin ? 0 : v.Minimum);
            using (var pen = new Pen(DrawColor))
            {
                for (int i = 0; i < Count; i++)
                {
                    if (InView(XValues[i]))
                    {
                        int x = h.CalcPosValue(XValues[i]);
                        g.G.DrawLine(pen, x, y0, x, v.CalcPosValue(YValues[i]));
                    }
                }
            }
        }
    }

    /// <summary>A candle point; every value can be written back.</summary>
    public class SeriesOHLCPoint : SeriesXYPoint
    {
        private readonly Candle _candle;

        internal SeriesOHLCPoint(Candle candle, int index) : base(candle, index)
        {
            _candle = candle;
        }

        public double Open
        {
            get { return _candle.OpenValues[Index]; }
            set { Owner.SetValue(_candle.OpenValues, Index, value); }
        }

        public double High
        {
            get { return _candle.HighValues[Index]; }
            set { Owner.SetValue(_candle.HighValues, Index, value); }
        }

        public double Low
        {
            get { return _candle.LowValues[Index]; }
            set { Owner.SetValue(_candle.LowValues, Index, value); }
        }

        public double Close
        {
            get { return Y; }
            set { Y = value; }
        }

        public double Date
        {
            get { return X; }
            set { X = value; }
        }
    }

    /// <summary>
    /// Open-high-low-close candles. CloseValues is YValues and DateValues is XValues; Add(o, h, l, c)
    /// puts the candle at X = its index.
    /// </summary>
    public class Candle : Series
    {
        public Candle()
        {
            OpenValues = new ValueList();
            HighValues = new ValueList();
            LowValues = new ValueList();
            CandleWidth = 4;
            UpCloseColor = Color.White;
            DownCloseColor = Color.Red;
        }

        public ValueList OpenValues { get; set; }
        public ValueList HighValues { get; set; }
        public ValueList LowValues { get; set; }

        public ValueList CloseValues
        {
            get { return YValues; }
            set { YValues = value; }
        }

        public ValueList DateValues
        {
            get { return XValues; }
            set { XValues = value; }
        }

        public int CandleWidth { get; set; }
        public Color UpCloseColor { get; set; }
        public Color DownCloseColor { get; set; }
        public CandleStyles Style { get; set; }
        /// <summary>0 (opaque) to 100 (invisible), for the candle colours.</summary>
        public int Transparency { get; set; }
        public ChartPen HighLowPen { get; } = new ChartPen();
        public SeriesPointer Pointer { get; } = new SeriesPointer();

        public override List<ValueList> ValuesLists => new List<ValueList> { XValues, YValues, OpenValues, HighValues, LowValues };

        public new SeriesOHLCPoint this[int index]
        {
            get
            {
                CheckIndex(index);
                return new SeriesOHLCPoint(this, index);
            }
        }

        public int Add(double open, double high, double low, double close) => AddPoint(Count, close, open, high, low);

        /// <summary>A candle whose four values are all y.</summary>
        public override int Add(double x, double y) => AddPoint(x, y, y, y, y);

        /// <summary>The candle whose body or wick is at (x, y), or -1.</summary>
        public override int Clicked(int x, int y)
        {
            for (int i = 0; Chart != null && i < Count; i++)
            {
                if (Math.Abs(CalcXPos(i) - x) <= Math.Max(2, CandleWidth / 2)
                    && y >= CalcYPosValue(HighValues[i]) - 2 && y <= CalcYPosValue(LowValues[i]) + 2)
                {
                    return i;
                }
            }
            return -1;
        }

        internal override void YRange(ref double lo, ref double hi)
        {
            LowValues.Range(ref lo, ref hi);
            HighValues.Range(ref lo, ref hi);
        }

        /// <summary>
        /// Up candles (close at or above open) in UpCloseColor, down ones in DownCloseColor: a wick
        /// from high to low and a body from open to close, CandleWidth wide. HOLLOW leaves up
        /// bodies empty; PLUS2 draws bars with an open tick left and a close tick right.
        /// </summary>
        internal override void Draw(Graphics3D g)
        {
            Axis h = GetHorizAxis, v = GetVertAxis;
            Color wall = Chart.Walls.Back.Color;
            using (var upPen = new Pen(Graphics3D.Alpha(UpCloseColor, Transparency)))
            using (var downPen = new Pen(Graphics3D.Alpha(DownCloseColor, Transparency)))
            using (var upBrush = new SolidBrush(upPen.Color))
            using (var downBrush = new SolidBrush(downPen.Color))
            using (var wallBrush = new SolidBrush(wall.IsEmpty ? Color.Transparent : wall))
            {
                for (int i = 0; i < Count; i++)
                {
                    if (!InView(XValues[i]))
                    {
                        continue;
                    }
                    bool up = YValues[i] >= OpenValues[i];
                    Pen pen = up ? upPen : downPen;
                    int x = h.CalcPosValue(XValues[i]), half = CandleWidth / 2;
                    int yOpen = v.CalcPosValue(OpenValues[i]), yClose = v.CalcPosValue(YValues[i]);
                    g.G.DrawLine(pen, x, v.CalcPosValue(HighValues[i]), x, v.CalcPosValue(LowValues[i]));
                    if (Style == CandleStyles.PLUS2)
                    {
                        g.G.DrawLine(pen, x - half - 1, yOpen, x, yOpen);
                        g.G.DrawLine(pen, x, yClose, x + half + 1, yClose);
                        continue;
                    }
                    int top = Math.Min(yOpen, yClose), height = Math.Abs(yOpen - yClose);
                    if (Style == CandleStyles.HOLLOW && up && CandleWidth > 0)
                    {
                        g.G.FillRectangle(wallBrush, x - half, top, CandleWidth, height);
                        g.G.DrawRectangle(pen, x - half, top, CandleWidth, height);
                    }
                    else
                    {
                        g.G.FillRectangle(up ? upBrush : downBrush, x - half, top, CandleWidth + 1, Math.Max(1, height));
                    }
                }
            }
        }
    }
}
