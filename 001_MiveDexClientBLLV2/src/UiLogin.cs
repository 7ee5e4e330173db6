namespace MiveDex.ClientBLLV2
{
    /// <summary>
    /// 登录界面配置
    /// </summary>
    public class UiLogin
    {
        /// <summary>
        /// 是否显示注册按钮
        /// </summary>
        public bool UserRegister { get; set; }

        /// <summary>
        /// 是否需要同意入市协议
        /// </summary>
        public bool IsAgreedEnterTheMarket { get; set; }

        /// <summary>
        /// 登录的市场：0 模拟，1 实盘
        /// </summary>
        public int SelectMarketOfLoginType { get; set; }
    }
}
