// Stand-in for the third-party CCWin skin library (not served by any registry): a panel that draws
// NormlBack, stretched, over its background; the other skin properties are stored.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinPanel : Panel
    {
        private Image _normlBack;

        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public RoundStyle RoundStyle { get; set; }

        public Image NormlBack
        {
            get { return _normlBack; }
            set { _normlBack = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (_normlBack != null) e.Graphics.DrawImage(_normlBack, ClientRectangle);
        }
    }
}
