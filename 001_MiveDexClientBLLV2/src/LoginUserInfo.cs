namespace MiveDex.ClientBLLV2
{
    /// <summary>
    /// 一个记住的帐号
    /// </summary>
    public class LoginUserInfo
    {
        public string UserName { get; set; }

        /// <summary>
        /// 记住密码时保存的密码
        /// </summary>
        public string UserPwd { get; set; }

        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool IsCheck { get; set; }

        public string LastLoginTime { get; set; }
    }
}
