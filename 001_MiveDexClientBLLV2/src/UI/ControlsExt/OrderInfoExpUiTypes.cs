namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 帐户信息栏的显示项
    /// </summary>
    public enum OrderInfoExpUiTypes
    {
        /// <summary>
        /// 资金余额
        /// </summary>
        AmountOfMoney,

        /// <summary>
        /// 冻结资金
        /// </summary>
        FrozenCapital,

        /// <summary>
        /// 占用资金
        /// </summary>
        OccupiedCapital,

        /// <summary>
        /// 用户编号
        /// </summary>
        UserId,

        /// <summary>
        /// 帐户名称
        /// </summary>
        AccountName,

        /// <summary>
        /// 用户名称
        /// </summary>
        UserName,

        /// <summary>
        /// 建仓手续费
        /// </summary>
        OpenPositionsCommission,

        /// <summary>
        /// 持仓利息
        /// </summary>
        PositionsInInterest,

        /// <summary>
        /// 浮动盈亏
        /// </summary>
        DyncAccountBalances
    }
}
