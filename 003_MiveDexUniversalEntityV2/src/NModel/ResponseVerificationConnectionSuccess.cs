/*
 * Holds the reply sent when a connection verification succeeds, carrying a status code and a
 * message identifier, and implements IMessageNet and IPlatformBase.
 */
using System;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 验证连接响应验证信息成功
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(SkipConstructor = false, UseProtoMembersOnly = true, Name = @"ResponseVerificationConnectionSuccess")]
    public sealed class ResponseVerificationConnectionSuccess : global::MiveDex.UniversalEntityV2.IMessageNet, global::MiveDex.UniversalV2.IPlatformBase
    {
        /// <summary>
        /// This class defines no status values, and an unset code is 0.
        /// </summary>
        private int _mStatusCode;
        /// <summary>
        /// 是否已经验证的客户端
        /// </summary>
        public int StatusCode
        {
            get { return _mStatusCode; }
            set { _mStatusCode = value; }
        }

        private string _mMessageId;
        public string MessageId
        {
            get { return _mMessageId; }
            set { _mMessageId = value; }
        }
    }
}
