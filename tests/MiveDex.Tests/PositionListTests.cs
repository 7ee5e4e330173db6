/*
 * Drives the main window on a quiet test server as a user would. It closes and delivers positions
 * and cancels a limit order from the order area's right-click menus, and opens the tick window and
 * picks goods from the quote board's menu. Each step waits through Pump for grids, the account
 * strip or the status strip to reflect the server's answer. ListMenu and BoardMenu stand in for
 * right-clicks: the first selects a grid's first row, the second sets the board menu's Tag to a
 * goods row and raises the item click by reflection.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientGraphicsView;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using Xunit;
using static MiveDex.Tests.ServerConnection;

namespace MiveDex.Tests
{
    /// <summary>What the user does from the order area's lists (close by hand, delivery, cancel) and from the quote
    /// board's right-click menu (tick window, chosen goods), in the main window on a quiet server.</summary>
    public class PositionListTests
    {
        /// <summary>
        /// Goods ids as the test server lists them on the quote board.
        /// </summary>
        private const int Gold = 100, LondonGold = 800;

        [Fact]
        public void CloseByHandMovesThePositionToTheCloseGridAndDeliveryToTheDeliveryGrid()
        {
            // A quiet server moves prices only through PushQuote, so every quote below is one the
            // test sent.
            using (var c = new ServerConnection(true))
            {
                c.OpenMain();
                var positions = c.Tab<PositionOrderGrid>("持仓单");
                // Two buys, so one position is left to deliver after the first is closed by hand.
                OrderTests.Order(c, "市价下单", f => Find<RadioButton>(f, "radioButtonBid").Checked = true);
                OrderTests.Order(c, "市价下单", f => Find<RadioButton>(f, "radioButtonBid").Checked = true);
                Pump(() => positions.Rows.Count == 2);

                ListMenu(positions, "平仓");
                Pump(() => positions.Rows.Count == 1);
                var closed = c.Tab<CloseOrderGrid>("平仓单");
                Pump(() => closed.Rows.Count == 1);
                // The server records the hand close with the CustomerFit save type.
                Assert.Equal((int)CloseOrderSaveTypes.CustomerFit, c.Server.FindAccount("demo").Closed.Single().Col_Int_OrderSaveType);

                // The close grid's tab was shown last, so the position tab is picked again before
                // its menu is used.
                c.Tab<PositionOrderGrid>("持仓单");
                ListMenu(positions, "提货");
                Pump(() => positions.Rows.Count == 0);
                var deliveries = c.Tab<DataGridView>("提货单");
                Pump(() => deliveries.Rows.Count == 1);
                // Each action asks for confirmation. The default driver answers Yes and keeps both
                // texts, in order.
                Assert.Equal(new[] { "确定要平仓吗?", "确定要提货吗?" }, c.Messages);
            }
        }

        [Fact]
        public void CancelledLimitOrderLeavesTheLimitGridAndItsMoneyIsFreed()
        {
            using (var c = new ServerConnection(true))
            {
                var main = c.OpenMain();
                decimal bid = Rows<ViewStockItem>(Find<SymbolGrid>(main)).Single(i => i.GoodsId == Gold).ProductPriceBid.Value;
                OrderTests.Order(c, "委托下单", f =>
                {
                    var price = Find<NumericUpDown>(f, "numericLimitPrice");
                    price.Value = bid + 1;
                    price.Select();
                    Find<CheckBox>(f, "checkBoxConfirm").Select();
                });
                var limits = c.Tab<LimitOrderGrid>("委托单");
                // The limit order at bid + 1 freezes money, so the frozen figure has to be nonzero
                // before cancelling.
                Pump(() => limits.Rows.Count == 1 && c.Figure("委托冻结预付款：") != "0.00");

                ListMenu(limits, "撤销委托单");
                Pump(() => limits.Rows.Count == 0 && c.Figure("委托冻结预付款：") == "0.00");
                // After the cancel, available money is back to the full 100000.00.
                Assert.Equal("100000.00", c.Figure("可用预付款："));
            }
        }

        [Fact]
        public void TickWindowKeepsItsQuotesAfterAnOrderWindowFromTheQuoteBoardClosed()
        {
            using (var c = new ServerConnection(true))
            {
                var main = c.OpenMain();
                // The menu item opens the tick window for gold's row.
                BoardMenu(Find<SymbolGrid>(main), Gold, "_iDeliveryLineItem");
                var chart = Find<TickChart>(Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FrmUserDefTickChart"));
                // The order window is closed as soon as it opens, so the tick chart is checked
                // after an order window has come and gone.
                c.When(f => f.Name == "FrmOrder", f => f.Close());
                c.Menu("市价下单");
                // Points are counted before the quote, and exactly one more is expected after it.
                int points = chart.Series.Sum(s => s.Count);
                var gold = c.Server.FindGoods(Gold);
                c.Server.PushQuote(gold, gold.Last.Ask + 1);
                Pump(() => chart.Series.Sum(s => s.Count) == points + 1);
            }
        }

        [Fact]
        public void StatusStripShowsTheQuotesOfTheGoodsChosenLast()
        {
            using (var c = new ServerConnection(true))
            {
                var main = c.OpenMain();
                var strip = main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>();
                var board = Find<SymbolGrid>(main);
                TradeServer.Goods gold = c.Server.FindGoods(Gold), london = c.Server.FindGoods(LondonGold);
                c.Server.PushQuote(london, london.Last.Ask + 1);
                c.Server.PushQuote(gold, gold.Last.Ask + 1);
                // Before any choice, the strip follows gold's latest ask.
                Pump(() => strip.Any(i => i.Text.EndsWith(gold.Last.Ask.ToString("N2"))));

                // Choosing London gold from the board's candle item makes the strip follow it
                // instead.
                BoardMenu(board, LondonGold, "_iCandleItem");
                c.Server.PushQuote(london, london.Last.Ask + 1);
                c.Server.PushQuote(gold, gold.Last.Ask + 1);
                // the board and the strip take each quote in the same call: once the board shows gold's, the strip has had it
                Pump(() => Rows<ViewStockItem>(board).Single(i => i.GoodsId == Gold).ProductPriceAsk == gold.Last.Ask);
                Assert.Contains(strip, i => i.Text.EndsWith(london.Last.Ask.ToString("N2")));
                Assert.DoesNotContain(strip, i => i.Text.EndsWith(gold.Last.Ask.ToString("N2")));
            }
        }

        /// <summary>Picks the grid's first row and clicks its right-click menu item with the text.</summary>
        private static void ListMenu(DataGridView grid, string text)
        {
            // Setting a cell of the first row makes it the row the menu acts on.
            grid.CurrentCell = grid.Rows[0].Cells[1];
            grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        /// <summary>Clicks the quote board's right-click menu item for the goods' row: the menu as a right-click on the
        /// row leaves it, and the item click the menu raises.</summary>
        private static void BoardMenu(SymbolGrid board, int goodsId, string item)
        {
            // The menu is read from the private _menuStrip field. Its Tag gets the row item a
            // right-click would leave there, and the protected OnItemClicked raises the item's
            // click.
            var menu = (ContextMenuStrip)typeof(SymbolGrid).GetField("_menuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board);
            menu.Tag = Rows<ViewStockItem>(board).Single(i => i.GoodsId == goodsId);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[item]) });
        }
    }
}
