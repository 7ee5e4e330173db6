// Stand-in for the third-party CCWin skin library (not served by any registry): picks the skin
// image for a control's state, falling back to the normal image, and follows the mouse state.
using System;
using System.Drawing;
using System.Windows.Forms;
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

        /// <summary>Sets the control's state from the mouse: Hover inside, Pressed while the left button is down.</summary>
        internal static void TrackMouse(Control control, Action<ControlState> setState)
        {
            control.MouseEnter += (o, e) => setState(ControlState.Hover);
            control.MouseLeave += (o, e) => setState(ControlState.Normal);
            control.MouseDown += (o, e) => { if (e.Button == MouseButtons.Left) setState(ControlState.Pressed); };
            control.MouseUp += (o, e) => setState(control.ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal);
        }
    }
}
