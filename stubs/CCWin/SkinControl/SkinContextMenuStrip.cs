// Stand-in for the third-party CCWin skin library (not served by any registry): a context menu
// drawn with its Back, ItemHover, ItemPressed, ItemBorder, ItemSplitter, Fore and HoverFore
// colours; the other skin settings are stored.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinContextMenuStrip : ContextMenuStrip
    {
        public SkinContextMenuStrip()
        {
            Renderer = new SkinMenuRenderer();
        }

        public Color Arrow { get; set; } = Color.Black;
        public Color Back { get; set; } = Color.White;
        public int BackRadius { get; set; }
        public Color Base { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; } = Color.Black;
        public Color HoverFore { get; set; } = Color.White;
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; } = Color.SteelBlue;
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; } = Color.SteelBlue;
        public Color ItemPressed { get; set; } = Color.SteelBlue;
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public Color ItemSplitter { get; set; } = Color.Silver;
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }

        private class SkinMenuRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                var menu = e.ToolStrip as SkinContextMenuStrip;
                if (menu == null)
                {
                    base.OnRenderToolStripBackground(e);
                    return;
                }
                using (var brush = new SolidBrush(menu.Back))
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                var menu = e.ToolStrip as SkinContextMenuStrip;
                if (menu == null)
                {
                    base.OnRenderMenuItemBackground(e);
                    return;
                }
                if (!e.Item.Selected && !e.Item.Pressed) return;
                var bounds = new Rectangle(Point.Empty, e.Item.Size);
                using (var brush = new SolidBrush(e.Item.Pressed ? menu.ItemPressed : menu.ItemHover))
                    e.Graphics.FillRectangle(brush, bounds);
                if (!menu.ItemBorderShow) return;
                using (var pen = new Pen(menu.ItemBorder))
                    e.Graphics.DrawRectangle(pen, 0, 0, bounds.Width - 1, bounds.Height - 1);
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                var menu = e.ToolStrip as SkinContextMenuStrip;
                if (menu != null) e.TextColor = e.Item.Selected ? menu.HoverFore : menu.Fore;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                var menu = e.ToolStrip as SkinContextMenuStrip;
                int y = e.Item.Height / 2;
                using (var pen = new Pen(menu == null ? Color.Silver : menu.ItemSplitter))
                    e.Graphics.DrawLine(pen, 2, y, e.Item.Width - 2, y);
            }
        }
    }
}
