// Stand-in for the third-party CCWin skin library (not served by any registry): a check box that
// draws the image of its state (Selected* when checked) over the check glyph.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinCheckBox : CheckBox
    {
        private ControlState _controlState;

        public int DefaultCheckButtonWidth { get; set; } = 15;
        public bool LightEffect { get; set; }
        public Image NormlBack { get; set; }
        public Image MouseBack { get; set; }
        public Image DownBack { get; set; }
        public Image SelectedNormlBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedDownBack { get; set; }

        public SkinCheckBox()
        {
            SkinImages.TrackMouse(this, state => ControlState = state);
        }

        public ControlState ControlState
        {
            get { return _controlState; }
            set { _controlState = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SkinImages.PaintGlyph(e.Graphics, Height, DefaultCheckButtonWidth, Checked, _controlState,
                NormlBack, MouseBack, DownBack, SelectedNormlBack, SelectedMouseBack, SelectedDownBack);
        }
    }
}
