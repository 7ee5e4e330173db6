/*
 * Feeds positions and a quote into PositionOrderGrid and checks the total floating profit it
 * reports through RefreshOrderNotify. A buy and a sell on goods 901 are added, revalued after the
 * ask moves from 100 to 102, and the sell is then removed. SymbolContainer holds the prices the
 * grid values against, so each quote goes there before it reaches the grid.
 */
using System.Collections.Generic;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;
using Xunit;

namespace MiveDex.Tests
{
    public class PositionOrderGridTests
    {
        /// <summary>
        /// Type of trade 1 is a buy and -1 a sell. Every position has contract unit 10 on goods
        /// 901, so profit is price difference × quantity × 10.
        /// </summary>
        private static Odr_PositionOrder Position(string guid, int typeOfTrade, decimal holdPrice, decimal quantity)
        {
            return new Odr_PositionOrder
            {
                Col_Nva_PositionOrderGUID = guid, Col_Nva_CommInfo_CommodityGUID = "c901", Col_Int_GoodsID = 901,
                Col_Int_TypeOFTrade = typeOfTrade, Col_Flo_HoldPositionPrice = holdPrice, Col_Int_Quantity = quantity,
                Col_Int_PosOdr_ContractUnit = 10
            };
        }

        [Fact]
        public void FloatingProfitOfBuyAndSellFollowsQuotes()
        {
            // Spread 0.50: the buy price is ask + 0.50. A buy opens at the buy price and is valued at the ask,
            // a sell opens at the ask and is valued at the buy price.
            var commodity = new TB_CommodityInfo { Col_Nva_CommodityGUID = "c901", Col_Int_GoodsID = 901, Col_Flo_CommoditySpread = 0.5m };
            // Seeds the shared container with ask 100, making the buy price 100.50.
            SymbolContainer.Instance.TryInit(new ImmediatelyPriceExpand { SymbolId = 901, Ask = 100m, MessageId = "q901-0" },
                new List<TB_CommodityInfo> { commodity });
            var grid = new PositionOrderGrid();
            DictionaryEx<OrderInfoExpUiTypes> sums = null;
            // Keeps only the latest figures the grid reports, so each assertion reads the state
            // after the preceding update.
            grid.RefreshOrderNotify += d => sums = d;

            grid.UpdatePlatformData(new List<IPlatformBase> { Position("b", 1, 100.5m, 2), Position("s", -1, 100m, 3) }, DataAction.AddNew);
            // Buy (100 - 100.5) * 2 * 10 = -10, sell (100 - 100.5) * 3 * 10 = -15.
            Assert.Equal(-25m, (decimal)sums[OrderInfoExpUiTypes.DyncAccountBalances].Value);

            // A new message id marks this as a separate quote. It moves the ask to 102 and the buy
            // price to 102.50.
            var quote = new ImmediatelyPriceExpand { SymbolId = 901, Ask = 102m, MessageId = "q901-1" };
            SymbolContainer.Instance.TryAddOrUpdate(quote);
            grid.UpdatePlatformData(quote, DataAction.UpDate);
            // Buy (102 - 100.5) * 2 * 10 = 30, sell (100 - 102.5) * 3 * 10 = -75.
            Assert.Equal(-45m, (decimal)sums[OrderInfoExpUiTypes.DyncAccountBalances].Value);

            // Removing position "s" leaves only the buy's 30 in the total.
            grid.UpdatePlatformData(Position("s", -1, 100m, 3), DataAction.Remove);
            Assert.Equal(30m, (decimal)sums[OrderInfoExpUiTypes.DyncAccountBalances].Value);
        }
    }
}
