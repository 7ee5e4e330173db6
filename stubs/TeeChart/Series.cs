// Stand-in for the TeeChart chart control (not served by any registry), written from the project's calls:
// the series base class with its value lists and points, and the series collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum VerticalAxis
    {
        Left,
        Right,
        Custom
    }

    public enum ValueListOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum ArrowHeadStyles
    {
        None,
        Line,
        Solid
    }

    public enum PointerStyles
    {
        Rectangle,
        Circle
    }

    /// <summary>One list of point values (X, Y, Open...); the indexer throws like a list when out of range.</summary>
    public class ValueList
    {
        internal readonly List<double> Items = new List<double>();

        public int Count => Items.Count;

        public double this[int index]
        {
            get { return Items[index]; }
            set { Items[index] = value; }
        }

        /// <summary>A setting only: points are kept in the order they are added.</summary>
        public ValueListOrder Order { get; set; } = ValueListOrder.Ascending;
        public string DataMember { get; set; }

        internal void Range(ref double lo, ref double hi)
        {
            foreach (double v in Items)
            {
                lo = Math.Min(lo, v);
                hi = Math.Max(hi, v);
            }
        }
    }

    /// <summary>A view of point index of a series: reading and writing go to the series' value lists.</summary>
    public class SeriesXYPoint
    {
        protected readonly Series Owner;
        protected readonly int Index;

        internal SeriesXYPoint(Series owner, int index)
        {
            Owner = owner;
            Index = index;
        }

        public double X
        {
            get { return Owner.XValues[Index]; }
            set { Owner.SetValue(Owner.XValues, Index, value); }
        }

        public double Y
        {
            get { return Owner.YValues[Index]; }
            set { Owner.SetValue(Owner.YValues, Index, value); }
        }

        public string Label => Index < Owner.Labels.Count ? Owner.Labels[Index] : string.Empty;
    }

    public class MarksCallout
    {
        public ArrowHeadStyles ArrowHead { get; set; }
        public int ArrowHeadSize { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public int Distance { get; set; }
        public bool Draw3D { get; set; }
        public int Length { get; set; }
        public PointerStyles Style { get; set; }
    }

    public class MarksSymbol
    {
        public Shadow Shadow { get; } = new Shadow();
    }

    /// <summary>Point marks settings; this stand-in draws no marks.</summary>
    public class SeriesMarks
    {
        public MarksCallout Callout { get; } = new MarksCallout();
        public Shadow Shadow { get; } = new Shadow();
        public MarksSymbol Symbol { get; } = new MarksSymbol();
    }

    /// <summary>Point symbol settings; this stand-in draws no point symbols.</summary>
    public class SeriesPointer
    {
        public ChartBrush Brush { get; } = new ChartBrush();
        public PointerStyles Style { get; set; }
        public bool Draw3D { get; set; }
    }

    /// <summary>
    /// A series of points (X, Y and the extra lists of a kind). Made with a chart, it joins that
    /// chart's series at once. Color and Brush.Color are the same value (empty: a palette colour).
    /// </summary>
    public class Series : Component
    {
        private Chart _chart;
        private Axis _customVertAxis;

        public Series()
        {
        }

        public Series(Chart c)
        {
            if (c != null)
            {
                c.Series.Add(this);
            }
        }

        /// <summary>Raised while painting, right after this series is drawn.</summary>
        public event PaintChartEventHandler AfterDrawValues;

        public Chart Chart
        {
            get { return _chart; }
            internal set { _chart = value; }
        }

        public string Title { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public Color Color
        {
            get { return Brush.Color; }
            set { Brush.Color = value; }
        }
        public bool ColorEach { get; set; }
        public ChartPen LinePen { get; } = new ChartPen();
        public SeriesMarks Marks { get; } = new SeriesMarks();
        public ValueList XValues { get; set; } = new ValueList();
        public ValueList YValues { get; set; } = new ValueList();
        public List<string> Labels { get; } = new List<string>();
        public VerticalAxis VertAxis { get; set; }

        /// <summary>Setting an axis also sets VertAxis to Custom.</summary>
        public Axis CustomVertAxis
        {
            get { return _customVertAxis; }
            set
            {
                _customVertAxis = value;
                if (value != null)
                {
                    VertAxis = VerticalAxis.Custom;
                }
            }
        }

        /// <summary>The lists a point has a value in: X and Y, then the kind's own.</summary>
        public virtual List<ValueList> ValuesLists => new List<ValueList> { XValues, YValues };

        public Axis GetVertAxis
        {
            get
            {
                if (_chart == null)
                {
                    return null;
                }
                if (VertAxis == VerticalAxis.Custom && _customVertAxis != null)
                {
                    return _customVertAxis;
                }
                return VertAxis == VerticalAxis.Right ? _chart.Axes.Right : _chart.Axes.Left;
            }
        }

        public Axis GetHorizAxis => _chart == null ? null : _chart.Axes.Bottom;
        public int Count => XValues.Count;

        public SeriesXYPoint this[int index]
        {
            get
            {
                CheckIndex(index);
                return new SeriesXYPoint(this, index);
            }
        }

        /// <summary>Adds a point at X = its index.</summary>
        public int Add(double y) => Add(Count, y);
        public virtual int Add(double x, double y) => AddPoint(x, y);

        public void Clear()
        {
            foreach (ValueList list in ValuesLists)
            {
                list.Items.Clear();
            }
            Labels.Clear();
            Changed();
        }

        /// <summary>Removes point index; throws like a list when there is no such point.</summary>
        public void Delete(int index)
        {
            CheckIndex(index);
            foreach (ValueList list in ValuesLists)
            {
                list.Items.RemoveAt(index);
            }
            if (index < Labels.Count)
            {
                Labels.RemoveAt(index);
            }
            Changed();
        }

        public int CalcXPos(int index) => GetHorizAxis.CalcPosValue(XValues[index]);
        public int CalcXPosValue(double value) => GetHorizAxis.CalcPosValue(value);
        public int CalcYPosValue(double value) => GetVertAxis.CalcPosValue(value);
        public double XScreenToValue(int x) => GetHorizAxis.CalcPosPoint(x);
        public double YScreenToValue(int y) => GetVertAxis.CalcPosPoint(y);

        /// <summary>The index of the point drawn at (x, y), or -1.</summary>
        public virtual int Clicked(int x, int y)
        {
            for (int i = 0; _chart != null && i < Count; i++)
            {
                if (Math.Abs(CalcXPos(i) - x) <= 3 && Math.Abs(CalcYPosValue(YValues[i]) - y) <= 3)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Leaves the chart's series when disposed.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _chart != null)
            {
                _chart.Series.Remove(this);
            }
            base.Dispose(disposing);
        }

        internal int AddPoint(double x, double y, params double[] extra)
        {
            List<ValueList> lists = ValuesLists;
            lists[0].Items.Add(x);
            lists[1].Items.Add(y);
            for (int i = 0; i < extra.Length; i++)
            {
                lists[i + 2].Items.Add(extra[i]);
            }
            Changed();
            return Count - 1;
        }

        internal void SetValue(ValueList list, int index, double value)
        {
            list[index] = value;
            Changed();
        }

        internal void CheckIndex(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", index, "No point at this index.");
            }
        }

        internal void Changed()
        {
            if (_chart != null)
            {
                _chart.Invalidate();
            }
        }

        internal Color DrawColor => Color.IsEmpty ? _chart.DefaultColor(this) : Color;

        /// <summary>Whether X lies in the bottom axis range (one point of slack each side).</summary>
        internal bool InView(double x) => x >= GetHorizAxis.Minimum - 1 && x <= GetHorizAxis.Maximum + 1;

        internal virtual void YRange(ref double lo, ref double hi)
        {
            YValues.Range(ref lo, ref hi);
        }

        internal virtual void Draw(Graphics3D g)
        {
        }

        internal void OnAfterDrawValues(Graphics3D g)
        {
            if (AfterDrawValues != null)
            {
                AfterDrawValues(this, g);
            }
        }
    }

    /// <summary>
    /// A list of series. The chart's own list is what is drawn; a list made for a chart by other
    /// code also adds what it gets to that chart's list.
    /// </summary>
    public class SeriesCollection : IEnumerable<Series>
    {
        private readonly List<Series> _items = new List<Series>();
        private readonly Chart _chart;
        private readonly bool _isChartList;

        public SeriesCollection(Chart c) : this(c, false)
        {
        }

        internal SeriesCollection(Chart c, bool isChartList)
        {
            _chart = c;
            _isChartList = isChartList;
        }

        public int Count => _items.Count;
        public Series this[int index] => _items[index];

        public Series Add(Series s)
        {
            if (!_items.Contains(s))
            {
                _items.Add(s);
            }
            if (_isChartList)
            {
                s.Chart = _chart;
                _chart.Invalidate();
            }
            else if (_chart != null)
            {
                _chart.Series.Add(s);
            }
            return s;
        }

        public void Remove(Series s)
        {
            if (_items.Remove(s) && _isChartList)
            {
                _chart.Invalidate();
            }
        }

        public bool Contains(Series s) => _items.Contains(s);
        internal int IndexOf(Series s) => _items.IndexOf(s);
        internal Series[] ToArray() => _items.ToArray();
        public IEnumerator<Series> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
