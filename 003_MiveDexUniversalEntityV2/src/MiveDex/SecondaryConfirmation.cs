/*
 * Holds one message identifier that protobuf-net writes as field 1, marked required, as a small
 * message type under IPlatformBase.
 */
using System;

namespace MiveDex
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract]
    public sealed class SecondaryConfirmation : global::MiveDex.UniversalV2.IPlatformBase
    {
        private string _messageId;
        /// <summary>
        /// 消息ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string MessageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }
    }
}
