/*
 * Shows the latest quote as a row of status-strip items: an up or down arrow image, the ask, the
 * bid and the quote time. The constructor adds these items to the given ToolStrip. ChangeStatus
 * hands each incoming price to ShowChangeStatus on the strip's UI thread. ShowChangeStatus
 * compares the new ask with the one shown before it, picks the arrow and colour, rewrites the
 * labels, then keeps the new price for the next comparison.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MiveDex.UniversalEntityV2;
using System.Drawing;
using MiveDex.ClientBLLV2.Properties;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    public class MainfrmStatusShowSymbol
    {
        private readonly ToolStripStatusLabel _mAskPriceLabel = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mBidPriceLabel = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _mTime = new ToolStripStatusLabel(); 
        private readonly ToolStripStatusLabel _mStatusImage = new ToolStripStatusLabel();  
        /// <summary>
        /// Baseline for the up/down comparison; each displayed price replaces it.
        /// </summary>
        private ImmediatelyPriceExpand _mLastPrice = new ImmediatelyPriceExpand();
        private readonly ToolStrip _mTs ;

        public MainfrmStatusShowSymbol(ToolStrip pTs)
        {
            _mTs = pTs;
            _mStatusImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Item order sets the left-to-right layout: image, ask, bid, time, each followed by a
            // separator.
            pTs.Items.AddRange(new ToolStripItem[] { _mStatusImage,new ToolStripSeparator(), _mAskPriceLabel, new ToolStripSeparator(), _mBidPriceLabel, new ToolStripSeparator(),  _mTime, new ToolStripSeparator() });
        }



        private delegate void ShowChangeStatusHandle(ImmediatelyPriceExpand e);
        private void ShowChangeStatus(ImmediatelyPriceExpand e)
        {
            // An equal ask counts as a rise. For example, a last ask of 10.00 and a new ask of
            // 10.00 give the up arrow and red text.
            if (e.Ask >= _mLastPrice.Ask)
            {
                _mAskPriceLabel.Font = _mBidPriceLabel.Font = new Font("Verdana", 8F,FontStyle.Regular); 
                _mStatusImage.Image = Resources.TriangleUp; 
                _mAskPriceLabel.ForeColor = _mBidPriceLabel.ForeColor = Color.Red;
                _mAskPriceLabel.Text = string.Format("↑{0:N2}", e.Ask);
                // The bid comes from the symbol found by the price's message id, not from the
                // price itself.
                _mBidPriceLabel.Text = string.Format("↑{0:N2}", SymbolContainer.Instance.GetSymbolByImmPriceMessageId(e.MessageId).Bid);
                _mTime.Text = e.AskTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                _mAskPriceLabel.Font = _mBidPriceLabel.Font = new Font("Verdana", 8F, FontStyle.Regular);
                _mStatusImage.Image = Resources.TriangleDown;
                _mAskPriceLabel.ForeColor = _mBidPriceLabel.ForeColor = Color.Green;
                _mAskPriceLabel.Text = string.Format("↓{0:N2}", e.Ask);
                _mBidPriceLabel.Text = string.Format("↓{0:N2}", SymbolContainer.Instance.GetSymbolByImmPriceMessageId(e.MessageId).Bid);
                _mTime.Text = e.AskTime.ToString("yyyy-MM-dd HH:mm:ss"); 
            }
            // Stored only after the labels are written, so the next call compares against this
            // price.
            _mLastPrice = e; 
        }

        public void ChangeStatus(ImmediatelyPriceExpand pPrice)
        {
            if(_mTs == null || pPrice == null)
            {
                return;
            }
            // Invoke runs the update on the thread that owns the strip and blocks the caller until
            // it finishes. A null strip or null price is ignored without error.
            _mTs.Invoke(new ShowChangeStatusHandle(ShowChangeStatus), new object[]{pPrice});
        }
        

    }
}
