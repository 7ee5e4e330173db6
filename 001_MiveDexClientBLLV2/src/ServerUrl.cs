using MiveDex.UniversalEntityV2;

namespace MiveDex.ClientBLLV2
{
    /// <summary>
    /// 服务器地址
    /// </summary>
    public class ServerUrl
    {
        /// <summary>
        /// 0 模拟服务器，1 实盘服务器
        /// </summary>
        public int Category { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public int ServerIndex { get; set; }

        /// <summary>
        /// 显示名称（文件中为 Base64）
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 连接私钥
        /// </summary>
        public string Connection { get; set; }

        /// <summary>
        /// 连接公钥
        /// </summary>
        public string ConnectionPuk { get; set; }

        public NetAgency NetAgency { get; set; }

        public string ConnectionVerification { get; set; }
    }
}
