using System.Windows.Forms;

namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// 数字输入框：指标参数只接受数字
    /// </summary>
    public class TextBoxEx : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits and control keys (backspace, paste) pass; any other character is dropped.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            base.OnKeyPress(e);
        }
    }
}
