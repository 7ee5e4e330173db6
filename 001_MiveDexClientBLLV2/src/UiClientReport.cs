namespace MiveDex.ClientBLLV2
{
    /// <summary>
    /// 报表配置
    /// </summary>
    public class UiClientReport
    {
        /// <summary>
        /// 市场：0 模拟，1 实盘
        /// </summary>
        public int Category { get; set; }
    }
}
