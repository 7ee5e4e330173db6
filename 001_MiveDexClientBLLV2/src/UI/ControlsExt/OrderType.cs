namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 下单类型（取值与下单窗体下拉框的行号一致）
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// 未选
        /// </summary>
        None = 0,

        /// <summary>
        /// 市价建仓单
        /// </summary>
        Postion = 1,

        /// <summary>
        /// 委托建仓单
        /// </summary>
        Limit = 2
    }
}
