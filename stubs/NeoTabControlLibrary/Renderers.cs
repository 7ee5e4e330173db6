// Stand-in for the third-party NeoTabControlLibrary (not served by any registry): the renderer
// classes are plain holders of the colours NeoTabWindow paints its tab bar with, and of whether
// closeable pages show a close box; the tooltip renderer holds the colours callers set.
using System.Drawing;

namespace NeoTabControlLibrary
{
    public class TabRenderer
    {
        public Color BarColor { get; set; } = SystemColors.Control;
        public Color TabColor { get; set; } = SystemColors.ControlLight;
        public Color SelectedTabColor { get; set; } = SystemColors.Window;
        public Color TextColor { get; set; } = SystemColors.ControlText;

        /// <summary>Closeable pages get a close box on their tab.</summary>
        public bool IsSupportPageClose { get; set; }
    }

    public class ToolTipRenderer
    {
        public Color BarBorderColor { get; set; }
        public Color BorderColor { get; set; }
        public Color BarBackgroundColorStart { get; set; }
        public Color BarBackgroundColorEnd { get; set; }
        public Color TitleForeColor { get; set; }
    }
}

namespace NeoTabControlLibrary.Renderer.SizDotNET
{
    public class SizDotNETRenderer : TabRenderer
    {
        public SizDotNETRenderer()
        {
            BarColor = Color.FromArgb(214, 219, 233);
            TabColor = Color.FromArgb(188, 199, 216);
            SelectedTabColor = Color.White;
        }
    }

    /// <summary>The dark look of the candle chart tabs.</summary>
    public class SizDotNETKLineRenderer : SizDotNETRenderer
    {
        public SizDotNETKLineRenderer()
        {
            BarColor = Color.Black;
            TabColor = Color.FromArgb(40, 40, 40);
            SelectedTabColor = Color.FromArgb(80, 80, 80);
            TextColor = Color.White;
        }
    }
}
