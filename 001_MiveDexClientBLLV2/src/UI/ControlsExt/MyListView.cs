/*
 * Keeps clicks on empty space from clearing the selection: mouse button messages that hit no item
 * are dropped, and selection changes are reported only while an item is selected.
 */
using System.Windows.Forms;
using System.Drawing;
using System;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    sealed class MyListView: ListView
    {
			protected override void OnSelectedIndexChanged( EventArgs e )
			{
				if ( this.SelectedItems.Count > 0 )
				{
					base.OnSelectedIndexChanged( e );
				}
			}

			protected override void WndProc( ref Message msg )
			{
				// Win32 mouse button down, up and double-click messages; LParam packs x in the low
				// word and y in the high word.
				if ( msg.Msg >= 0x201 && msg.Msg <= 0x209 )
				{
					Point pnt = new Point( (int) msg.LParam & 0xffff, (int) msg.LParam >> 16 );
					ListViewHitTestInfo info = this.HitTest( pnt );
					switch ( info.Location )
					{
						case ListViewHitTestLocations.None:
						case ListViewHitTestLocations.BelowClientArea:
						case ListViewHitTestLocations.RightOfClientArea:
						case ListViewHitTestLocations.LeftOfClientArea:
						case ListViewHitTestLocations.AboveClientArea:
							return;
						default:
							break;
					}
				}

				base.WndProc( ref msg );
			}
    }
}
