/*
 * Turns an enum type into a list of value-and-text pairs for display. Each member's text is its
 * Description attribute when present, and its name otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 枚举辅助
    /// </summary>
    public static class CustomEnumHelper
    {
        /// <summary>
        /// 把枚举转成 KeyValuePair&lt;Enum, string&gt; 列表，文本取 [Description]，没有则取名称
        /// </summary>
        public static List<KeyValuePair<Enum, string>> ToList(Type enumType)
        {
            var list = new List<KeyValuePair<Enum, string>>();
            // Entries follow Enum.GetValues order, which sorts by the underlying value rather than
            // by declaration order.
            foreach (Enum value in Enum.GetValues(enumType))
            {
                var field = enumType.GetField(value.ToString());
                var attrs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                string text = attrs.Length > 0 ? ((DescriptionAttribute)attrs[0]).Description : value.ToString();
                list.Add(new KeyValuePair<Enum, string>(value, text));
            }
            return list;
        }
    }
}
