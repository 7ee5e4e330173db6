/*
 * A read-only, single-row-selection DataGridView that numbers its rows in the row header, extends
 * the column grid lines into the empty space below the last row, and lets a row be dragged to a
 * new position. Both constructors apply the paint styles, then InitializeComponent, then
 * InitStyle. InitStyle runs last so its values override the designer ones, such as row height 26
 * over 23 and dark orange selection over the system highlight. A drag starts in the CellMouseMove
 * handler with the row as data, and DragDrop reinserts the row at the row found by
 * GetRowFromPoint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    public class GridBase : DataGridView
    {
        private System.ComponentModel.IContainer components;

        public GridBase()
        {
            // Double buffering with all painting done in WM_PAINT keeps the drawn row numbers and
            // filler lines from flickering on resize.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            InitStyle();
        }

        /// <summary>
        /// Adding the grid to the container means it is disposed when the container is disposed.
        /// </summary>
        public GridBase(System.ComponentModel.IContainer container)
        {
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
            InitStyle();
        }

        #region  private Methods
        private void InitStyle()
        {
            #region Style

            // 禁用自动列宽
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // 设置行头宽度为25
            this.RowHeadersWidth = 25;
            // 设置默认行高
            this.RowTemplate.Height = 26;
            // 设置最小行高
            this.RowTemplate.MinimumHeight = 24;
            this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // 设置交替行的背景色
            this.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
            // 设置背景色为白色
            this.BackgroundColor = Color.White;
            // 设置列头的文字对齐方式
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 设置默认文字对齐方式
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 设置选择BackColor
            this.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            // 设置选择ForeColor
            this.DefaultCellStyle.SelectionForeColor = Color.White;
            // 禁用自动生成列
            this.AutoGenerateColumns = false;
            // 禁用增加新行
            this.AllowUserToAddRows = false;

            // Editing, adding and deleting are all off, so rows change only through code or the
            // drag-and-drop reorder.
            this.ReadOnly = true;

            this.AllowUserToDeleteRows = false;

            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.MultiSelect = false;

            #endregion

            // Turned off so the headers use the grid's own header cell styles instead of the
            // system visual style.
            this.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// Drag events give screen coordinates, so each row's display rectangle is converted to
        /// screen space before testing. A row that is not currently displayed gets an empty
        /// rectangle and never matches. Returns -1 over the header or the blank area below the
        /// rows.
        /// </summary>
        private int GetRowFromPoint(int x, int y)
        {
            for (int i = 0; i < this.RowCount; i++)
            {
                System.Drawing.Rectangle rec = GetRowDisplayRectangle(i, false);
                if (this.RectangleToScreen(rec).Contains(x, y))
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region Event Handle
        private void GridBase_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A move drag starts whenever the left button is held while the mouse moves over a
            // data row. Row index -1 is the column header and is excluded.
            if (e.Clicks < 2)
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    if (e.RowIndex > -1)
                    {
                        this.DoDragDrop(this.Rows[e.RowIndex],
                        System.Windows.Forms.DragDropEffects.Move);
                    }
        }

        private void GridBase_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The row is removed and then reinserted at the target index. For example, with rows A
            // to E, dropping A onto D (index 3) gives B C D A E. A drop outside any row, or one
            // carrying anything other than a DataGridViewRow, is ignored.
            int rowIndex = GetRowFromPoint(e.X, e.Y);
            if (rowIndex >= 0 &&
                e.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                DataGridViewRow row =
                    (DataGridViewRow)e.Data.GetData(typeof(DataGridViewRow));
                Rows.Remove(row);
                Rows.Insert(rowIndex, row);
                // The index is kept inside the collection, then the selection and current cell
                // move to the moved row so the highlight follows it.
                if (Rows.Count <= rowIndex)
                    rowIndex = Rows.Count - 1;
                Rows[rowIndex].Selected = true;
                CurrentCell = Rows[rowIndex].Cells[0];
            }
        }

        private void GridBase_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Every drag is accepted as a move, and DragDrop decides whether the data can be used.
            e.Effect = DragDropEffects.Move;
        }

        #endregion

        #region  Override
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            Rectangle rectangle;
            Point point = e.RowBounds.Location;
            // The text area is the row header minus a 4-pixel right margin, so with the width of
            // 25 the number is right-aligned in 21 pixels. Row index 0 is shown as 1.
            rectangle = new Rectangle(point.X, e.RowBounds.Location.Y, RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(CultureInfo.InvariantCulture),
                RowHeadersDefaultCellStyle.Font, rectangle, RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }


        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (Rows.Count > 0)
            {
                int headerHeight = ColumnHeadersHeight;
                int rowsHeight = Rows.GetRowsHeight(DataGridViewElementStates.Visible);
                int height = Height;
                Rows.GetLastRow(DataGridViewElementStates.Visible);
                int columnCount = Columns.Count;
                // Blank space exists only when the header plus the visible rows are shorter than
                // the control. Lines then run from the bottom of the last row to the bottom of the
                // control at each visible column's right edge. For example, a row header of 25 and
                // columns of 60 and 80 give lines at 25, 85 and 165.
                if (headerHeight + rowsHeight < height)
                {
                    using (SolidBrush brush = new SolidBrush(GridColor))
                    {
                        using (Pen gridLinePen = new Pen(brush))
                        {
                            int x;
                            if (RowHeadersVisible)
                            {
                                x = RowHeadersWidth;
                                e.Graphics.DrawLine(gridLinePen, x, (headerHeight + rowsHeight), x, height);
                            }
                            else
                            {
                                x = 1;
                            }
                            for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
                            {
                                if (Columns[columnIndex].Visible)
                                {
                                    x += Columns[columnIndex].Width;
                                    e.Graphics.DrawLine(gridLinePen, x, (headerHeight + rowsHeight), x, height);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 只读文本列：绑定属性 pProperty，列名为 "Column" + pProperty
        /// </summary>
        protected static DataGridViewTextBoxColumn NewColumn(string pProperty, string pHeader, int pWidth, string pFormat)
        {
            var column = new DataGridViewTextBoxColumn
            {
                DataPropertyName = pProperty,
                HeaderText = pHeader,
                Name = "Column" + pProperty,
                MinimumWidth = 40,
                Width = pWidth,
                ReadOnly = true
            };
            // pFormat becomes the column's default cell format, for example "N2" to show two
            // decimals.
            column.DefaultCellStyle.Format = pFormat;
            return column;
        }

        /// <summary>
        /// 发送订单操作请求，发送失败时提示用户重试 pOperation 操作
        /// </summary>
        protected static void SendOrderRequest<T>(T pRequest, string pOperation) where T : class, MiveDex.UniversalV2.IPlatformBase, new()
        {
            // Only a false result from SendMessage is reported. Nothing is returned, so callers
            // cannot tell whether the request went out.
            if (!SocketManager.Instance.SendMessage(pRequest))
            {
                MessageBox.Show("你的网络出现异常,请重试" + pOperation + "操作;", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region "Component Desinger generated code"

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            //dataGridViewCellStyle1
            //
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DefaultCellStyle = dataGridViewCellStyle1;
            this.MultiSelect = false;
            this.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.RowTemplate.Height = 23;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ShowCellErrors = false;
            this.ShowCellToolTips = false;
            this.ShowEditingIcon = false;
            this.ShowRowErrors = false;
            this.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridBase_CellMouseMove);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.GridBase_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.GridBase_DragEnter);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
