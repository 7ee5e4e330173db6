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

        /// <summary>Draws the image of the state, width by width, at the left of a control of the given height, centred in height.</summary>
        internal static void PaintGlyph(Graphics g, int height, int width, bool selected, ControlState state, Image normal, Image mouse,
            Image down, Image selectedNormal, Image selectedMouse, Image selectedDown)
        {
            Image image = Pick(selected, state, normal, mouse, down, selectedNormal, selectedMouse, selectedDown);
            if (image != null) g.DrawImage(image, new Rectangle(0, (height - width) / 2, width, width));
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
