/*
 * Error message holding an id and its text. Controller.Invoke passes it to the handler's
 * MessageError callback.
 */
using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 错误消息
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class MessageErrorExpand : IMessageNet
    {
        [ProtoMember(1)]
        public string MessageId { get; set; }

        /// <summary>
        /// 错误内容
        /// </summary>
        [ProtoMember(2)]
        public string MessageContent { get; set; }
    }
}
