/*
 * Holds one notice (title, publish time, content and expiry time) as a protobuf-net message with
 * tags 1 to 4; NoticeInfoICollectionCx carries these in lists. The properties only store and
 * return values.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp {
    /// <summary>
    /// 通知信息
    /// </summary>
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic)]
    [Serializable]
    public class NoticeCx{
        private string _mTitle;
        /// <summary>
        /// PublicTime and ExpiredToTime are longs stored as sent; nothing here compares them with
        /// the current time, so an expired notice is still carried and serialized.
        /// </summary>
        private long _mPublicTime;
        private string _mContent;
        /// <summary>
        /// ExpiredToTime is not checked against PublicTime, so an expiry earlier than the publish
        /// time is accepted.
        /// </summary>
        private long _mExpiredToTime;

        /// <summary>
        /// 通知信息标题
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string Title{
            get { return this._mTitle;}
            set { this._mTitle = value; }
        }
        /// <summary>
        /// 发布时间
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public long PublicTime{
            get { return this._mPublicTime;}
            set { this._mPublicTime = value; }
        }
        /// <summary>
        /// 通知信息内容
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string Content{
            get { return this._mContent;}
            set { this._mContent = value; }
        }
        /// <summary>
        /// 通知信息有效期
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public long ExpiredToTime{
            get { return this._mExpiredToTime;}
            set { this._mExpiredToTime = value; }
        }
    }
}
