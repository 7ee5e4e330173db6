using MiveDex.UniversalV2.Attributes;
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// K线类型
    /// </summary>
    [Serializable]
    [Flags]
    [ProtoContract]
    public enum CandleKind
    {
        /// <summary>
        /// 1分钟
        /// </summary>
        [Mapping(TsNetDataTablesType.M1History)]
        [ProtoEnum(Name = "M1", Value = 1)]
        M1 = 1,

        /// <summary>
        /// 5分钟
        /// </summary>
        [Mapping(TsNetDataTablesType.M5History)]
        [ProtoEnum(Name = "M5", Value = 2)]
        M5 = 2,

        /// <summary>
        /// 15分钟
        /// </summary>
        [ProtoEnum(Name = "M15", Value = 3)]
        [Mapping(TsNetDataTablesType.M15History)]
        M15 = 3,

        /// <summary>
        /// 30分钟
        /// </summary>
        [Mapping(TsNetDataTablesType.M30History)]
        [ProtoEnum(Name = "M30", Value = 4)]
        M30 = 4,

        /// <summary>
        /// 1小时
        /// </summary>
        [Mapping(TsNetDataTablesType.H1History)]
        [ProtoEnum(Name = "H1", Value = 5)]
        H1 = 5,

        /// <summary>
        /// 2小时
        /// </summary>
        [Mapping(TsNetDataTablesType.H2History)]
        [ProtoEnum(Name = "H2", Value = 6)]
        H2 = 6,

        /// <summary>
        /// 4小时
        /// </summary>
        [ProtoEnum(Name = "H4", Value = 7)]
        [Mapping(TsNetDataTablesType.H4History)]
        H4 = 7,

        /// <summary>
        /// 天
        /// </summary>
        [Mapping(TsNetDataTablesType.D1History)]
        [ProtoEnum(Name = "D", Value = 8)]
        D1 = 8, //D

        /// <summary>
        /// 周
        /// </summary>
        [Mapping(TsNetDataTablesType.WHistory)]
        [ProtoEnum(Name = "W", Value = 9)]
        W = 9, //W

        /// <summary>
        /// 月
        /// </summary>
        [Mapping(TsNetDataTablesType.MnHistory)]
        [ProtoEnum(Name = "MN", Value = 10)]
        Mn = 10, //MN
    }
}
