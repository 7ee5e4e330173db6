using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 公告
    /// </summary>
    [ProtoContract(UseProtoMembersOnly=true,SkipConstructor = true)]
    [Serializable]
    public sealed class Tb_Notice : IIPlatformEntity
    {
        /// <summary>
        /// 公告GUID PK
        /// </summary>
        private string _CoNvaNoticeGuid;
        /// <summary>
        /// 公告标题
        /// </summary>
        private string _ColNvaTitle;
        /// <summary>
        /// 公告时间
        /// </summary>
        private DateTime _ColDtPublicTime;
        /// <summary>
        /// 公告内容
        /// </summary>
        private string _ColNvaContent;
        /// <summary>
        /// 状态 0:显示 1:隐藏
        /// </summary>
        private int _ColIntStatus;
        /// <summary>
        /// 发布人IP
        /// </summary>
        private string _ColNvaIpAddress;
        /// <summary>
        /// 发布人
        /// </summary>
        private string _ColNvaPublicUserGuid;
        /// <summary>
        /// 公告类型 0：普通信息 1：高亮置顶弹框显示
        /// </summary>
        private int _ColIntNoticeType;
        /// <summary>
        /// 公告过期时间
        /// </summary>
        private DateTime _ColDtExpiredToTime;


        /// <summary>
        /// PK
        /// </summary>
        [Key2]
        [ProtoMember(1, IsRequired = true)]
        public string CoNvaNoticeGuid
        {
            get { return _CoNvaNoticeGuid; }
            set { _CoNvaNoticeGuid = value; }
        }

        /// <summary>
        /// 公告标题
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string ColNvaTitle
        {
            get { return _ColNvaTitle; }
            set { _ColNvaTitle = value; }
        }

        /// <summary>
        /// 公告时间
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public DateTime ColDtPublicTime
        {
            get { return _ColDtPublicTime; }
            set { _ColDtPublicTime = value; }
        }

        /// <summary>
        /// 公告内容
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public string ColNvaContent
        {
            get { return _ColNvaContent; }
            set { _ColNvaContent = value; }
        }

        /// <summary>
        /// 状态 0:显示 1:隐藏
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int ColIntStatus
        {
            get { return _ColIntStatus; }
            set { _ColIntStatus = value; }
        }

        /// <summary>
        /// 发布人IP
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public string ColNvaIpAddress
        {
            get { return _ColNvaIpAddress; }
            set { _ColNvaIpAddress = value; }
        }

        /// <summary>
        /// 发布人
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public string ColNvaPublicUserGuid
        {
            get { return _ColNvaPublicUserGuid; }
            set { _ColNvaPublicUserGuid = value; }
        }

        /// <summary>
        /// 公告类型 0：普通信息 1：高亮置顶弹框显示
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public int ColIntNoticeType
        {
            get { return _ColIntNoticeType; }
            set { _ColIntNoticeType = value; }
        }

        /// <summary>
        /// 公告过期时间 当公告类型为: 高亮置顶弹框显示时,有效
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public DateTime ColDtExpiredToTime
        {
            get { return _ColDtExpiredToTime; }
            set { _ColDtExpiredToTime = value; }
        }
    }
}
