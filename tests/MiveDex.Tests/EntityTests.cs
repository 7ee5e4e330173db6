/*
 * Checks how DataSegment.FromList splits entities into pages, that a segment holding two entity
 * types survives a protobuf round trip, and how SymbolContainer derives bid prices, keeps quotes
 * and rejects goods it was not given. RoundTrip serializes through the default protobuf model and
 * reads back as the declared type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiveDex.UniversalEntityV2;
using MiveDex.UPracticalClientV2.beetlenp;
using ProtoBuf.Meta;
using Xunit;

namespace MiveDex.Tests
{
    public class EntityTests
    {
        [Fact]
        public void FromListPagesBy75AndMixedItemsRoundTripAfterRegister()
        {
            // Registration of the assembly's entity types comes first, before any segment is built
            // or serialized.
            TypesRegisterList.Instance.Register(typeof(DataSegment).Assembly);
            var items = new List<IIPlatformEntity>();
            for (var i = 0; i < 160; i++)
            {
                items.Add(new CandleEntityNet { S = i, C = i + 0.5f, T = new DateTime(2026, 1, 1).AddMinutes(i) });
            }
            // 160 items at 75 per segment give 75 + 75 + 10. Each segment reports 3 pages, the
            // last has the zero-based index 2, and PackageSum carries the full count of 160.
            var segments = DataSegment.FromList(items, TsNetDataTablesType.M1History, 2, 1, MessagePackageGroup.CategoryChartHistory)
                .Cast<DataSegment>().ToList();
            Assert.Equal(new[] { 75, 75, 10 }, segments.Select(s => s.Items.Count));
            Assert.All(segments, s => Assert.Equal(3, s.Pages));
            Assert.Equal(2, segments[2].PageIndex);
            Assert.Equal(160, segments[2].PackageSum);
            // An empty list yields no segments at all.
            Assert.Empty(DataSegment.FromList(new List<IIPlatformEntity>(), TsNetDataTablesType.M1History));

            var mixed = segments[2];
            // The tenth-page segment now holds ten candles and one notice, so the round trip must
            // keep two concrete types in one list.
            mixed.Items.Add(new MessageNotify { MessageTitle = "成交" });
            // The segment is serialized and read back through the IMessageNet interface, and the
            // cast to DataSegment must still succeed.
            var back = RoundTrip<IMessageNet>(mixed) as DataSegment;
            Assert.NotNull(back);
            Assert.Equal(11, back.Items.Count);
            // The third segment holds items 150 to 159, so index 9 is the last candle, S 159.
            Assert.Equal(159, ((CandleEntityNet)back.Items[9]).S);
            Assert.Equal("成交", ((MessageNotify)back.Items[10]).MessageTitle);
            Assert.Equal(MessagePackageGroup.CategoryChartHistory, back.PackageGroup);
        }

        [Fact]
        public void SymbolContainerAddsSpreadKeepsNewestAndRejectsUnknownGoods()
        {
            // A fresh GUID keeps this entry apart from others in the shared SymbolContainer
            // singleton.
            var guid = Guid.NewGuid().ToString("N");
            var info = new TB_CommodityInfo { Col_Nva_CommodityGUID = guid, Col_Int_GoodsID = 901, Col_Flo_CommoditySpread = 0.05m };
            SymbolContainer.Instance.TryInit(new ImmediatelyPriceExpand { SymbolId = 901, Ask = 3.10m, MessageId = "a" }, new List<TB_CommodityInfo> { info });
            // The bid is ask plus spread: 3.10 + 0.05 = 3.15.
            Assert.Equal(3.15m, SymbolContainer.Instance.GetSymbolByCommInfoGuid(guid).Bid);

            SymbolContainer.Instance.TryAddOrUpdate(new ImmediatelyPriceExpand { SymbolId = 901, Ask = 3.20m, MessageId = "b" });
            var newest = SymbolContainer.Instance.GetSymbolByCommInfoGuid(guid);
            Assert.Equal("b", newest.MessageId);
            // 3.20 + 0.05 = 3.25. The GUID lookup returns the newest quote "b", while the goods-id
            // and message-id lookups checked below still return the first quote "a".
            Assert.Equal(3.25m, newest.Bid);
            Assert.Equal(3.10m, SymbolContainer.Instance.GetSymbolByGoodsId(901).Ask);
            Assert.Equal("a", SymbolContainer.Instance.GetSymbolByImmPriceMessageId("a").MessageId);

            // Symbol 9999 was not among the commodities given to TryInit, so the update throws
            // instead of adding it.
            Assert.Throws<KeyNotFoundException>(() =>
                SymbolContainer.Instance.TryAddOrUpdate(new ImmediatelyPriceExpand { SymbolId = 9999, Ask = 1m, MessageId = "c" }));
        }

        /// <summary>
        /// Serialize leaves the stream at its end, so Position is reset to 0 before deserializing
        /// as T.
        /// </summary>
        internal static T RoundTrip<T>(T value)
        {
            using (var ms = new MemoryStream())
            {
                RuntimeTypeModel.Default.Serialize(ms, value);
                ms.Position = 0;
                return (T)RuntimeTypeModel.Default.Deserialize(ms, null, typeof(T));
            }
        }
    }
}
