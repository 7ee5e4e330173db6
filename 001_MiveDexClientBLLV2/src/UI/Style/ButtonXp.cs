/*
 * A Button subclass that adds a default-scheme flag, a scheme and a hint, none of which is used in
 * drawing, so it looks like a plain Button.
 */
using System.Windows.Forms;

namespace MiveDex.UI.Style
{
    /// <summary>
    /// XP 风格按钮：配色方案与提示文字只作属性保存，外观为系统默认
    /// </summary>
    public class ButtonXp : Button
    {
        /// <summary>
        /// 配色方案
        /// </summary>
        public enum Schemes
        {
            Blue,
            OliveGreen,
            Silver
        }

        public ButtonXp()
        {
            // Without this style, setting BackColor to a partly transparent colour would throw.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 是否使用默认配色方案
        /// </summary>
        public bool DefaultScheme { get; set; }

        public Schemes Scheme { get; set; }

        /// <summary>
        /// 提示文字
        /// </summary>
        public string Hint { get; set; }
    }
}
