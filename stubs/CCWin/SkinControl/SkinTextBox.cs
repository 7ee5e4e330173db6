// Stand-in for the third-party CCWin skin library (not served by any registry): a framed box
// holding a WaterTextBox (SkinTxt) and, at its right end, an optional Icon that raises IconClick
// when IconIsButton.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinTextBox : Panel
    {
        private const int IconSize = 20;
        private ControlState _mouseState;
        private Image _icon;

        public SkinTextBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            SkinTxt = new WaterTextBox
            {
                BorderStyle = BorderStyle.None,
                Location = new Point(5, 5),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            Controls.Add(SkinTxt);
        }

        public event EventHandler IconClick;

        public WaterTextBox SkinTxt { get; }
        public bool IconIsButton { get; set; }
        public ControlState IconMouseState { get; set; }
        public Image NormlBack { get; set; }
        public Image MouseBack { get; set; }

        public Image Icon
        {
            get { return _icon; }
            set { _icon = value; Invalidate(); }
        }

        public ControlState MouseState
        {
            get { return _mouseState; }
            set { _mouseState = value; Invalidate(); }
        }

        private Rectangle IconBounds
        {
            get { return new Rectangle(Width - IconSize - 4, (Height - IconSize) / 2, IconSize, IconSize); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            MouseState = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            MouseState = ControlState.Normal;
            IconMouseState = ControlState.Normal;
            Cursor = Cursors.Default;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool overIcon = _icon != null && IconIsButton && IconBounds.Contains(e.Location);
            IconMouseState = overIcon ? ControlState.Hover : ControlState.Normal;
            Cursor = overIcon ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (_icon != null && IconIsButton && IconBounds.Contains(e.Location)) IconClick?.Invoke(this, EventArgs.Empty);
            else if (SkinTxt.Enabled) SkinTxt.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var frame = new Rectangle(0, 0, Width - 1, Height - 1);
            Image back = _mouseState == ControlState.Hover ? MouseBack ?? NormlBack : NormlBack;
            if (back != null)
            {
                e.Graphics.DrawImage(back, ClientRectangle);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, frame);
                using (var pen = new Pen(_mouseState == ControlState.Hover ? Color.SteelBlue : Color.DarkGray))
                    e.Graphics.DrawRectangle(pen, frame);
            }
            if (_icon == null) return;
            e.Graphics.DrawImage(_icon, IconBounds);
            // The icon art may be blank; the frame still shows where to click.
            if (IconIsButton) e.Graphics.DrawRectangle(Pens.DarkGray, IconBounds);
        }
    }
}
