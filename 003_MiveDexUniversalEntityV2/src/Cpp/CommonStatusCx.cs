/*
 * Carries a status result (code, category and text) plus optional server, channel and message
 * identifiers as a sealed protobuf-net message. Unlike the other contracts here it sets no
 * ImplicitFields, so only its six ProtoMember properties are serialized. Tags 4 to 6 are not
 * required, so a ServerId of 0 is left out of the stream and still reads back as 0.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp
{
    /// <summary>
    /// The class declares no constructor, so SkipConstructor changes nothing visible here;
    /// deserialized members missing from the stream stay null or 0.
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    [Serializable]
    public sealed class CommonStatusCx : IMessageNet, IPlatformBase{
        private int _mStatusCode;
        private int _mMessageCategoryType;
        private string _mMessageContent;
        private int _mServerId;
        private string _mChannelKey;
        private string _mMessageId;

        [ProtoMember(1, IsRequired = true)]
        public int StatusCode {
            get { return this._mStatusCode; }
            set { this._mStatusCode = value; }
        }
        [ProtoMember(2, IsRequired = true)]
        public int MessageCategoryType {
            get { return this._mMessageCategoryType; }
            set { this._mMessageCategoryType = value; }
        }
        [ProtoMember(3, IsRequired = true)]
        public string MessageContent {
            get { return this._mMessageContent; }
            set { this._mMessageContent = value; }
        }
        /// <summary>
        /// Without IsRequired, protobuf-net skips this field when it holds 0, while StatusCode and
        /// MessageCategoryType are written even when they are 0.
        /// </summary>
        [ProtoMember(4)]
        public int ServerId {
            get { return this._mServerId; }
            set { this._mServerId = value; }
        }
        [ProtoMember(5)]
        public string ChannelKey {
            get { return this._mChannelKey; }
            set { this._mChannelKey = value; }
        }
        [ProtoMember(6)]
        public string MessageId {
            get { return this._mMessageId; }
            set { this._mMessageId = value; }
        }
    }
}
