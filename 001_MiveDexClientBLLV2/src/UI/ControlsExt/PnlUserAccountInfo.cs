using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 用户信息：显示登录账户及资金情况，数据来自 OrdersViewHost 的账户推送与持仓汇总。
    /// </summary>
    public class PnlUserAccountInfo : UserControl
    {
        /// <summary>
        /// 显示的项目及其标题，顺序即显示顺序
        /// </summary>
        private static readonly KeyValuePair<OrderInfoExpUiTypes, string>[] Captions =
        {
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.UserId, "登录Id："),
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.AccountName, "账户名："),
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.UserName, "用户名："),
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.AmountOfMoney, "可用预付款："),
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.OccupiedCapital, "已订预付款："),
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.FrozenCapital, "委托冻结预付款："),
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.OpenPositionsCommission, "加工费："),
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.PositionsInInterest, "仓息："),
            new KeyValuePair<OrderInfoExpUiTypes, string>(OrderInfoExpUiTypes.DyncAccountBalances, "浮动盈亏：")
        };

        private readonly Dictionary<OrderInfoExpUiTypes, Label> _mValueLabels = new Dictionary<OrderInfoExpUiTypes, Label>();
        private TableLayoutPanel tableLayoutPanel1;

        private delegate void InvokeUiRefreshHandle(DictionaryEx<OrderInfoExpUiTypes> e);

        public PnlUserAccountInfo()
        {
            InitializeComponent();
            foreach (var caption in Captions)
            {
                var value = new Label { AutoSize = true, ForeColor = Color.Blue, Font = new Font("Verdana", 9F, FontStyle.Bold) };
                tableLayoutPanel1.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Right, Text = caption.Value });
                tableLayoutPanel1.Controls.Add(value);
                _mValueLabels.Add(caption.Key, value);
            }
        }

        /// <summary>
        /// 刷新账户数据：只更新字典中带的项目，金额保留两位小数；可在任意线程调用
        /// </summary>
        public void UiRefresh(DictionaryEx<OrderInfoExpUiTypes> pData)
        {
            if (pData == null) return;
            if (InvokeRequired)
            {
                BeginInvoke(new InvokeUiRefreshHandle(UiRefresh), new object[] { pData });
                return;
            }
            foreach (OrderInfoExpUiTypes key in pData.Keys)
            {
                Label label;
                if (!_mValueLabels.TryGetValue(key, out label)) continue;
                object value = pData[key].Value;
                label.Text = value is decimal ? string.Format("{0:0.00}", value) : string.Format("{0}", value);
                // 浮动盈亏：盈利红色，亏损绿色，零为蓝色
                if (key == OrderInfoExpUiTypes.DyncAccountBalances && value is decimal)
                    label.ForeColor = (decimal)value > 0 ? Color.Red : (decimal)value < 0 ? Color.Green : Color.Blue;
            }
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Location = new System.Drawing.Point(20, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            // 
            // PnlUserAccountInfo
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PnlUserAccountInfo";
            this.Size = new System.Drawing.Size(400, 240);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
