/*
 * Notification carrying only an id. Controller.Invoke hands it to MessageMessageNotify.
 */
using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 通知消息
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class MessageNotifyExpand : IMessageNet
    {
        [ProtoMember(1)]
        public string MessageId { get; set; }
    }
}
