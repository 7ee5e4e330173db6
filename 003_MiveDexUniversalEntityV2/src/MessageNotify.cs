using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 成交等提示消息
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class MessageNotify : IIPlatformEntity
    {
        /// <summary>
        /// 标题
        /// </summary>
        [ProtoMember(1)]
        public string MessageTitle { get; set; }
    }
}
