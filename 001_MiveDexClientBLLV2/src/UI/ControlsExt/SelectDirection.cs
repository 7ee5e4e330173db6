namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 市价单买卖方向
    /// </summary>
    public enum SelectDirection
    {
        /// <summary>
        /// 买入
        /// </summary>
        Bid,

        /// <summary>
        /// 卖出
        /// </summary>
        Ask
    }
}
