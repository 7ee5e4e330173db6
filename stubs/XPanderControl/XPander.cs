// Stand-in for the third-party XPanderControl library (not served by any registry): a panel with a
// caption bar that collapses to the caption and expands again when the caption is clicked.
// (XPanderComparer is the project's own, in part 001.)
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XPanderControl
{
    public class XPander : Panel
    {
        private const int CaptionHeight = 25;
        private string _captionText = string.Empty;
        private int _expandedHeight;

        public XPander()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            // Docked content sits below the caption.
            Padding = new Padding(0, CaptionHeight, 0, 0);
        }

        public string CaptionText
        {
            get { return _captionText; }
            set { _captionText = value ?? string.Empty; Invalidate(); }
        }

        private bool IsCollapsed { get; set; }

        /// <summary>Shrinks the panel to its caption, remembering the height to expand to.</summary>
        public void Collapse()
        {
            if (IsCollapsed) return;
            _expandedHeight = Height;
            IsCollapsed = true;
            Height = CaptionHeight;
            Invalidate();
        }

        private void Expand()
        {
            if (!IsCollapsed) return;
            IsCollapsed = false;
            Height = _expandedHeight;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || e.Y >= CaptionHeight) return;
            if (IsCollapsed) Expand(); else Collapse();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, Width, CaptionHeight);
            if (bar.Width <= 0) return;
            using (var brush = new LinearGradientBrush(bar, Color.FromArgb(214, 223, 247), Color.FromArgb(170, 190, 230), LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, bar);
            }
            TextRenderer.DrawText(e.Graphics, (IsCollapsed ? "+ " : "- ") + _captionText, Font,
                new Rectangle(6, 0, Width - 6, CaptionHeight), Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
