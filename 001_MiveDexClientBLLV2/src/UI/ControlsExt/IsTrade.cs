namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 商品交易标识
    /// </summary>
    public enum IsTrade
    {
        /// <summary>
        /// 只挂牌显示，不允许交易
        /// </summary>
        KataAllow = 0,

        /// <summary>
        /// 允许交易
        /// </summary>
        TradeAllow = 1
    }
}
