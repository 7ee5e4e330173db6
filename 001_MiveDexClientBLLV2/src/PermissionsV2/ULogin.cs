using System.Collections.Generic;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;

namespace MiveDex.PermissionsV2
{
    /// <summary>
    /// 当前登录用户：保存登录成功后服务器返回的用户配置
    /// </summary>
    public sealed class ULogin
    {
        private ClientUtilityEntityNetTran _mLoginUser;

        public static ULogin Instance
        {
            get { return SingletonT<ULogin>.Instance; }
        }

        /// <summary>
        /// 记录登录用户；缺少用户、帐户或商品信息时拒绝并返回 false
        /// </summary>
        /// <param name="pClientConfig">服务器返回的登录配置</param>
        /// <param name="pPermissions">权限列表</param>
        public bool UserLogin(ClientUtilityEntityNetTran pClientConfig, List<string> pPermissions)
        {
            if (pClientConfig == null || pClientConfig.UserInfo == null || pClientConfig.UserAccountInfo == null
                || pClientConfig.CommodityInfoList == null)
            {
                return false;
            }
            _mLoginUser = pClientConfig;
            return true;
        }

        /// <summary>
        /// 当前登录用户的配置，未登录为 null
        /// </summary>
        public ClientUtilityEntityNetTran CurrentLoginUserClientConfig()
        {
            return _mLoginUser;
        }
    }
}
