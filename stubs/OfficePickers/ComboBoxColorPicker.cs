// Stand-in for the third-party OfficePickers library (not served by any registry): a combo box
// that shows a swatch of its Color and lets the user choose another through a ColorDialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
    public class ComboBoxColorPicker : ComboBox
    {
        private Color _color = Color.Black;

        public ComboBoxColorPicker()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; Invalidate(); }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // With an item selected the edit part is owner drawn, and so shows the swatch.
            if (SelectedIndex < 0 && Items.Count > 0) SelectedIndex = 0;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            var swatch = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 3, Math.Max(0, e.Bounds.Width - 6), Math.Max(0, e.Bounds.Height - 6));
            using (var brush = new SolidBrush(_color))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(Pens.Gray, swatch);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // The list itself holds nothing to choose: it is closed and the colour dialog opens instead.
            BeginInvoke((MethodInvoker)ChooseColor);
        }

        private void ChooseColor()
        {
            DroppedDown = false;
            using (var dialog = new ColorDialog { Color = _color, FullOpen = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
            }
        }
    }
}
