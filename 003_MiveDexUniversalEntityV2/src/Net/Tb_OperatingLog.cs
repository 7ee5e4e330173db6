/*
 * Holds one operation log record: who acted, from where, what was done, when, with what outcome,
 * and type codes for the operation and the client. It implements IIPlatformEntity, so it fits
 * lists typed that way, such as DataSegment.Items. Its contract serializes the private fields
 * directly rather than going through the properties.
 */
using MiveDex.UniversalV2;
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2.Net
{
    /// <summary>
    /// AllFields makes protobuf-net serialize every private field under tags it derives itself.
    /// Adding, removing or renaming a field can therefore change the wire layout that both ends
    /// must share. SkipConstructor leaves fields at zero or null until data arrives.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields, SkipConstructor = true)]
    [Serializable()]
    public sealed class Tb_OperatingLog : IIPlatformEntity
    {
        private int _logId;
        private DateTime _logTime;
        private string _logUserId;
        private string _logUserGuid;
        private string _logUserName;
        private string _logContent;
        private int _logStatus;
        private string _logIpAddress;
        private string _logRemark;
        private int _logTypeId;
        private int _logClientType;

        /// <summary>
        /// The serializer does not use these property setters. It reads and writes the backing
        /// fields directly.
        /// </summary>
        public int LogId { get { return _logId; } set { _logId = value; } }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime LogTime { get { return _logTime; } set { _logTime = value; } }

        /// <summary>
        /// 操作用户
        /// </summary>
        public string LogUserId { get { return _logUserId; } set { _logUserId = value; } }
        /// <summary>
        /// 操作用户
        /// </summary>
        public string LogUserGuid { get { return _logUserGuid; } set { _logUserGuid = value; } }
        /// <summary>
        /// 操作用户
        /// </summary>
        public string LogUserName { get { return _logUserName; } set { _logUserName = value; } }
        /// <summary>
        /// 操作内容
        /// </summary>
        public string LogContent { get { return _logContent; } set { _logContent = value; } }
        /// <summary>
        /// 操作状态（成功1，失败0，未确定2）
        /// </summary>
        public int LogStatus { get { return _logStatus; } set { _logStatus = value; } }
        /// <summary>
        /// 操作地址
        /// </summary>
        public string LogIpAddress { get { return _logIpAddress; } set { _logIpAddress = value; } }
        /// <summary>
        /// 备注
        /// </summary>
        public string LogRemark { get { return _logRemark; } set { _logRemark = value; } }
        /// <summary>
        /// 操作类型Id
        /// </summary>
        public int LogTypeId { get { return _logTypeId; } set { _logTypeId = value; } }
        /// <summary>
        /// 客户端类型
        /// </summary>
        public int LogClientType { get { return _logClientType; } set { _logClientType = value; } }
    }
}
