using System.Collections.Generic;
using MiveDex.UniversalEntityV2;

namespace MiveDex.ClientBLLV2
{
    /// <summary>
    /// 记住的登录帐号（ub_new.xml）
    /// </summary>
    public class LoginUser
    {
        private List<LoginUserInfo> _activeUserInfo = new List<LoginUserInfo>();
        private List<LoginUserInfo> _testUserInfo = new List<LoginUserInfo>();

        /// <summary>
        /// 上次登录的服务器类型
        /// </summary>
        public LinkType LinkType { get; set; } = LinkType.Test;

        /// <summary>
        /// 实盘帐号
        /// </summary>
        public List<LoginUserInfo> ActiveUserInfo
        {
            get { return _activeUserInfo; }
            set { _activeUserInfo = value ?? new List<LoginUserInfo>(); }
        }

        /// <summary>
        /// 模拟帐号
        /// </summary>
        public List<LoginUserInfo> TestUserInfo
        {
            get { return _testUserInfo; }
            set { _testUserInfo = value ?? new List<LoginUserInfo>(); }
        }
    }
}
