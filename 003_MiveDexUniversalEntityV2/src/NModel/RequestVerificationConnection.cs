/*
 * Holds a client's request to verify a connection, carrying a key, a server number and a channel
 * key as required protobuf fields 1 to 3. SkipConstructor is false, so protobuf-net runs the
 * constructor when reading it.
 */
using System;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 验证连接（客户端发来 ）
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(SkipConstructor = false, UseProtoMembersOnly = true, Name = @"RequestVerificationConnection")]
    public sealed class RequestVerificationConnection : global::MiveDex.UniversalV2.IPlatformBase
    {
        private string _key;

        /// <summary>
        /// 客户端链接的 企业GUID（服务器GUID）
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        private int _mServerId;

        /// <summary>
        /// IsRequired makes protobuf-net write ServerId even when it is 0, so the receiver sees an
        /// explicit zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ServerId
        {
            get { return _mServerId; }
            set { _mServerId = value; }
        }

        private string _mChannelKey;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string ChannelKey
        {
            get { return _mChannelKey; }
            set { _mChannelKey = value; }
        }
    }
}
