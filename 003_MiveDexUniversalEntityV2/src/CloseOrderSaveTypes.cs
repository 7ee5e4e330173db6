namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 订单保存类型
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract]
    public enum CloseOrderSaveTypes
    {
        /// <summary>
        /// 客户端选择
        /// </summary>
        CustomerFit = 1,

        /// <summary>
        /// 强制平仓
        /// </summary>
        ForcedLiquidation = 2,

        /// <summary>
        /// 达到止盈价格
        /// </summary>
        StopProfit = 3,

        /// <summary>
        /// 达到止损价格
        /// </summary>
        StopLoss = 4
    }
}
