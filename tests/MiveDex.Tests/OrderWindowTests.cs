/*
 * Logs in a user with two commodities whose spreads differ tenfold, then creates the order window
 * by reflection as a buy limit on goods 902's row. It checks that the stop-loss and take-profit
 * hints use 902's spread and not 901's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.PermissionsV2;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UniversalV2;
using Xunit;

namespace MiveDex.Tests
{
    /// <summary>The order window (FrmOrder) as the quote board opens it for a row.</summary>
    public class OrderWindowTests
    {
        /// <summary>
        /// The spread also serves as the stop-loss, take-profit and limit distance, so one number
        /// drives every bound.
        /// </summary>
        private static TB_CommodityInfo Commodity(int id, decimal spread)
        {
            return new TB_CommodityInfo { Col_Nva_CommodityGUID = "c" + id, Col_Int_GoodsID = id, Col_Nva_CommodityName = "G" + id, Col_Int_IsTrade = 1,
                Col_Flo_CommoditySpread = spread, Col_Flo_StopLossDistance = spread, Col_Flo_StopProfitDistance = spread, Col_Flo_LimitDistance = spread };
        }

        [Fact]
        public void LimitStopHintsUseTheCommodityOfTheChosenRow()
        {
            var record = new ClientUtilityEntityNetTran { UserInfo = new TB_UserInfo { Col_Nva_UserGUID = "u1" }, UserAccountInfo = new TB_AccountInfo(),
                CommodityInfoList = new List<TB_CommodityInfo> { Commodity(901, 0.5m), Commodity(902, 0.05m) } };
            var quote = new ImmediatelyPriceExpand { SymbolId = 902, Ask = 56.10m, MessageId = "q902", AskTime = DateTime.Now };
            record.ImmediatelyExpand.Add(quote);
            // The login has to succeed so that the login state holds both commodities and the
            // quote before the window opens.
            Assert.True(ULogin.Instance.UserLogin(record, new List<string>()));
            var row = new ViewStockItem { GoodsId = 902, ProductNameText = "G902", ProductPriceAsk = 56.10m, ProductPriceBid = 56.15m, CommodityInfo = record.CommodityInfoList[1] };

            // The window type is looked up by name in the grid's assembly and built with its row,
            // quote, direction, order type and row list.
            var type = typeof(SymbolGrid).Assembly.GetType("MiveDex.ClientBLLV2.UI.FrmOrder");
            using (var form = (Form)Activator.CreateInstance(type, row, quote, SelectDirection.Bid, OrderType.Limit, new MonitoredBindingList<ViewStockItem> { row }))
            {
                form.Show();
                var limitPrice = (NumericUpDown)form.Controls.Find("numericLimitPrice", true).Single();
                limitPrice.Value = 56.25m;
                // bounds of a buy limit at 56.25: stop loss <= limit - spread - distance, take profit >= limit - spread + distance
                Assert.Equal("56.15", limitPrice.Parent.Controls["textBoxZS"].Text);
                Assert.Equal("56.25", limitPrice.Parent.Controls["textBoxZY"].Text);
            }
        }
    }
}
