// Stand-in for the third-party NotificationWindow library (not served by any registry): a small
// borderless window at the bottom right of the screen showing an image, a title and a text; it
// slides up when Scroll is set, closes itself after Delay ms, and a click on it raises Click with
// MessageBody.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiveDex.UniversalV2;

namespace NotificationWindow
{
    public delegate void PopupNotifierClickHandler(PopupNotifier sender, IPlatformBase body);

    public class PopupNotifier : Component
    {
        private PopupWindow _window;
        private Timer _timer;
        private int _targetTop;
        private bool _fullyShown;

        public event PopupNotifierClickHandler Click;

        public string TitleText { get; set; }
        public Font TitleFont { get; set; } = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        public Padding TitlePadding { get; set; }
        public string ContentText { get; set; }
        public Font ContentFont { get; set; } = SystemFonts.DefaultFont;
        public Padding ContentPadding { get; set; }
        public Image Image { get; set; }
        public Padding ImagePadding { get; set; }
        /// <summary>The size the image is drawn at; empty means its own size.</summary>
        public Size ImageSize { get; set; }
        /// <summary>The object passed to Click handlers.</summary>
        public IPlatformBase MessageBody { get; set; }
        public ContextMenuStrip OptionsMenu { get; set; }
        public Size Size { get; set; } = new Size(400, 100);
        public bool ShowCloseButton { get; set; } = true;
        /// <summary>
        /// ShowOptionsButton, ShowGrip and OptionsMenu are never read in this stub, so no options
        /// button or grip is drawn and the menu never opens. The library draws an options button
        /// that opens OptionsMenu, and a grip when ShowGrip is set.
        /// </summary>
        public bool ShowOptionsButton { get; set; }
        public bool ShowGrip { get; set; }
        /// <summary>How long the window stays up, in ms, once shown.</summary>
        public int Delay { get; set; } = 3000;
        public int AnimationInterval { get; set; } = 10;
        public int AnimationDuration { get; set; } = 1000;
        /// <summary>Slide the window up from the bottom of the screen.</summary>
        public bool Scroll { get; set; }

        /// <summary>Shows the window (replacing one already shown); call on the UI thread.</summary>
        public void Popup()
        {
            Hide();
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            _targetTop = area.Bottom - Size.Height - 4;
            _window = new PopupWindow(this)
            {
                Location = new Point(area.Right - Size.Width - 4, Scroll ? area.Bottom : _targetTop)
            };
            _fullyShown = !Scroll;
            _timer = new Timer { Interval = Math.Max(1, _fullyShown ? Delay : AnimationInterval) };
            _timer.Tick += OnTick;
            _window.Show();
            _timer.Start();
        }

        public void Hide()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
            if (_window != null)
            {
                _window.Dispose();
                _window = null;
            }
        }

        /// <summary>
        /// This stub animates only the upward slide when Scroll is set, and it closes the window at
        /// once when Delay runs out. The library also fades the window in and out over
        /// AnimationDuration.
        /// </summary>
        private void OnTick(object sender, EventArgs e)
        {
            if (_fullyShown)
            {
                Hide();
                return;
            }
            int step = Math.Max(1, Size.Height * Math.Max(1, AnimationInterval) / Math.Max(1, AnimationDuration));
            _window.Top = Math.Max(_targetTop, _window.Top - step);
            if (_window.Top > _targetTop) return;
            // Risen in full: the delay starts now.
            _fullyShown = true;
            _timer.Interval = Math.Max(1, Delay);
        }

        private void OnWindowClick(Point location)
        {
            if (ShowCloseButton && _window.CloseBox.Contains(location)) Hide();
            else Click?.Invoke(this, MessageBody);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Hide();
            base.Dispose(disposing);
        }

        private class PopupWindow : Form
        {
            private readonly PopupNotifier _owner;

            public PopupWindow(PopupNotifier owner)
            {
                _owner = owner;
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                BackColor = Color.FromArgb(240, 245, 252);
                Size = owner.Size;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            }

            public Rectangle CloseBox
            {
                get { return new Rectangle(Width - 20, 4, 16, 16); }
            }

            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                _owner.OnWindowClick(e.Location);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var g = e.Graphics;
                g.DrawRectangle(Pens.SteelBlue, 0, 0, Width - 1, Height - 1);
                int left = 0;
                if (_owner.Image != null)
                {
                    Size size = _owner.ImageSize.IsEmpty ? _owner.Image.Size : _owner.ImageSize;
                    var pad = _owner.ImagePadding;
                    g.DrawImage(_owner.Image, new Rectangle(pad.Left, pad.Top, size.Width, size.Height));
                    left = pad.Left + size.Width + pad.Right;
                }
                int right = _owner.ShowCloseButton ? CloseBox.Left : Width;
                var tp = _owner.TitlePadding;
                var title = new Rectangle(left + tp.Left, tp.Top, right - left - tp.Horizontal, _owner.TitleFont.Height);
                TextRenderer.DrawText(g, _owner.TitleText, _owner.TitleFont, title, Color.Black, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                var cp = _owner.ContentPadding;
                int top = title.Bottom + tp.Bottom + cp.Top;
                var content = new Rectangle(left + cp.Left, top, Width - left - cp.Horizontal, Height - top - cp.Bottom);
                TextRenderer.DrawText(g, _owner.ContentText, _owner.ContentFont, content, Color.DimGray, TextFormatFlags.Left | TextFormatFlags.WordBreak);
                if (!_owner.ShowCloseButton) return;
                var box = CloseBox;
                g.DrawLine(Pens.Gray, box.Left + 4, box.Top + 4, box.Right - 4, box.Bottom - 4);
                g.DrawLine(Pens.Gray, box.Left + 4, box.Bottom - 4, box.Right - 4, box.Top + 4);
            }
        }
    }
}
