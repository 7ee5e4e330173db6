using System.ComponentModel;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 网络运营商区分
    /// </summary>
    [System.Serializable]
    public enum NetAgency
    {
        /// <summary>
        /// 联通网
        /// </summary>
        [Description("中国联通网络")]
        ChinaUnicom = 0,

        /// <summary>
        /// 电信网
        /// </summary>
        [Description("中国电信网络")]
        ChinaTelecom = 1
    }
}
