/*
 * Fills ${name} placeholders in a template string with values given to SetValue. Names are looked
 * up only when Process runs, so values can be set in any order and Process can run repeatedly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MiveDex.UPracticalClientV2.TemplateEngine
{
    /// <summary>
    /// 简单模板：把模板中的 ${名称} 替换为 SetValue 设置的值
    /// </summary>
    public class TemplateManager
    {
        private readonly string _template;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public TemplateManager(string template)
        {
            _template = template;
        }

        /// <summary>
        /// 从文件读取模板（UTF-8）
        /// </summary>
        public static TemplateManager FromFile(string path)
        {
            return new TemplateManager(File.ReadAllText(path, Encoding.UTF8));
        }

        public void SetValue(string name, object value)
        {
            _values[name] = value;
        }

        /// <summary>
        /// 生成结果，未设置的名称替换为空
        /// </summary>
        public string Process()
        {
            var result = new StringBuilder();
            int pos = 0;
            while (true)
            {
                int start = _template.IndexOf("${", pos, StringComparison.Ordinal);
                int end = start < 0 ? -1 : _template.IndexOf('}', start + 2);
                // There is no further complete placeholder here, so a ${ without a closing } is
                // copied literally with the rest of the text.
                if (end < 0)
                {
                    result.Append(_template, pos, _template.Length - pos);
                    return result.ToString();
                }
                result.Append(_template, pos, start - pos);
                object value;
                // The name is everything between ${ and }, spaces included. For "Hi ${who}!" with
                // who set to "Bob" the result is "Hi Bob!"; with who unset it is "Hi !".
                if (_values.TryGetValue(_template.Substring(start + 2, end - start - 2), out value))
                {
                    // A null value adds nothing, since Convert.ToString returns an empty string
                    // for null.
                    result.Append(Convert.ToString(value));
                }
                pos = end + 1;
            }
        }
    }
}
