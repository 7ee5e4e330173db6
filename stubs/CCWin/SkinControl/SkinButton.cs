// Stand-in for the third-party CCWin skin library (not served by any registry): a button that,
// with DrawType Img, draws the image of its mouse state (NormlBack, MouseBack, DownBack) over the
// ordinary button, and its text on top.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        private ControlState _controlState;
        private Image _normlBack;
        private Image _mouseBack;
        private Image _downBack;

        public Color BaseColor { get; set; }
        public bool Create { get; set; }
        public DrawStyle DrawType { get; set; }
        public Rectangle BackRectangle { get; set; }
        public bool Palace { get; set; }

        public SkinButton()
        {
            SkinImages.TrackMouse(this, state => ControlState = state);
        }

        public ControlState ControlState
        {
            get { return _controlState; }
            set { _controlState = value; Invalidate(); }
        }

        public Image NormlBack
        {
            get { return _normlBack; }
            set { _normlBack = value; Invalidate(); }
        }

        public Image MouseBack
        {
            get { return _mouseBack; }
            set { _mouseBack = value; Invalidate(); }
        }

        public Image DownBack
        {
            get { return _downBack; }
            set { _downBack = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = SkinImages.Pick(false, _controlState, _normlBack, _mouseBack, _downBack, null, null, null);
            if (DrawType != DrawStyle.Img || image == null) return;
            e.Graphics.DrawImage(image, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
