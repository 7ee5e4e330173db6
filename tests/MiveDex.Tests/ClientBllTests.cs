/*
 * Drives the quote board as the program wires it: ULogin accepts a one-commodity login record,
 * that commodity and its first quote seed SymbolContainer, and a SymbolGrid on a shown form gets
 * an early quote, is completed, then receives a second quote the container also holds. The single
 * bound row must then carry the new prices and an upward status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using Xunit;

namespace MiveDex.Tests
{
    /// <summary>Part 001 as the program joins it: the quote board.</summary>
    public class ClientBllTests
    {
        [Fact]
        public void QuoteThroughSymbolContainerReachesSymbolGridRow()
        {
            // The 0.5 spread is the gap expected between the ask and the bid in the final checks.
            var commodity = new TB_CommodityInfo { Col_Nva_CommodityGUID = "c801", Col_Int_GoodsID = 801, Col_Nva_CommodityName = "G801", Col_Flo_CommoditySpread = 0.5m, Col_Int_IsTrade = (int)IsTrade.TradeAllow };
            var first = new ImmediatelyPriceExpand { SymbolId = 801, Ask = 100m, MessageId = "q801-0", AskTime = DateTime.Now };
            var record = new ClientUtilityEntityNetTran { UserInfo = new TB_UserInfo(), UserAccountInfo = new TB_AccountInfo(), CommodityInfoList = new List<TB_CommodityInfo> { commodity } };
            record.ImmediatelyExpand.Add(first);
            Assert.True(ULogin.Instance.UserLogin(record, new List<string>()));
            SymbolContainer.Instance.TryInit(first, record.CommodityInfoList);

            var grid = new SymbolGrid(first) { Dock = DockStyle.Fill };
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                // Showing the form creates the grid's handle before any quote reaches it.
                form.Show();
                // A quote that arrives before the board is filled leaves it working.
                grid.UpdatePlatformData(first, DataAction.Notify);
                grid.CompleteAndInitializeData();
                var next = new ImmediatelyPriceExpand { SymbolId = 801, Ask = 101.25m, MessageId = "q801-1", AskTime = DateTime.Now };
                SymbolContainer.Instance.TryAddOrUpdate(next);
                grid.UpdatePlatformData(next, DataAction.Notify);
                // Handles pending window messages once before the rows are read.
                Application.DoEvents();

                var row = Assert.IsType<ViewStockItem>(Assert.Single(grid.Rows.Cast<DataGridViewRow>()).DataBoundItem);
                Assert.Equal(101.25m, row.ProductPriceAsk);
                // The 101.25 ask plus the 0.5 spread gives 101.75.
                Assert.Equal(101.75m, row.ProductPriceBid);
                // The ask rose from 100 to 101.25, so the row is expected Green with an up arrow.
                Assert.Equal(ColorStatus.Green, row.Status);
                Assert.Equal("↑", row.ChangeDirectionTextSymbol);
            }
        }
    }
}
