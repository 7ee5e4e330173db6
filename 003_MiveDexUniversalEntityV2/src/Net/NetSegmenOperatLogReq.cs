/*
 * Requests operation log entries for a time window and a log type. The constructor fills the
 * request id with a fresh hex GUID. Both time getters cut the stored value to whole minutes, and
 * serialization reads through those getters, so the wire carries minute precision.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2.Net
{
    [ProtoContract(SkipConstructor = true)]
    [Serializable()]
    public sealed class NetSegmenOperatLogReq : MiveDex.UniversalV2.IPlatformBase
    {
        //获取日志开始时间
        private DateTime _dateTimeFrom;
        [ProtoMember(1, IsRequired = true)]
        public DateTime GetLogFormatFrom
        {
            // Formats to minutes and parses back, so 14:35:27.5 comes out as 14:35:00, and the
            // result's Kind is Unspecified.
            get {
                return DateTime.Parse(_dateTimeFrom.ToString("yyyy-MM-dd HH:mm"));
            }
            set { _dateTimeFrom = value; }
        }
        //获取日志结束时间
        private DateTime _dateTimeTo;
        [ProtoMember(3, IsRequired = true)]
        public DateTime GetLogFormatTo { 
            get
            {
                return DateTime.Parse(_dateTimeTo.ToString("yyyy-MM-dd HH:mm"));
            }
            set { _dateTimeTo = value; }
        }
        private int _logType;
        //日志类型
        [ProtoMember(4, IsRequired = true)]
        public int LogType
        {
            get { return _logType; }
            set { _logType = value; }
        }


        private string _requestId;
        /// <summary>
        /// Tag 2 sits between the two time tags. The tag numbers, not the declaration order, fix
        /// the wire layout.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string RequestId
        {
            get
            {
                return _requestId;
            }
            set
            {
                _requestId = value;
            }
        }
        public NetSegmenOperatLogReq()
        {
            RequestId = Guid.NewGuid().ToString("N");
            LogType = 0;
        }
    }
}
