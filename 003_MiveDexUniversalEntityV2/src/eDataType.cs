using System;
using MiveDex.UniversalV2.Attributes;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 数据类型
    /// </summary>
    public enum eDataType
    {
        /// <summary>
        /// 对象格式
        /// </summary>
        [DotNetType(typeof(Object))]
        Object,

        /// <summary>
        /// 布尔
        /// </summary>
        [DotNetType(typeof(Boolean))]
        Boolean,

        /// <summary>
        /// 浮点
        /// </summary>
       [DotNetType(typeof(Single))]
        Float,

        /// <summary>
        /// 双浮点
        /// </summary>
        [DotNetType(typeof(Double))]
        Double,

        /// <summary>
        /// 十进制
        /// </summary>
        [DotNetType(typeof(Decimal))]
        Decimal,

        /// <summary>
        /// 8位数值
        /// </summary>
        [DotNetType(typeof(Byte))]
        Byte,

        /// <summary>
        /// 16位数值
        /// </summary>
        [DotNetType(typeof(Int16))]
        Int16,

        /// <summary>
        /// 32位数值
        /// </summary>
        [DotNetType(typeof(Int32))]
        Int32,

        /// <summary>
        /// 64位数值
        /// </summary>
        [DotNetType(typeof(Int64))]
        Int64,

        /// <summary>
        /// 文本
        /// </summary>
        [DotNetType(typeof(string))]
        String,
      
        /// <summary>
        /// GUID
        /// </summary>
        [DotNetType(typeof(Guid))]
        Guid,

        /// <summary>
        /// 日期时间
        /// </summary>
        [DotNetType(typeof(DateTime))]
        DateTime,

       /// <summary>
       /// Binary and Image both map to byte[], so looking up the eDataType from a .NET type cannot
       /// tell them apart, and the first match wins. Only the reverse lookup, from member to type,
       /// is one-to-one for these two members. Members carry no explicit values, so each number is
       /// its position in the list, from Object at 0 to Image at 13. Reordering the list changes
       /// the stored or sent number for every member after the change.
       /// </summary>
       [DotNetType(typeof(byte[]))]
        Binary,

        /// <summary>
        /// Keep Image last, and add any new member after it, so that the positional numbers of the
        /// existing members do not shift.
        /// </summary>
        [DotNetType(typeof(byte[]))]
        Image

    }
}
