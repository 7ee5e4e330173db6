// Stand-in for the TeeChart chart control (not served by any registry), written from the project's calls:
// the chart tools (color line, cursor, line drawing, annotation), drawn after the series and driven by the mouse.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Tools
{
    public enum CursorToolStyles
    {
        Both,
        Vertical,
        Horizontal
    }

    public enum DrawLineStyle
    {
        Line
    }

    public class CursorChangeEventArgs : EventArgs
    {
        public double XValue { get; set; }
        public double YValue { get; set; }
    }

    public delegate void CursorChangeEventHandler(object sender, CursorChangeEventArgs e);

    public delegate void DrawLineEventHandler(DrawLine sender);

    /// <summary>A tool of a chart; it is drawn while Active, after the series.</summary>
    public abstract class Tool
    {
        private bool _active = true;

        public bool Active
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    Invalidate();
                }
            }
        }

        internal Chart Chart { get; set; }

        internal void Invalidate()
        {
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }

        internal virtual void Draw(Graphics3D g)
        {
        }

        /// <summary>Returns true when the tool takes the press (then the chart's MouseDown is not raised).</summary>
        internal virtual bool MouseDown(MouseEventArgs e) => false;

        internal virtual void MouseMove(MouseEventArgs e)
        {
        }

        internal virtual void MouseUp(MouseEventArgs e)
        {
        }
    }

    public class ToolsCollection
    {
        private readonly List<Tool> _items = new List<Tool>();
        private readonly Chart _chart;

        internal ToolsCollection(Chart c)
        {
            _chart = c;
        }

        public int Count => _items.Count;

        public Tool Add(Tool t)
        {
            if (!_items.Contains(t))
            {
                _items.Add(t);
            }
            t.Chart = _chart;
            return t;
        }

        public void Remove(Tool t)
        {
            _items.Remove(t);
            _chart.Invalidate();
        }

        internal Tool[] ToArray() => _items.ToArray();
    }

    /// <summary>
    /// A line at Value across the chart: horizontal for a vertical Axis, vertical for a horizontal
    /// one. With AllowDrag the mouse can move it, raising DragLine after each move.
    /// </summary>
    public class ColorLine : Tool
    {
        private double _value;
        private bool _dragging;

        public ColorLine()
        {
            AllowDrag = true;
        }

        /// <summary>Made with a chart, the line joins that chart's tools at once.</summary>
        public ColorLine(Chart c) : this()
        {
            if (c != null)
            {
                c.Tools.Add(this);
            }
        }

        public event EventHandler DragLine;

        public Axis Axis { get; set; }
        public bool AllowDrag { get; set; }
        public ChartPen Pen { get; set; } = new ChartPen(Color.Red);

        public double Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    Invalidate();
                }
            }
        }

        internal override void Draw(Graphics3D g)
        {
            if (Axis == null)
            {
                return;
            }
            Rectangle r = Chart.ChartRect;
            int p = Axis.CalcPosValue(_value);
            if (Axis.Horizontal)
            {
                g.Line(Pen, p, r.Top, p, r.Bottom);
            }
            else
            {
                g.Line(Pen, r.Left, p, r.Right, p);
            }
        }

        internal override bool MouseDown(MouseEventArgs e)
        {
            if (AllowDrag && Axis != null && e.Button == MouseButtons.Left && Chart.ChartRect.Contains(e.Location))
            {
                int near = Math.Max(3, Pen.Width / 2 + 1);
                _dragging = Math.Abs((Axis.Horizontal ? e.X : e.Y) - Axis.CalcPosValue(_value)) <= near;
            }
            return _dragging;
        }

        internal override void MouseMove(MouseEventArgs e)
        {
            if (_dragging)
            {
                Value = Axis.CalcPosPoint(Axis.Horizontal ? e.X : e.Y);
                if (DragLine != null)
                {
                    DragLine(this, EventArgs.Empty);
                }
            }
        }

        internal override void MouseUp(MouseEventArgs e)
        {
            _dragging = false;
        }
    }

    /// <summary>
    /// A crosshair that follows the mouse inside the chart rectangle (FollowMouse, UseChartRect).
    /// XValue and YValue are values on the axes of Series; XValue is kept within [0, Count - 1]
    /// of Series and, with Snap, on the nearest point. Change is raised after each move.
    /// </summary>
    public class CursorTool : Tool
    {
        private double _xValue;

        public CursorTool()
        {
            // off until the program turns it on (the chart's crosshair is shown on demand)
            Active = false;
        }

        public event CursorChangeEventHandler Change;

        public Series Series { get; set; }
        public ChartPen Pen { get; } = new ChartPen(Color.Red);
        public bool FollowMouse { get; set; }
        public bool Snap { get; set; }
        public bool UseChartRect { get; set; }
        public CursorToolStyles Style { get; set; }
        public double YValue { get; set; }

        public double XValue
        {
            get
            {
                if (Series != null && Series.Count > 0)
                {
                    return Math.Max(0, Math.Min(Series.Count - 1, _xValue));
                }
                return _xValue;
            }
            set { _xValue = value; }
        }

        private Axis HorizAxis => Series != null && Series.Chart != null ? Series.GetHorizAxis : Chart.Axes.Bottom;

        private Axis VertAxis => Series != null && Series.Chart != null ? Series.GetVertAxis : Chart.Axes.Left;

        internal override void Draw(Graphics3D g)
        {
            Rectangle r = Chart.ChartRect;
            if (Style != CursorToolStyles.Horizontal)
            {
                int x = HorizAxis.CalcPosValue(XValue);
                g.Line(Pen, x, r.Top, x, r.Bottom);
            }
            if (Style != CursorToolStyles.Vertical)
            {
                int y = VertAxis.CalcPosValue(YValue);
                g.Line(Pen, r.Left, y, r.Right, y);
            }
        }

        internal override void MouseMove(MouseEventArgs e)
        {
            if (!FollowMouse || (UseChartRect && !Chart.ChartRect.Contains(e.Location)))
            {
                return;
            }
            double x = HorizAxis.CalcPosPoint(e.X);
            if (Snap && Series != null && Series.Count > 0)
            {
                int nearest = 0;
                for (int i = 1; i < Series.Count; i++)
                {
                    if (Math.Abs(Series.XValues[i] - x) < Math.Abs(Series.XValues[nearest] - x))
                    {
                        nearest = i;
                    }
                }
                x = Series.XValues[nearest];
            }
            XValue = x;
            YValue = VertAxis.CalcPosPoint(e.Y);
            Invalidate();
            if (Change != null)
            {
                Change(this, new CursorChangeEventArgs { XValue = XValue, YValue = YValue });
            }
        }
    }

    /// <summary>
    /// Lets the user draw straight lines with the left mouse button while EnableDraw is on; the
    /// lines are kept in the values of the axes of Series, so they move with the data. NewLine is
    /// raised when a line is finished.
    /// </summary>
    public class DrawLine : Tool
    {
        private readonly List<double[]> _lines = new List<double[]>();
        private double[] _current;

        public DrawLine()
        {
        }

        public event DrawLineEventHandler NewLine;

        /// <summary>Off until the program turns it on.</summary>
        public bool EnableDraw { get; set; }
        public Series Series { get; set; }
        public ChartPen Pen { get; } = new ChartPen(Color.White);
        public DrawLineStyle Style { get; set; }

        private Axis HorizAxis => Series != null && Series.Chart != null ? Series.GetHorizAxis : Chart.Axes.Bottom;

        private Axis VertAxis => Series != null && Series.Chart != null ? Series.GetVertAxis : Chart.Axes.Left;

        internal override void Draw(Graphics3D g)
        {
            g.ClipRectangle(Chart.ChartRect.Left, Chart.ChartRect.Top, Chart.ChartRect.Right, Chart.ChartRect.Bottom);
            foreach (double[] l in _current == null ? _lines : new List<double[]>(_lines) { _current })
            {
                g.Line(Pen, HorizAxis.CalcPosValue(l[0]), VertAxis.CalcPosValue(l[1]), HorizAxis.CalcPosValue(l[2]), VertAxis.CalcPosValue(l[3]));
            }
            g.ClearClipRegions();
        }

        internal override bool MouseDown(MouseEventArgs e)
        {
            if (!EnableDraw || e.Button != MouseButtons.Left || !Chart.ChartRect.Contains(e.Location))
            {
                return false;
            }
            double x = HorizAxis.CalcPosPoint(e.X), y = VertAxis.CalcPosPoint(e.Y);
            _current = new[] { x, y, x, y };
            return true;
        }

        internal override void MouseMove(MouseEventArgs e)
        {
            if (_current != null)
            {
                _current[2] = HorizAxis.CalcPosPoint(e.X);
                _current[3] = VertAxis.CalcPosPoint(e.Y);
                Invalidate();
            }
        }

        internal override void MouseUp(MouseEventArgs e)
        {
            if (_current == null)
            {
                return;
            }
            double[] line = _current;
            _current = null;
            Invalidate();
            if (line[0] != line[2] || line[1] != line[3])
            {
                _lines.Add(line);
                if (NewLine != null)
                {
                    NewLine(this);
                }
            }
        }
    }

    public class AnnotationCallout
    {
        public ChartPen Arrow { get; } = new ChartPen { Visible = false };
        public int XPosition { get; set; }
        public int YPosition { get; set; }
    }

    /// <summary>
    /// A text box at Shape.Left/Top (with Shape.CustomPosition; else at the chart's top-left
    /// corner), with an optional arrow to the callout position.
    /// </summary>
    public class Annotation : Tool
    {
        /// <summary>The annotation joins the chart's tools at once.</summary>
        public Annotation(Chart c)
        {
            Shape = new TextShape(c);
            if (c != null)
            {
                c.Tools.Add(this);
            }
        }

        public string Text { get; set; } = string.Empty;
        public TextShape Shape { get; }
        public AnnotationCallout Callout { get; } = new AnnotationCallout();

        internal override void Draw(Graphics3D g)
        {
            if (string.IsNullOrEmpty(Text))
            {
                return;
            }
            Rectangle r = Chart.ChartRect;
            RectangleF box = Shape.Draw(g, Text, Shape.CustomPosition ? Shape.Left : r.Left + 10, Shape.CustomPosition ? Shape.Top : r.Top + 10);
            if (Callout.Arrow.Visible)
            {
                // From the nearest point of the box to the callout position.
                float x = Math.Max(box.Left, Math.Min(box.Right, Callout.XPosition));
                float y = Math.Max(box.Top, Math.Min(box.Bottom, Callout.YPosition));
                g.Line(Callout.Arrow, (int)x, (int)y, Callout.XPosition, Callout.YPosition);
            }
        }
    }
}
