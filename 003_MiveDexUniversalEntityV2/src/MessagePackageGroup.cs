namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Class To Help us
    /// GroupValidComponent(MessagePackageGroup.CategoryUserLogin);
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [ProtoBuf.ProtoContract]
    public enum MessagePackageGroup : long
    {
        /// <summary>
        /// 默认值
        /// </summary>
        Default = 1,

        /// <summary>
        /// 报价服务
        /// </summary>
        CategoryOrder = 2,

        /// <summary>
        /// 存放历史图表数据
        /// </summary>
        CategoryChartHistory = 4,


        /// <summary>
        /// 登陆 报价服务器
        /// </summary>
        CategoryUserLogin = 8,

        /// <summary>
        /// 统一后台 配置
        /// </summary>
        UniversalConfig = 16,

        /// <summary>
        /// S-运营管理系统/P-交易服务器/C-客户端 互发消息 处理哟 ByteData
        /// </summary>
        CategoryByteData = 32,

        /// <summary>
        /// 客户端报表统计
        /// </summary>
        ClientReport = 64,

        /// <summary>
        /// 统一后台 报表统计
        /// </summary>
        ManageReport = 128,

        /// <summary>
        /// 强制刷新数据
        /// </summary>
        ForceRefreshData = 256,

        /// <summary>
        /// 需要客户端确认的心跳消息
        /// </summary>
        HeartbeatConfirmationMessage = 512
    }
}
