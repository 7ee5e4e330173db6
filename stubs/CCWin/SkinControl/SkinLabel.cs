// Stand-in for the third-party CCWin skin library (not served by any registry): a label; its text
// effect settings are stored.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinLabel : Label
    {
        public ArtTextStyle ArtTextStyle { get; set; }
        public Color BorderColor { get; set; }
    }
}
