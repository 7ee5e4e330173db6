using System.Drawing;
using System.Windows.Forms;

namespace MiveDex.UI.Style
{
    /// <summary>
    /// XP 风格按钮：可选配色方案，鼠标悬停显示提示文字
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

        private readonly ToolTip _toolTip = new ToolTip();
        private bool _defaultScheme = true;
        private Schemes _scheme;
        private string _hint = "";

        public ButtonXp()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// true 时使用系统默认外观，不套用 Scheme
        /// </summary>
        public bool DefaultScheme
        {
            get { return _defaultScheme; }
            set
            {
                _defaultScheme = value;
                ApplyScheme();
            }
        }

        public Schemes Scheme
        {
            get { return _scheme; }
            set
            {
                _scheme = value;
                ApplyScheme();
            }
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        public string Hint
        {
            get { return _hint; }
            set
            {
                _hint = value ?? "";
                _toolTip.SetToolTip(this, _hint);
            }
        }

        private void ApplyScheme()
        {
            if (_defaultScheme)
            {
                return;
            }
            switch (_scheme)
            {
                case Schemes.OliveGreen:
                    BackColor = Color.FromArgb(220, 228, 190);
                    break;
                case Schemes.Silver:
                    BackColor = Color.FromArgb(232, 232, 240);
                    break;
                default:
                    BackColor = Color.FromArgb(200, 220, 250);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
