namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 交易方向（与下单面板的 1 / -1 一致）
    /// </summary>
    public enum OrderTradeType
    {
        /// <summary>
        /// 买入
        /// </summary>
        Bid = 1,

        /// <summary>
        /// 卖出
        /// </summary>
        Ask = -1
    }
}
