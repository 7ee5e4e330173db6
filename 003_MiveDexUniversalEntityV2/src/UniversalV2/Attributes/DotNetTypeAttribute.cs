/*
 * Attribute for enum fields that stores a Type passed to its constructor. The Type property cannot
 * be set from outside the class.
 */
using System;

namespace MiveDex.UniversalV2.Attributes
{
    /// <summary>
    /// 标注枚举值对应的 .NET 类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DotNetTypeAttribute : Attribute
    {
        public DotNetTypeAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }
}
