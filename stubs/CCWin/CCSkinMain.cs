// Stand-in for the third-party CCWin skin library (not served by any registry): the skinned form.
// It keeps the ordinary window frame; the skin images are stored, Back is the form's background
// image, and the top padding band (where the skin drew its caption) shows the window's title.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class CCSkinMain : Form
    {
        private const int CaptionHeight = 28;
        private Image _back;
        private bool _canResize = true;

        public CCSkinMain()
        {
            // The skin's caption band and border; designer layouts are laid out inside them.
            Padding = new Padding(4, CaptionHeight, 4, 4);
        }

        public Image Back
        {
            get { return _back; }
            set
            {
                _back = value;
                BackgroundImage = value;
                BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        public bool CanResize
        {
            get { return _canResize; }
            set
            {
                _canResize = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            }
        }

        public Image BackPalace { get; set; }
        public bool BackToColor { get; set; }
        public Image BorderPalace { get; set; }
        public Size CloseBoxSize { get; set; }
        public Image CloseDownBack { get; set; }
        public Image CloseMouseBack { get; set; }
        public Image CloseNormlBack { get; set; }
        public Point ControlBoxOffset { get; set; }
        public bool DropBack { get; set; }
        public Image MaxDownBack { get; set; }
        public Image MaxMouseBack { get; set; }
        public Image MaxNormlBack { get; set; }
        public Size MaxSize { get; set; }
        public Image MiniDownBack { get; set; }
        public Image MiniMouseBack { get; set; }
        public Image MiniNormlBack { get; set; }
        public Size MiniSize { get; set; }
        public int Radius { get; set; }
        public Image RestoreDownBack { get; set; }
        public Image RestoreMouseBack { get; set; }
        public Image RestoreNormlBack { get; set; }
        public bool ShowBorder { get; set; }
        public bool Special { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 0, ClientSize.Width - 16, CaptionHeight),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
