// Stand-in for the third-party XPanderControl library (not served by any registry): a scrollable
// container that stacks the panels added to it from top to bottom in the order they were added.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XPanderControl
{
    public class XPanderList : Panel
    {
        private Color _backColorDark = SystemColors.Control;
        private Color _backColorLight = SystemColors.Control;

        public Color BackColorDark
        {
            get { return _backColorDark; }
            set { _backColorDark = value; Invalidate(); }
        }

        public Color BackColorLight
        {
            get { return _backColorLight; }
            set { _backColorLight = value; Invalidate(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Top;
            // Docking places the highest index at the top, so the newest panel goes to index 0,
            // below the others.
            Controls.SetChildIndex(e.Control, 0);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0) return;
            using (var brush = new LinearGradientBrush(ClientRectangle, _backColorLight, _backColorDark, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
