// Stand-in for the third-party CCWin skin library (not served by any registry): picks the skin
// image for a control's state, falling back to the normal image.
using System.Drawing;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    internal static class SkinImages
    {
        internal static Image Pick(bool selected, ControlState state, Image normal, Image mouse, Image down,
            Image selectedNormal, Image selectedMouse, Image selectedDown)
        {
            if (selected)
            {
                normal = selectedNormal ?? normal;
                mouse = selectedMouse ?? selectedNormal ?? mouse;
                down = selectedDown ?? selectedNormal ?? down;
            }
            if (state == ControlState.Pressed) return down ?? normal;
            if (state == ControlState.Hover) return mouse ?? normal;
            return normal;
        }
    }
}
