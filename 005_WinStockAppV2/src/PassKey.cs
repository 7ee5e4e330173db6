/*
 * An on-screen keyboard window placed at a given screen point. It builds rows of character buttons
 * plus case, backspace, clear and close keys, and every key edits the target text box directly.
 * The window closes when it loses activation, so clicking anywhere else dismisses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinStockAppV2
{
    /// <summary>
    /// 软键盘：按键输入到指定的文本框，离开窗口即关闭
    /// </summary>
    public class PassKey : Form
    {
        private static readonly string[] KeyRows = { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm" };
        private const int KeySize = 28;
        private readonly TextBox _textBox;
        private bool _upper; //大写

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="x">窗口左上角横坐标(屏幕)</param>
        /// <param name="y">窗口左上角纵坐标(屏幕)</param>
        /// <param name="textBox">输入的文本框</param>
        public PassKey(int x, int y, TextBox textBox)
        {
            _textBox = textBox;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(x, y);
            Text = @"软键盘";
            // The window is eleven keys wide and five rows high, with a 4-pixel margin on each
            // side: 28 * 11 + 8 = 316 by 28 * 5 + 8 = 148.
            ClientSize = new Size(KeySize * 11 + 8, KeySize * 5 + 8);
            for (int row = 0; row < KeyRows.Length; row++)
            {
                for (int col = 0; col < KeyRows[row].Length; col++)
                {
                    // Each row shifts right by another half key. For example, row 1, column 0 sits
                    // at x = 4 + 0 + 14 = 18, y = 32.
                    AddKey(KeyRows[row][col].ToString(), 4 + col * KeySize + row * KeySize / 2, 4 + row * KeySize, KeySize, Key_Click);
                }
            }
            AddKey(@"大写", 4, 4 + 4 * KeySize, KeySize * 2, (o, e) => ChangeCase());
            // Removes the last character of the whole text, regardless of the caret position or
            // any selection.
            AddKey(@"←", 4 + 2 * KeySize, 4 + 4 * KeySize, KeySize * 2, (o, e) =>
            {
                if (_textBox.Text.Length > 0)
                {
                    _textBox.Text = _textBox.Text.Substring(0, _textBox.Text.Length - 1);
                }
            });
            AddKey(@"清空", 4 + 4 * KeySize, 4 + 4 * KeySize, KeySize * 2, (o, e) => _textBox.Clear());
            // The close key sits at column 9 of the last row, apart from the double-width keys at
            // columns 0, 2 and 4.
            AddKey(@"关闭", 4 + 9 * KeySize, 4 + 4 * KeySize, KeySize * 2, (o, e) => Close());
            Deactivate += (o, e) => Close();
        }

        private void AddKey(string text, int left, int top, int width, EventHandler click)
        {
            // TabStop false keeps the keys out of the tab order.
            var key = new Button { Text = text, Location = new Point(left, top), Size = new Size(width, KeySize), TabStop = false };
            key.Click += click;
            Controls.Add(key);
        }

        /// <summary>
        /// 字符键：在文本末尾加上按键字符
        /// </summary>
        private void Key_Click(object sender, EventArgs e)
        {
            // Appends at the end of the text, whatever the caret position. It types the button's
            // text, so the current case is used.
            _textBox.AppendText(((Button)sender).Text);
        }

        /// <summary>
        /// 切换字母大小写
        /// </summary>
        private void ChangeCase()
        {
            _upper = !_upper;
            foreach (Control key in Controls)
            {
                // Only single-letter keys change case. Digits, the arrow and the two-character
                // keys such as 大写 are left alone.
                if (key.Text.Length == 1 && char.IsLetter(key.Text[0]))
                {
                    key.Text = _upper ? key.Text.ToUpperInvariant() : key.Text.ToLowerInvariant();
                }
            }
        }
    }
}
