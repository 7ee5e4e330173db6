using System;

namespace MiveDex.UniversalEntityV2
{

    /// <summary>
    /// 这个类统一管理 KhDataTablesType 和 Linx IModel 之间的映射
    /// </summary>
    /// <remarks>E.g：
    /// 由于某些访问特性的关系，我们无法直接操作对象的属性，可以用该类协助完成
    /// </remarks>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class MappingAttribute : Attribute
    {
        /// <summary>
        /// This is set once through the constructor. The private setter keeps the mapping fixed
        /// after the attribute is applied.
        /// </summary>
        private TsNetDataTablesType _netdtype;

        /// <summary>
        /// 映射值
        /// </summary>
        public TsNetDataTablesType MappingValue
        {
            get
            {
                return _netdtype;
            }
            private set
            {
                _netdtype = value;
            }
        }

        /// <summary>
        /// Mapping构造函数
        /// </summary>
        /// <param name="value"></param>
        public MappingAttribute(TsNetDataTablesType value)
        {
            // There is no parameterless constructor, so every use of the attribute on a field must
            // name a TsNetDataTablesType value.
            MappingValue = value;
        }
    }
}
