// Stand-in for the TeeChart chart control (not served by any registry), written from the project's calls:
// the drawing helpers (pens, brushes, fonts, text shapes) and Graphics3D, which wraps the GDI+ Graphics of
// the paint in progress.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    public class Gradient
    {
        public bool Visible { get; set; }
        public int Transparency { get; set; }
    }

    public class Shadow
    {
        public bool Visible { get; set; }
    }

    /// <summary>Fill settings; Transparency is 0 (opaque) to 100 (invisible).</summary>
    public class ChartBrush
    {
        public Color Color { get; set; }
        public int Transparency { get; set; }
        public Gradient Gradient { get; } = new Gradient();

        internal Color DrawingColor => Graphics3D.Alpha(Color, Transparency);
    }

    /// <summary>Line settings; DrawingPen is the GDI+ pen kept in step with them.</summary>
    public class ChartPen
    {
        private Pen _pen;

        public ChartPen() : this(Color.Black)
        {
        }

        public ChartPen(Color color)
        {
            Color = color;
            Width = 1;
            Visible = true;
        }

        public Color Color { get; set; }
        public int Transparency { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public DashStyle Style { get; set; }

        public Pen DrawingPen
        {
            get
            {
                if (_pen == null)
                {
                    _pen = new Pen(Color);
                }
                _pen.Color = Graphics3D.Alpha(Color, Transparency);
                _pen.Width = Math.Max(1, Width);
                _pen.DashStyle = Style;
                return _pen;
            }
        }
    }

    /// <summary>Text settings; Color and Brush.Color are the same value.</summary>
    public class ChartFont
    {
        private Font _font;

        public ChartBrush Brush { get; set; } = new ChartBrush { Color = Color.Black };
        public Color Color
        {
            get { return Brush.Color; }
            set { Brush.Color = value; }
        }
        public bool Bold { get; set; }
        public bool Underline { get; set; }
        public Shadow Shadow { get; } = new Shadow();

        internal Font DrawingFont
        {
            get
            {
                FontStyle style = (Bold ? FontStyle.Bold : FontStyle.Regular) | (Underline ? FontStyle.Underline : FontStyle.Regular);
                if (_font == null || _font.Style != style)
                {
                    _font = new Font(FontFamily.GenericSansSerif, 8.25f, style);
                }
                return _font;
            }
        }
    }

    /// <summary>A text box: Color and Brush.Color (the background) are the same value.</summary>
    public class TextShape
    {
        public TextShape(Chart c)
        {
        }

        public ChartBrush Brush { get; set; } = new ChartBrush { Color = Color.White };
        public Color Color
        {
            get { return Brush.Color; }
            set { Brush.Color = value; }
        }
        public ChartFont Font { get; } = new ChartFont();
        public Shadow Shadow { get; } = new Shadow();
        public bool Transparent { get; set; }
        public bool CustomPosition { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }

        /// <summary>Draws text with its top-left corner at (x, y) on its background box.</summary>
        internal RectangleF Draw(Graphics3D g, string text, float x, float y)
        {
            SizeF size = g.MeasureString(Font, text);
            var box = new RectangleF(x, y, size.Width, size.Height);
            if (!Transparent)
            {
                g.Fill(Brush, box);
            }
            g.Text(Font, text, x, y);
            return box;
        }
    }

    /// <summary>
    /// The chart's drawing surface. It draws only while the chart paints (between the series and
    /// the AfterDraw event); outside a paint the drawing calls do nothing.
    /// </summary>
    public class Graphics3D
    {
        private static Graphics _measure;

        /// <summary>The Graphics of the paint in progress, null between paints.</summary>
        internal Graphics G;

        public ChartPen Pen { get; set; } = new ChartPen();
        public ChartBrush Brush { get; set; } = new ChartBrush { Color = Color.White };

        /// <summary>A Graphics to measure text with, also between paints.</summary>
        internal Graphics Measurer => G ?? (_measure ?? (_measure = Graphics.FromImage(new Bitmap(1, 1))));

        internal static Color Alpha(Color c, int transparency)
        {
            int t = Math.Max(0, Math.Min(100, transparency));
            return Color.FromArgb(c.A * (100 - t) / 100, c);
        }

        public SizeF MeasureString(ChartFont font, string text) => Measurer.MeasureString(text ?? string.Empty, font.DrawingFont);

        /// <summary>Fills the rectangle with Brush and outlines it with Pen.</summary>
        public void Rectangle(Rectangle r)
        {
            if (G == null)
            {
                return;
            }
            Fill(Brush, r);
            if (Pen.Visible)
            {
                G.DrawRectangle(Pen.DrawingPen, r);
            }
        }

        public void FillRectangle(System.Drawing.Brush brush, int x, int y, int width, int height)
        {
            if (G != null)
            {
                G.FillRectangle(brush, x, y, width, height);
            }
        }

        public void Line(Point p0, Point p1)
        {
            Line(Pen, p0.X, p0.Y, p1.X, p1.Y);
        }

        /// <summary>Limits drawing to the rectangle from (left, top) to (right, bottom).</summary>
        public void ClipRectangle(int left, int top, int right, int bottom)
        {
            if (G != null)
            {
                G.SetClip(System.Drawing.Rectangle.FromLTRB(left, top, right, bottom));
            }
        }

        public void ClearClipRegions()
        {
            if (G != null)
            {
                G.ResetClip();
            }
        }

        internal void Line(ChartPen pen, int x0, int y0, int x1, int y1)
        {
            if (G != null && pen.Visible)
            {
                G.DrawLine(pen.DrawingPen, x0, y0, x1, y1);
            }
        }

        internal void Fill(ChartBrush brush, RectangleF r)
        {
            Color c = brush.DrawingColor;
            if (G != null && c.A > 0)
            {
                using (var b = new SolidBrush(c))
                {
                    G.FillRectangle(b, r);
                }
            }
        }

        internal void Text(ChartFont font, string text, float x, float y)
        {
            if (G != null && !string.IsNullOrEmpty(text))
            {
                using (var b = new SolidBrush(font.Brush.DrawingColor))
                {
                    G.DrawString(text, font.DrawingFont, b, x, y);
                }
            }
        }
    }
}
