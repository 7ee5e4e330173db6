/*
 * Wraps a list of CloseOrderCx records and the routing values (server, channel, entity name and
 * message identifier) into one protobuf-net message with tags 1 to 5. The constructor presets
 * UnityName, but because of SkipConstructor a deserialized instance gets UnityName only from the
 * stream. The list getter creates an empty list on demand, so callers and the deserializer can add
 * items without checking for null.
 */
using System;
using MiveDex.UniversalV2;
using System.Collections.Generic;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2.Cpp{
    /// <summary>
    /// 返回平仓单列表信息
    /// </summary>
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic)]
    [Serializable]
    public class CloseOrderInfoICollectionCx : IPlatformBase {
        private int _mServerId;
        private string _mChannelKey;
        private string _mUnityName;
        private IList<CloseOrderCx> _mCloseOrderInfoListCx;
        private string _mMessageId;

        public CloseOrderInfoICollectionCx(){
            // Runs only for objects built in code; deserialization bypasses it, so a received
            // message whose sender left out tag 3 has a null UnityName, not this text.
            this.UnityName = "CloseOrderCx";
        }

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
            set { this._mChannelKey = value;}
        }
        /// <summary>
        /// 实体类型标识
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string UnityName {
            get { return this._mUnityName; }
            set { this._mUnityName = value; }
        }
        /// <summary>
        /// 实体类集合
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public IList<CloseOrderCx> CloseOrderInfoList {
            get{
                // A null field (left by deserialization when tag 4 is absent, or by assigning
                // null) is replaced with a new empty List and stored, so the getter never returns
                // null and items added to the returned list stay in this object.
                if (this._mCloseOrderInfoListCx == null)
                    this._mCloseOrderInfoListCx = new List<CloseOrderCx>();
                return this._mCloseOrderInfoListCx;
            }
            // Keeps the given reference as is, including null, and does not copy it, so later
            // changes to the caller's list show through this property.
            set { this._mCloseOrderInfoListCx = value; }
        }
        /// <summary>
        /// 消息标识
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public string MessageId {
            get { return this._mMessageId; }
            set { this._mMessageId = value; }
        }
    }
}
