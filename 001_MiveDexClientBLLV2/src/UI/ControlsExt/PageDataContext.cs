/*
 * Holds together the chart host, the stock item and the candle kind that a page works with. The
 * chart host and the stock are fixed by the constructor, while LineType can still be changed
 * afterwards.
 */
using MiveDex.ClientGraphicsView;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalEntityV2.ViewModel;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    [System.Serializable]
    public class PageDataContext
    {
        private TeeChartHostV2 _mTeeChartHost;

        public TeeChartHostV2 TeeChartHost
        {
            get { return _mTeeChartHost; }
            private set { _mTeeChartHost = value; }
        }

        private ViewStockItem _mStock;

        public ViewStockItem Stock
        {
            get { return _mStock; }
            private set { _mStock = value; }
        }
        private CandleKind _mLineType;
        /// <summary>
        /// The only public setter, so the candle kind can be switched for the same stock and chart.
        /// </summary>
        public CandleKind LineType
        {
            get { return _mLineType; }
            set { _mLineType = value; }
        }

        public PageDataContext(TeeChartHostV2 teeChartHost, ViewStockItem stock,CandleKind lineType)
        {
            TeeChartHost = teeChartHost;
            Stock = stock;
            LineType = lineType;
        }
    }
}
