/*
 * Attribute for properties whose Enabled flag marks whether the property maps to a data-table
 * column. Enabled is true unless it is set otherwise.
 */
using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 标注属性是否对应数据表的列
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DataColumnAttribute : Attribute
    {
        private bool _enabled = true;

        /// <summary>
        /// 是否为数据列
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
    }
}
