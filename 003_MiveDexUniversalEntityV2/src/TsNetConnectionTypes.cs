namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 连接类型
    /// </summary>
    public enum TsNetConnectionTypes
    {
        /// <summary>
        /// 用户登录
        /// </summary>
        UserLogin = 1,
    }
}
