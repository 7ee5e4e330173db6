/*
 * Bundles a list of NoticeCx items with server, channel, entity-name and message-identifier fields
 * into one protobuf-net message with tags 1 to 5. No constructor sets defaults, so ServerId starts
 * at 0 and the strings at null. The list getter supplies a stored empty list whenever the field is
 * null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp {
    /// <summary>
    /// 通知信息集合
    /// </summary>
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic)]
    [Serializable]
    public class NoticeInfoICollectionCx : IPlatformBase{
        private int _mServerId;
        private string _mChannelKey;
        private string _mUnityName;
        private IList<NoticeCx> _mNoticeInfoList;
        private string _mMessageId;

        /// <summary>
        /// 服务标识
        /// </summary>
        [ProtoMember(1,IsRequired = true)]
        public int ServerId{
            get { return this._mServerId; }
            set { this._mServerId = value; }
        }
        /// <summary>
        /// 连接标识
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string ChannelKey{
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
        /// 集合
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public IList<NoticeCx> NoticeInfoList {
            get{
                // When the field is null, creates and stores an empty List on first read, so a
                // message with no notices reads back with Count 0 instead of null.
                if (this._mNoticeInfoList == null) this._mNoticeInfoList = new List<NoticeCx>();
                return this._mNoticeInfoList; 
            }
            // Assigns the caller's list directly without copying, so the caller and this object
            // share one list.
            set { this._mNoticeInfoList = value; }
        }
        /// <summary>
        /// 消息标识
        /// </summary>
        [ProtoMember(5,IsRequired = true)]
        public string MessageId{
            get { return this._mMessageId; }
            set { this._mMessageId = value; }
        }
    }
}
