// Stand-in for the third-party VS2008StripRenderingLibrary (not served by any registry): the tool
// strip and context menu classes, drawn by the framework's professional renderer; the black strip
// paints its BackColor.
using System.Windows.Forms;

namespace VS2008StripRenderingLibrary
{
    /// <summary>A tool strip in the professional look.</summary>
    public class VS2008ToolStrip : ToolStrip
    {
        public VS2008ToolStrip()
        {
            RenderMode = ToolStripRenderMode.Professional;
        }
    }

    /// <summary>A tool strip whose background is its BackColor (black in the chart view).</summary>
    public class VS2008BlackToolStrip : ToolStrip
    {
        public VS2008BlackToolStrip()
        {
            Renderer = new BackColorRenderer();
            // Items without a colour of their own stay readable on the dark strip.
            ForeColor = System.Drawing.Color.White;
        }

        private class BackColorRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (var brush = new System.Drawing.SolidBrush(e.ToolStrip.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }
        }
    }

    /// <summary>A context menu in the professional look.</summary>
    public class VS2008ContextMenuStrip : ContextMenuStrip
    {
        public VS2008ContextMenuStrip()
        {
            RenderMode = ToolStripRenderMode.Professional;
        }
    }
}
