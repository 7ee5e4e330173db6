/*
 * Contract for a window that receives each live price quote.
 */
using MiveDex.UniversalEntityV2;

namespace MiveDex.UI
{
    /// <summary>
    /// 接收实时行情的窗口
    /// </summary>
    public interface INoticeImmPrice
    {
        void ImmPriceNotice(ImmediatelyPriceExpand e);
    }
}
