namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 连接类型:
    /// 模拟服务器,
    /// 真实服务器
    /// </summary>
    public enum LinkType
    {
        /// <summary>
        /// 模拟服务器.
        /// </summary>
        Test = 1,

        /// <summary>
        /// 真实服务器
        /// </summary>
        Active = 2,
    }
}
