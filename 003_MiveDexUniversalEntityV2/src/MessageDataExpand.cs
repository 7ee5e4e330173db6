/*
 * Protobuf message carrying an id, a category and a status with two payloads: typed packages and
 * raw byte packages. Controller.Invoke passes it to the handler's MessageDataExpandNotify.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 数据消息：一组数据包或字节包
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class MessageDataExpand : IMessageNet
    {
        [ProtoMember(1)]
        public string MessageId { get; set; }

        /// <summary>
        /// 消息类别
        /// </summary>
        [ProtoMember(2)]
        public MessagePackageGroup MessageCategory { get; set; }

        /// <summary>
        /// 处理结果
        /// </summary>
        [ProtoMember(3)]
        public bool Status { get; set; }

        /// <summary>
        /// Both payload lists start empty, so a reader can iterate them without a null check unless
        /// a caller assigns null.
        /// </summary>
        private List<MessagePackage> _messagePackageList = new List<MessagePackage>();

        /// <summary>
        /// 数据包
        /// </summary>
        [ProtoMember(4)]
        public List<MessagePackage> MessagePackageList
        {
            get { return _messagePackageList; }
            set { _messagePackageList = value; }
        }

        private List<MessagePackageByte> _messageBody = new List<MessagePackageByte>();

        /// <summary>
        /// 字节包
        /// </summary>
        [ProtoMember(5)]
        public List<MessagePackageByte> MessageBody
        {
            get { return _messageBody; }
            set { _messageBody = value; }
        }
    }
}
