/*
 * Paging bar that keeps a current page between 1 and a page count and reports page moves to its
 * host. The host calls UserPageInit with a page size and record total to set _lastPage, then the
 * four buttons change _currentPage and pass the new number through ViewAndChPage to
 * PageChangeHandle. _currentPage is kept across UserPageInit calls and is reset only when it
 * exceeds the new count; before the first call _lastPage is 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiveDex.UI.Style;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    internal class UserPage : UserControl
    {
        //这是一个分页控件用于统计整个分了多少页
        private int _currentPage = 1;
        private int _lastPage;
        private IContainer components;
        private ButtonXp btnFristPage;
        private ButtonXp btnForwardPage;
        private ButtonXp btnNextPage;
        private ButtonXp btnLastPage;
        private Label label1;

        public UserPage()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     计算总页数
        /// </summary>
        public void UserPageInit(int pageSize, int pTotalCount)
        {
            //每页显示多少数量
            int tRecPageNum = pageSize;
            //总共有多少条记录
            int tTotalCount = pTotalCount;
            // Ceiling division: pageSize 10 and 25 records give 2, plus one for the remainder of
            // 5, so 3 pages; 0 records give 0 pages. pageSize must not be 0.
            int tPageNum = tTotalCount / tRecPageNum;
            if (tTotalCount % tRecPageNum > 0)
            {
                tPageNum++;
            }
            _lastPage = tPageNum;
            // _currentPage goes back to 1 when it lies beyond the new page count.
            if (_currentPage > _lastPage)
            {
                _currentPage = 1;
            }
            label1.Text = string.Format("当前第{0}/共{1}页", _currentPage, _lastPage);
        }

        /// <summary>
        ///     页数修改触发方法
        /// </summary>
        private void ViewAndChPage(int pageNum)
        {
            // The label update and the event both need a subscriber; without one a click still
            // changes _currentPage but the label keeps its old text.
            if (PageChangeHandle != null)
            {
                label1.Text = string.Format("当前第{0}/共{1}页", pageNum, _lastPage);
                PageChangeHandle(pageNum);
            }
        }

        public event Action<int> PageChangeHandle;

        private void btnFristPage_Click(object sender, EventArgs e)
        {
            //首页
            _currentPage = 1;
            ViewAndChPage(1);
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            //最后页
            _currentPage = _lastPage;
            ViewAndChPage(_lastPage);
        }

        private void btnForwardPage_Click(object sender, EventArgs e)
        {
            //上一页
            _currentPage--;
            // Clamps at the lower end: from page 1 the decrement gives 0, which is set back to 1,
            // and the event is raised again for page 1.
            if (_currentPage <= 1)
            {
                _currentPage = 1;
            }
            ViewAndChPage(_currentPage);
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            //下一页
            _currentPage++;
            // Clamps at the upper end: with 5 pages, page 5 becomes 6 and is set back to 5.
            if (_currentPage >= _lastPage)
            {
                _currentPage = _lastPage;
            }
            ViewAndChPage(_currentPage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// label1 starts with no text until UserPageInit or a page click fills it in.
        /// </summary>
        private void InitializeComponent()
        {
            btnLastPage = new ButtonXp();
            btnNextPage = new ButtonXp();
            btnForwardPage = new ButtonXp();
            btnFristPage = new ButtonXp();
            label1 = new Label();
            SuspendLayout();
            // btnLastPage
            btnLastPage.BackColor = Color.FromArgb(0, 240, 240, 240);
            btnLastPage.DefaultScheme = true;
            btnLastPage.DialogResult = DialogResult.None;
            btnLastPage.Hint = "";
            btnLastPage.Location = new Point(471, 3);
            btnLastPage.Name = "btnLastPage";
            btnLastPage.Scheme = default(ButtonXp.Schemes);
            btnLastPage.Size = new Size(130, 22);
            btnLastPage.TabIndex = 3;
            btnLastPage.Text = "尾页";
            btnLastPage.Click += btnLastPage_Click;
            // btnNextPage
            btnNextPage.BackColor = Color.FromArgb(0, 240, 240, 240);
            btnNextPage.DefaultScheme = true;
            btnNextPage.DialogResult = DialogResult.None;
            btnNextPage.Hint = "";
            btnNextPage.Location = new Point(326, 3);
            btnNextPage.Name = "btnNextPage";
            btnNextPage.Scheme = default(ButtonXp.Schemes);
            btnNextPage.Size = new Size(130, 22);
            btnNextPage.TabIndex = 2;
            btnNextPage.Text = "下一页";
            btnNextPage.Click += btnNextPage_Click;
            // btnForwardPage
            btnForwardPage.BackColor = Color.FromArgb(0, 240, 240, 240);
            btnForwardPage.DefaultScheme = true;
            btnForwardPage.DialogResult = DialogResult.None;
            btnForwardPage.Hint = "";
            btnForwardPage.Location = new Point(176, 3);
            btnForwardPage.Name = "btnForwardPage";
            btnForwardPage.Scheme = default(ButtonXp.Schemes);
            btnForwardPage.Size = new Size(130, 22);
            btnForwardPage.TabIndex = 1;
            btnForwardPage.Text = "上一页";
            btnForwardPage.Click += btnForwardPage_Click;
            // btnFristPage
            btnFristPage.BackColor = Color.FromArgb(0, 240, 240, 240);
            btnFristPage.DefaultScheme = true;
            btnFristPage.DialogResult = DialogResult.None;
            btnFristPage.Hint = "";
            btnFristPage.Location = new Point(13, 3);
            btnFristPage.Name = "btnFristPage";
            btnFristPage.Scheme = default(ButtonXp.Schemes);
            btnFristPage.Size = new Size(145, 23);
            btnFristPage.TabIndex = 0;
            btnFristPage.Text = "第一页";
            btnFristPage.Click += btnFristPage_Click;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(637, 9);
            label1.Name = "label1";
            label1.Size = new Size(0, 12);
            label1.TabIndex = 4;
            // UserPage
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(btnLastPage);
            Controls.Add(btnNextPage);
            Controls.Add(btnForwardPage);
            Controls.Add(btnFristPage);
            Name = "UserPage";
            Size = new Size(931, 30);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
