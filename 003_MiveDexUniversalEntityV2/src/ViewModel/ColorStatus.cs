using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2.ViewModel
{
    /// <summary>
    /// Api返回颜色状态..
    /// </summary>
    [Flags]
    [Serializable]
    public enum ColorStatus
    {
        /// <summary>
        /// 正常状态.
        /// </summary>
        Green = 1 << 0,

        /// <summary>
        /// 警告状态.
        /// </summary>
        Orange = 1 << 1,

        /// <summary>
        /// 错误状态.
        /// </summary>
        Red = 1 << 2,
    }
}
