/*
 * A settings object with no logic of its own: it only carries the branding texts, client key,
 * server list and the per-screen settings for login, reports, order quantities and the K-line
 * chart as settable properties.
 */
using MiveDex.ClientGraphicsView;
using MiveDex.UniversalEntityV2.ViewModel;

namespace MiveDex.ClientBLLV2
{
    /// <summary>
    /// 平台配置（1y.cf，JSON）
    /// 名称、电话、网址、图标、登录图片在文件中为 Base64
    /// </summary>
    public class Platform
    {
        /// <summary>
        /// The value is kept exactly as set, and this class does no Base64 decoding, so callers get
        /// the text as it was read.
        /// </summary>
        public string PlatformName { get; set; }

        public string PlatformPhone { get; set; }

        public string PlatformWebSite { get; set; }

        public string PlatformIco { get; set; }

        public string PlatformLoginPng { get; set; }

        /// <summary>
        /// The key is only stored here, and nothing in this class reads or checks it.
        /// </summary>
        public string ClientKey { get; set; }

        /// <summary>
        /// 服务器列表
        /// </summary>
        public ServerUrl[] PlatformServerUrl { get; set; }

        /// <summary>
        /// 登录界面配置
        /// </summary>
        public UiLogin UiLoginCf { get; set; }

        /// <summary>
        /// 报表配置
        /// </summary>
        public UiClientReport[] UiClientReportCf { get; set; }

        /// <summary>
        /// 下单手数
        /// </summary>
        public ViewOdrQuantity[] ViewOdrQuantityCf { get; set; }

        /// <summary>
        /// 是否启用提货单
        /// </summary>
        public bool IsDeliveryOrder { get; set; }

        /// <summary>
        /// K线图配置
        /// </summary>
        public UiKCandleConfig UiKCandleCf { get; set; }
    }
}
