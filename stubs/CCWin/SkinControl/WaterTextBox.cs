// Stand-in for the third-party CCWin skin library (not served by any registry): the text box
// inside a SkinTextBox; while it is empty and unfocused it shows WaterText in WaterColor.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class WaterTextBox : TextBox
    {
        private const int WmPaint = 0x000F;
        private string _waterText = string.Empty;
        private Color _waterColor = Color.Gray;

        public string WaterText
        {
            get { return _waterText; }
            set { _waterText = value ?? string.Empty; Invalidate(); }
        }

        public Color WaterColor
        {
            get { return _waterColor; }
            set { _waterColor = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WmPaint || TextLength > 0 || Focused || _waterText.Length == 0) return;
            using (Graphics g = CreateGraphics())
            {
                TextRenderer.DrawText(g, _waterText, Font, ClientRectangle, _waterColor, BackColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
