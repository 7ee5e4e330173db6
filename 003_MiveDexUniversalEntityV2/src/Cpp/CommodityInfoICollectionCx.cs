/*
 * Packs a list of CommodityInfoCx together with server, channel, entity-name and
 * message-identifier fields into one protobuf-net message with tags 1 to 5. The constructor
 * presets ServerId for objects built in code, and the list getter creates an empty list when none
 * is held. SkipConstructor leaves a deserialized ServerId at whatever the stream contains.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp {
    /// <summary>
    /// 商品信息集合
    /// </summary>
    [Serializable]
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic)]
    public class CommodityInfoICollectionCx : IPlatformBase {
        private int _mServerId;
        private string _mChannelKey;
        private string _mUnityName;
        private IList<CommodityInfoCx> _mCommodityInfoList;
        private string _mMessageId;

        public CommodityInfoICollectionCx(){
            // Default only for messages built locally; ServerId is required, so it is always
            // written, and a receiver sees exactly the sender's value, never this default on its
            // own.
            this._mServerId = 1;
        }
        [ProtoMember(1, IsRequired = true)]
        public int ServerId {
            get { return this._mServerId; }
            set { this._mServerId = value;}
        }
        [ProtoMember(2, IsRequired = true)]
        public string ChannelKey {
            get { return this._mChannelKey; }
            set { this._mChannelKey = value; }
        }
        [ProtoMember(3, IsRequired = true)]
        public string UnityName {
            get { return this._mUnityName; }
            set {this._mUnityName = value; }
        }
        [ProtoMember(4, IsRequired = true)]
        public IList<CommodityInfoCx> CommodityInfoList {
            get {
                // Creates and stores an empty List when the field is null, so the getter never
                // returns null, even after deserializing a message with no items.
                if (this._mCommodityInfoList == null)
                    this._mCommodityInfoList = new List<CommodityInfoCx>();
                return this._mCommodityInfoList; 
            }
            set { this._mCommodityInfoList = value; }
        }
        [ProtoMember(5, IsRequired = true)]
        public string MessageId {
            get { return this._mMessageId; }
            set { this._mMessageId = value; }
        }
    }
}
