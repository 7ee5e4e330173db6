namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// K线图界面配置（配置文件中的UiKCandleCf）
    /// </summary>
    public class UiKCandleConfig
    {
        /// <summary>
        /// 载入历史数据后是否显示均线
        /// </summary>
        public bool IsShowMa { get; set; }
    }
}
