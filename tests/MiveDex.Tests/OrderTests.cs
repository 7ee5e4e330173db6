using System;
using System.Linq;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using Xunit;
using static MiveDex.Tests.ServerConnection;

namespace MiveDex.Tests
{
    /// <summary>Orders placed through the order window (FrmOrder) opened from the main window's menu for the
    /// quote board's gold row, and the server's answers in the order area's grids. The quote timer is off:
    /// prices move only by TradeServer.PushQuote.</summary>
    public class OrderTests
    {
        private const int Gold = 100;

        [Fact]
        public void MarketBuyFillsAPositionAndTheAccountItsStopClosesItAndABuyBeyondTheMoneyIsRefused()
        {
            using (var c = new ServerConnection(quiet: true))
            {
                var main = c.OpenMain();
                decimal ask = Quote(c).ProductPriceAsk.Value, bid = Quote(c).ProductPriceBid.Value;
                Order(c, "市价下单", f =>
                {
                    Find<RadioButton>(f, "radioButtonBid").Checked = true;
                    Find<NumericUpDown>(f, "numericUpDownZS").Value = ask - 1;
                    // a click goes through CheckState; under Mono setting Checked does not raise the CheckStateChanged the panel reads
                    Find<CheckBox>(f, "checkBoxZS").CheckState = CheckState.Checked;
                });
                var positions = c.Tab<PositionOrderGrid>("持仓单");
                Pump(() => positions.Rows.Count == 1);
                Assert.Equal(bid, Rows<Odr_PositionOrder>(positions).Single().Col_Flo_HoldPositionPrice);
                decimal margin = Math.Round(bid * 0.1m, 2), commission = Math.Round(bid * 0.0008m, 2);
                Pump(() => c.Figure("已订预付款：") == margin.ToString("0.00"));
                Assert.Equal((100000 - margin - commission).ToString("0.00"), c.Figure("可用预付款："));

                c.Server.PushQuote(c.Server.FindGoods(Gold), ask - 1);
                Pump(() => positions.Rows.Count == 0);
                var closed = c.Tab<CloseOrderGrid>("平仓单");
                Pump(() => closed.Rows.Count == 1);
                Assert.Equal(ask - 1 - bid, Rows<Odr_CloseOrder>(closed).Single().Col_Flo_ProfitAndLoss);

                c.Server.FindAccount("demo").Balance = 10;
                Order(c, "市价下单", f => Find<RadioButton>(f, "radioButtonBid").Checked = true);
                var status = main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>();
                Pump(() => status.Any(i => i.Text.Contains("可用预付款不足")));
                Assert.Equal(0, positions.Rows.Count);
            }
        }

        [Fact]
        public void LimitBuyShowsInTheLimitGridIsModifiedThereAndFillsIntoAPosition()
        {
            using (var c = new ServerConnection(quiet: true))
            {
                var main = c.OpenMain();
                decimal bid = Quote(c).ProductPriceBid.Value;
                Order(c, "委托下单", f =>
                {
                    var price = Find<NumericUpDown>(f, "numericLimitPrice");
                    price.Value = bid + 1;
                    // the price reaches the order when the user leaves the box
                    price.Select();
                    Find<CheckBox>(f, "checkBoxConfirm").Select();
                });
                var limits = c.Tab<LimitOrderGrid>("委托单");
                Pump(() => limits.Rows.Count == 1);
                Assert.Equal(bid + 1, Rows<Odr_LimitOrder>(limits).Single().Col_Flo_LimitPrice);

                c.When(f => f.Name == "FrmLimitOdrModify", f =>
                {
                    Find<NumericUpDown>(f, "numericNewPrice").Value = bid + 2;
                    Find<Button>(f, "btn_SaveModify").PerformClick();
                });
                limits.CurrentCell = limits.Rows[0].Cells[1];
                limits.ContextMenuStrip.Items[0].PerformClick();
                Pump(() => Rows<Odr_LimitOrder>(limits).Single().Col_Flo_LimitPrice == bid + 2);

                // a buy fills at ask + spread; the modify window's default stops (one stop distance off) stay untouched
                c.Server.PushQuote(c.Server.FindGoods(Gold), bid + 1.5m);
                Pump(() => limits.Rows.Count == 0);
                var positions = c.Tab<PositionOrderGrid>("持仓单");
                Pump(() => positions.Rows.Count == 1);
                Assert.Equal(bid + 2, Rows<Odr_PositionOrder>(positions).Single().Col_Flo_HoldPositionPrice);
            }
        }

        private static ViewStockItem Quote(ServerConnection c)
        {
            return Rows<ViewStockItem>(Find<SymbolGrid>(c.Main)).Single(i => i.GoodsId == Gold);
        }

        /// <summary>Picks the gold row's buy price on the quote board and opens the order window from the menu;
        /// fill sets the window's inputs, then the order is confirmed and sent (a window that does not send fails the test).</summary>
        internal static void Order(ServerConnection c, string menu, Action<Form> fill)
        {
            var board = Find<SymbolGrid>(c.Main);
            board.CurrentCell = board.Rows.Cast<DataGridViewRow>().Single(r => ((ViewStockItem)r.DataBoundItem).GoodsId == Gold).Cells["Column4"];
            c.When(f => f.Name == "FrmOrder", f =>
            {
                fill(f);
                Find<CheckBox>(f, "checkBoxConfirm").Checked = true;
                var button = Find<Button>(f, "buttonOrder");
                button.PerformClick();
                Assert.False(button.Enabled, "not sent: " + string.Join(" / ", c.Messages));
            });
            c.Menu(menu);
        }
    }
}
