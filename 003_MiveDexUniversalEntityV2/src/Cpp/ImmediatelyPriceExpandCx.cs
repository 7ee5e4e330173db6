/*
 * Carries one real-time price update (product id, quote time and price, plus server, channel and
 * message identifiers) as a protobuf-net message with tags 1 to 6; ImmediatelyPriceICollectionCx
 * holds lists of these. The properties only store and return values, with no conversion.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp { 
    /// <summary>
    /// 返回实时价格
    /// </summary>
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic, UseProtoMembersOnly = true)]
    [Serializable]
    public class ImmediatelyPriceExpandCx : IMessageNet, IPlatformBase {
        private int _mServerId;
        private string _mChannelKey;
        /// <summary>
        /// The backing field's name differs from the GoodsId property, but protobuf-net serializes
        /// through the property under tag 3, so renaming this field does not change the protobuf
        /// wire format.
        /// </summary>
        private int _mSymbolId;
        /// <summary>
        /// AskTime is a long stored as given; its epoch and unit are set by the sender.
        /// </summary>
        private long _mAskTime;
        /// <summary>
        /// Ask is an int price in the sender's unit, and no scaling is applied here.
        /// </summary>
        private int _mAsk;
        private string _mMessageId;

        /// <summary>
        /// 服务标识
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int ServerId {
            get { return this._mServerId; }
            set { this._mServerId = value; }
        }
        /// <summary>
        /// 连接标识
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string ChannelKey {
            get { return this._mChannelKey; }
            set { this._mChannelKey = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int GoodsId {
            get { return this._mSymbolId; }
            set { this._mSymbolId = value; }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public long AskTime {
            get { return this._mAskTime; }
            set { this._mAskTime = value; }
        }
        /// <summary>
        /// 即时价
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int Ask {
            get { return this._mAsk; }
            set { this._mAsk = value; }
        }
        /// <summary>
        /// 消息标识
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public string MessageId {
            get { return this._mMessageId; }
            set { this._mMessageId = value; }
        }
    }
}
