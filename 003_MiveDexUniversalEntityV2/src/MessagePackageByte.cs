using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 以字节传输的数据包（如报表的 DataTable）
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class MessagePackageByte
    {
        /// <summary>
        /// 数据表标示
        /// </summary>
        [ProtoMember(1)]
        public TsNetDataTablesType TablesTypes { get; set; }

        /// <summary>
        /// 数据内容
        /// </summary>
        [ProtoMember(2)]
        public byte[] MessageBody { get; set; }
    }
}
