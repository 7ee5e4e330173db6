using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 后台管理 消息处理 细粒度分类
    /// </summary>
    [Serializable]
    [Flags]
    [ProtoBuf.ProtoContract]
    public enum SysManagerMessageCategory
    {
        /// <summary>
        /// 后台管理员 登陆
        /// </summary>
        AdminLogin = 1,

        /// <summary>
        /// 消息通知
        /// </summary>
        MessageNotify = 2
    }
}
