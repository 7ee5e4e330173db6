using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 标注实体的主键属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class Key2Attribute : Attribute
    {
    }
}
