// Stand-in for the third-party CCWin skin library (not served by any registry): a radio button
// that draws the image of its state (Selected* when checked) over the radio glyph.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinRadioButton : RadioButton
    {
        private const int GlyphWidth = 15;
        private ControlState _controlState;

        public Image NormlBack { get; set; }
        public Image MouseBack { get; set; }
        public Image DownBack { get; set; }
        public Image SelectedNormlBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedDownBack { get; set; }

        public SkinRadioButton()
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
            SkinImages.PaintGlyph(e.Graphics, Height, GlyphWidth, Checked, _controlState,
                NormlBack, MouseBack, DownBack, SelectedNormlBack, SelectedMouseBack, SelectedDownBack);
        }
    }
}
