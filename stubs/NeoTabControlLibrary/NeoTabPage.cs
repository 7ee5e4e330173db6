// Stand-in for the third-party NeoTabControlLibrary (not served by any registry): a page of a
// NeoTabWindow; its Text is the tab caption.
using System;
using System.Windows.Forms;

namespace NeoTabControlLibrary
{
    public class NeoTabPage : Panel
    {
        /// <summary>Whether the tab shows a close box (when the window's renderer supports page close).</summary>
        public bool IsCloseable { get; set; }

        public string ToolTipText { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Parent?.Invalidate();
        }
    }
}
