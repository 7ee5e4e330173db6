/*
 * Carries a report request: report type, account id, a date range, paging and a login agent id,
 * under fixed protobuf tags 1 to 7. SkipConstructor means a deserialized instance gets none of the
 * defaults set in this class. The account-summary type and the page values 1 and 20 therefore
 * apply only to objects built with new.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace MiveDex.UniversalEntityV2.Net
{
    /// <summary>
    /// Field initializers run inside the constructor, so SkipConstructor bypasses the initializers
    /// of 1 and 20 as well as the constructor body.
    /// </summary>
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    [Serializable()]
    public sealed class NetRequestUserClientReport: MiveDex.UniversalV2.IPlatformBase
    {
        private ClientReportRequestType _mReportRequestType;

        public NetRequestUserClientReport()
        {
            _mReportRequestType = ClientReportRequestType.AccountSummaryReport;
        }

        [ProtoMember(1, IsRequired = true)]
        public ClientReportRequestType ReportRequestType
        {
            get { return _mReportRequestType; }
            set { _mReportRequestType = value; }
        }
        private string _userId;//	请求账户GUID

        [ProtoMember(2, IsRequired = true)]
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private DateTime _end;//	结束日期 【可空】 若为空只返回当日记录

        [ProtoMember(3, IsRequired = true)]
        public DateTime End
        {
            get { return _end; }
            set { _end = value; }
        }

        private DateTime _begin;//	起始日期 空则返回结束日期当天记录 必填   

        [ProtoMember(4, IsRequired = true)]
        public DateTime Begin
        {
            get { return _begin; }
            set { _begin = value; }
        }

        private int _mRequestPage = 1;
        /// <summary>
        /// IsRequired makes protobuf-net write the value even when it equals 1, so the DefaultValue
        /// attribute does not drop the field from the message.
        /// </summary>
        [ProtoMember(5, IsRequired = true), DefaultValue(1)]
        public int PageIndex
        {
            get { return _mRequestPage; }
            set { _mRequestPage = value; }
        }

        private int _mPageSize = 20;
        [ProtoMember(6, IsRequired = true)]
        [DefaultValue(20)]
        public int PageSize
        {
            get { return _mPageSize; }
            set { _mPageSize = value; }
        }


        private string _LoginAgentID;
        [ProtoMember(7, IsRequired = true)]
        public string LoginAgentID
        {
            get { return _LoginAgentID; }
            set { _LoginAgentID = value; }
        }
    }
}
