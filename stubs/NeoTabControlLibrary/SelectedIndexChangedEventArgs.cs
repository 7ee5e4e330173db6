// Stand-in for the third-party NeoTabControlLibrary (not served by any registry): the data of
// NeoTabWindow.SelectedIndexChanged.
using System;

namespace NeoTabControlLibrary
{
    public class SelectedIndexChangedEventArgs : EventArgs
    {
        public SelectedIndexChangedEventArgs(int tabPageIndex, NeoTabPage tabPage)
        {
            TabPageIndex = tabPageIndex;
            TabPage = tabPage;
        }

        public int TabPageIndex { get; }

        public NeoTabPage TabPage { get; }
    }
}
