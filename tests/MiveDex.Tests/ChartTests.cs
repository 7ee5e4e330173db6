/*
 * Checks the chart host and the time-trend panel. The tests cover how the host loads candle
 * history, how moving averages and candles follow history and then live ask quotes, how labels
 * follow a switched period, that a drag on a zoomed-out chart and a zero MACD period leave the
 * chart working, and how the panel's latest-price label clears and refills. HostWithHistory,
 * Values and Quote build every input from the shared Start time and symbol 7, so history and
 * quotes meet on the same goods and clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.ClientGraphicsView;
using MiveDex.ClientGraphicsView.TeeChartEx;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using Steema.TeeChart.Styles;
using Xunit;

namespace MiveDex.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// Every candle and quote time is an offset from this instant, so Quote(5.5, …) lands at
        /// 09:05:30, inside the 09:05 candle.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 3, 2, 9, 0, 0);

        /// <summary>
        /// Each close c becomes a candle with open and close c, high c + 1 and low c - 1, placed i
        /// * step minutes after Start, on symbol 7 so that Quote's ask prices reach it.
        /// </summary>
        private static TeeChartHostV2 HostWithHistory(CandleKind kind, params float[] closes)
        {
            var host = new TeeChartHostV2 { Kind = kind };
            // M5 candles sit at 09:00, 09:05, 09:10 and so on; every other kind is spaced one
            // minute apart.
            var step = kind == CandleKind.M5 ? 5 : 1;
            // Sent newest first: the host puts them in time order.
            host.AddHistory(closes.Select((c, i) => new CandleEntityNet { O = c, H = c + 1, L = c - 1, C = c, T = Start.AddMinutes(i * step), S = 7 })
                .Reverse().ToList());
            return host;
        }

        /// <summary>
        /// Copies the list into an array so that Assert.Equal compares the values element by
        /// element.
        /// </summary>
        private static double[] Values(ValueList values)
        {
            return Enumerable.Range(0, values.Count).Select(i => values[i]).ToArray();
        }

        private static ImmediatelyPriceExpand Quote(double minutes, decimal ask)
        {
            return new ImmediatelyPriceExpand { SymbolId = 7, Ask = ask, AskTime = Start.AddMinutes(minutes) };
        }

        [Fact]
        public void MaFollowsHistoryAndLiveQuotes()
        {
            var host = HostWithHistory(CandleKind.M1, 10, 11, 12, 13, 14, 15);
            // With closes 10 to 15, the three-candle average gives 11, 12, 13, 14, placed at x 2
            // to 5 (the index of each window's last candle). The five-candle average gives 12 and
            // 13. The third series stays empty.
            host.GetNewLineProperty(FunctionStyle.MA, new Dictionary<string, object> { { "Period", 3 }, { "PeriodMid", 5 } });
            var ma = host.Controls.OfType<ChartEx>().Single().Functions[FunctionStyle.MA].Series;

            Assert.Equal(new double[] { 11, 12, 13, 14 }, Values(ma[0].YValues));
            Assert.Equal(new double[] { 2, 3, 4, 5 }, Values(ma[0].XValues));
            Assert.Equal(new double[] { 12, 13 }, Values(ma[1].YValues));
            Assert.Equal(0, ma[2].Count);

            // A quote inside the last minute replaces the last point; the next minute adds one.
            host.ChartUpViewShow(Quote(5.5, 18));
            // The 09:05 close becomes 18: (13 + 14 + 18) / 3 = 15 and (11 + 12 + 13 + 14 + 18) / 5
            // = 13.6.
            Assert.Equal(new double[] { 11, 12, 13, 15 }, Values(ma[0].YValues));
            Assert.Equal(new double[] { 12, 13.6 }, Values(ma[1].YValues));
            // A 09:06 candle with close 22 is added: (14 + 18 + 22) / 3 = 18.
            host.ChartUpViewShow(Quote(6.2, 22));
            Assert.Equal(new double[] { 11, 12, 13, 15, 18 }, Values(ma[0].YValues));
        }

        [Fact]
        public void QuotesUpdateLastCandleAndOpenNewOneWhenPeriodRollsOver()
        {
            // Three five-minute candles at 09:00, 09:05 and 09:10. The last one starts with open
            // and close 101, high 102 and low 100.
            var host = HostWithHistory(CandleKind.M5, 100, 102, 101);
            var candle = host.Controls.OfType<ChartEx>().Single().MCandle;

            // Both quotes fall in the 09:10 candle. 103.5 lifts the high above 102, and 99 pushes
            // the low below 100 and sets the close. The open stays 101.
            host.ChartUpViewShow(Quote(12, 103.5m));
            host.ChartUpViewShow(Quote(14.9, 99m));
            Assert.Equal(3, candle.Count);
            Assert.Equal(new[] { 101, 103.5, 99, 99 }, new[] { candle[2].Open, candle[2].High, candle[2].Low, candle[2].Close });

            // 09:10 + 5 minutes is 09:15; a quote at 09:27 skips the empty 09:15 and 09:20 and opens 09:25.
            host.ChartUpViewShow(Quote(27, 98m));
            var dates = host.Controls.OfType<ChartEx>().Single().CandleDateTime;
            // Only one candle is added; the skipped periods get no empty candles.
            Assert.Equal(4, candle.Count);
            Assert.Equal(Start.AddMinutes(25), dates[3]);
            // A candle opened by a single quote takes that price for all four values.
            Assert.Equal(new double[] { 98, 98, 98, 98 }, new[] { candle[3].Open, candle[3].High, candle[3].Low, candle[3].Close });
        }

        [Fact]
        public void SwitchedPeriodLabelsTheHistoryThatFollows()
        {
            var host = new TeeChartHostV2 { Kind = CandleKind.Mn };
            // The switch happens before any history arrives, so the label below follows M15 and
            // not the host's initial Mn.
            host.SwitchCandleHandler(CandleKind.M15);
            host.AddHistory(new List<CandleEntityNet> { new CandleEntityNet { O = 1, H = 1, L = 1, C = 1, T = Start, S = 7 } });
            Assert.Equal("09:00", host.Controls.OfType<ChartEx>().Single().MCandle.Labels.Single());
        }

        [Fact]
        public void ZoomedOutDragAndZeroMacdPeriodLeaveTheChartWorking()
        {
            var host = HostWithHistory(CandleKind.M1, 10, 11, 12, 13, 14, 15);
            var chart = host.Controls.OfType<ChartEx>().Single();
            // The drag is raised through the protected OnMouseDown and OnMouseMove by reflection.
            // The test only requires that neither call throws on the zoomed-out chart.
            chart.ZoomOut();
            var press = new MouseEventArgs(MouseButtons.Left, 1, 200, 50, 0);
            foreach (var raise in new[] { "OnMouseDown", "OnMouseMove" })
            {
                typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { press });
            }

            // A long period of 0 leaves DIFF empty, and MACD must then stay empty too.
            host.GetNewLineProperty(FunctionStyle.MACD, new Dictionary<string, object> { { "LowerPeriod", 0 } });
            // Every MACD series is summed, so any point in any of them fails the test.
            Assert.Equal(0, chart.Functions[FunctionStyle.MACD].Series.Sum(s => s.Count));
        }

        [Fact]
        public void TimeTrendPanelShowsPricesAfterGoodsChange()
        {
            var panel = new TimeTrendControl();
            // Reading Handle creates the panel's window handle before Reset and the later label
            // updates.
            Assert.NotEqual(IntPtr.Zero, panel.Handle);
            panel.Reset(new TimeTrendEntity { GoodsId = 7, DetailInfo = new DetailInfo { LatestPrice = 12.5m, OpenPrice = 12m } });
            // Item1 is the caption label and Item2 the value label beside it.
            Label latest = panel.Controls.OfType<FourLabelControl>().Single(f => f.Item1.Text == "最新").Item2;
            Assert.Equal("12.5", latest.Text);

            // Another goods picked: the labels are cleared, then its quotes fill them again.
            panel.Change();
            Assert.Equal("", latest.Text);
            // The quote's symbol 7 matches GoodsId 7, so the panel takes its ask of 13.25.
            panel.UpdatePrice(Quote(1, 13.25m));
            Assert.Equal("13.25", latest.Text);
        }
    }
}
