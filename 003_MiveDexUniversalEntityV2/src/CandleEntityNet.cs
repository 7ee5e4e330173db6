using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// K线传输实体
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class CandleEntityNet : IIPlatformEntity
    {
        /// <summary>
        /// 开盘价
        /// </summary>
        [ProtoMember(1)]
        public float O { get; set; }

        /// <summary>
        /// 最高价
        /// </summary>
        [ProtoMember(2)]
        public float H { get; set; }

        /// <summary>
        /// 最低价
        /// </summary>
        [ProtoMember(3)]
        public float L { get; set; }

        /// <summary>
        /// 收盘价
        /// </summary>
        [ProtoMember(4)]
        public float C { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [ProtoMember(5)]
        public DateTime T { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [ProtoMember(6)]
        public int S { get; set; }
    }
}
