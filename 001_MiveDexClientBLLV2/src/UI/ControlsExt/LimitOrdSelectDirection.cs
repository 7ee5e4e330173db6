using System.ComponentModel;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 委托单方向
    /// </summary>
    public enum LimitOrdSelectDirection
    {
        /// <summary>
        /// 高位挂多
        /// </summary>
        [Description("高位挂多")]
        StopLossBid,

        /// <summary>
        /// 低位挂空
        /// </summary>
        [Description("低位挂空")]
        StopLossAsk,

        /// <summary>
        /// 低位挂多
        /// </summary>
        [Description("低位挂多")]
        StopProfitBid,

        /// <summary>
        /// 高位挂空
        /// </summary>
        [Description("高位挂空")]
        StopProfitAsk
    }
}
