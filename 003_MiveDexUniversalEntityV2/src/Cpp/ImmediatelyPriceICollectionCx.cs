/*
 * Groups several ImmediatelyPriceExpandCx price updates with server, channel, entity-name and
 * message-identifier fields into one protobuf-net message with tags 1 to 5. Each element also has
 * its own server, channel and message identifiers, and this wrapper neither copies its own values
 * into them nor checks them against its own. The list getter creates an empty list on demand, so
 * readers never see a null collection.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp
{
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic,UseProtoMembersOnly=true)]
    [Serializable]
    public class ImmediatelyPriceICollectionCx : IMessageNet, IPlatformBase {
        private int _mServerId;
        private string _mChannelKey;
        private string _mUnityName;
        private IList<ImmediatelyPriceExpandCx> _mImmediatelyPriceList;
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
        /// 实体类型标识
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string UnityName{
            get { return this._mUnityName; }
            set { this._mUnityName = value; }
        }
        /// <summary>
        /// 实体类集合
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public IList<ImmediatelyPriceExpandCx> ImmediatelyPriceList{
            get {
                // A null field (from deserializing a message with no elements, or from assigning
                // null) is replaced by a new stored List; for example, a message with zero prices
                // writes nothing under tag 4 and reads back with Count 0, not null.
                if (this._mImmediatelyPriceList == null) this._mImmediatelyPriceList = new List<ImmediatelyPriceExpandCx>();
                return this._mImmediatelyPriceList;
            }
            // Stores the caller's list reference directly, without copying.
            set { this._mImmediatelyPriceList = value; }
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
