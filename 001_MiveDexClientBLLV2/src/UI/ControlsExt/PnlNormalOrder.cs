/*
 * Lets the user pick buy or sell and optionally set stop-loss and take-profit prices on a
 * NetPositionOrder supplied by the caller, writing the chosen prices straight onto that object.
 * The constructor clears both prices and Load applies the initial side. After that, the radio
 * buttons drive comboBox1_SelectedIndexChanged, which stores the side in _selectType, raises
 * SelectPosOrderChangeHandle and flips the comparison labels. Ticking a check box copies its
 * numeric value into the order and locks the input, while UpdateStopLossOrProfitImmPrice refreshes
 * the read-only reference prices from a quote for the current side.
 */
namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    using MiveDex.UniversalEntityV2;
    using MiveDex.UniversalEntityV2.ViewModel;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal sealed class PnlNormalOrder : UserControl
    {
        /// <summary>
        /// Used only in Load, where its ask fills the stop-loss text box and its bid the
        /// take-profit one; a null item leaves both boxes as they are.
        /// </summary>
        private readonly ViewStockItem _mItem;
        private readonly SelectDirection _mDirection;
        /// <summary>
        /// Shared with the caller through the NetPositionOrder property; this control writes
        /// StopLossPrice and StopProfitPrice on it, and 0 means that price is not set.
        /// </summary>
        private readonly NetPositionOrder _netPositionOrder;

        private Action<int> _selectPosOrderChangeHandle;
        private decimal _modifyProfitPrice;
        private decimal _modifyLossPrice;
        /// <summary>
        /// Set by Load and the radio handler; any other value makes ChangePriceFix and
        /// UpdateStopLossOrProfitImmPrice leave everything unchanged.
        /// </summary>
        private int _selectType;//当前操作的类型:1 多,-1 空
        private CheckBox checkBoxZY;
        private CheckBox checkBoxZS;
        private TextBox textBoxZY;
        private TextBox textBoxZS;
        private Label labelConditionZY;
        private Label labelConditionZS;
        /// <summary>
        /// Accepts 0 to 80000 with two decimals; its value becomes StopProfitPrice when checkBoxZY
        /// is ticked.
        /// </summary>
        private NumericUpDown numericUpDownZY;
        private NumericUpDown numericUpDownZS;

      

        /// <summary>
        /// Raised with 1 for buy or -1 for sell whenever the side is set. Add and remove swap the
        /// delegate in a compare-and-exchange loop that retries if another thread replaced the
        /// field between the read and the swap, so no subscription is lost without a lock.
        /// </summary>
        public event Action<int> SelectPosOrderChangeHandle
        {
            add
            {
                Action<int> previous;
                Action<int> current = _selectPosOrderChangeHandle;
                do
                {
                    previous = current;
                    Action<int> updated = (Action<int>)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<Action<int>>(ref _selectPosOrderChangeHandle, updated, previous);
                }
                while ((object)current != (object)previous);
            }
            remove
            {
                Action<int> previous;
                Action<int> current = _selectPosOrderChangeHandle;
                do
                {
                    previous = current;
                    Action<int> updated = (Action<int>)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<Action<int>>(ref _selectPosOrderChangeHandle, updated, previous);
                }
                while ((object)current != (object)previous);
            }

        }
        public PnlNormalOrder(ViewStockItem pItem, SelectDirection eDirection, NetPositionOrder pNetPositionOrder)
        {
            this.DoubleBuffered = true;
            this._mItem = pItem;
            this._mDirection = eDirection;
            this._netPositionOrder = pNetPositionOrder;
            // The order starts with no stop prices; they become non-zero only when a check box is
            // ticked.
            this._netPositionOrder.StopLossPrice = 0;
            this._netPositionOrder.StopProfitPrice = 0;
            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            this.InitializeComponent();

        }

        public NetPositionOrder NetPositionOrder
        {
            get { return _netPositionOrder; }
        }

        private void PnlNormalOrder_Load(object sender, EventArgs e)
        {
            if (_mItem != null)
            {
                textBoxZS.Text = $"{_mItem.ProductPriceAsk:0.00}";
                textBoxZY.Text = $"{_mItem.ProductPriceBid:0.00}";
            }
            comboBox1.SelectedIndex = _mDirection == SelectDirection.Bid ? 1 : 0;

            if (_mDirection == SelectDirection.Bid)
            {
                radioButtonBid.Checked = _mDirection == SelectDirection.Bid;
            }
            else
            {
                radioButtonAsk.Checked = _mDirection == SelectDirection.Ask;
            }
            // The assignments above can already run comboBox1_SelectedIndexChanged before the
            // radios are final (for Ask, the index change sees Ask unchecked and announces 1), so
            // the side is set again from _mDirection and announced last.
            _selectType = _mDirection == SelectDirection.Bid ? 1 : -1;
            if (_selectPosOrderChangeHandle != null)
            {
                _selectPosOrderChangeHandle(_selectType);
            }

            ChangePriceFix(_selectType);
        }

        /// <summary>
        /// Wired to both the hidden combo box and radioButtonBid.CheckedChanged; because the two
        /// radios share a container, checking either one toggles Bid and lands here. The side is
        /// read from radioButtonAsk, not from the combo index.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            var selectedIndex = radioButtonAsk.Checked ? 0 : 1;
            if (selectedIndex == 0)
            {
                _selectType = -1;
            }
            if (selectedIndex == 1)
            {
                _selectType = 1;
            }
            if (_selectPosOrderChangeHandle != null)
            {
                _selectPosOrderChangeHandle(_selectType);
            }

            ChangePriceFix(_selectType);
        }

        /// <summary>
        /// Sets the comparison signs next to each reference price: for a buy, stop-loss shows &lt;=
        /// and take-profit &gt;=, and for a sell the reverse.
        /// </summary>
        private void ChangePriceFix(int pSelectType)
        {
            switch (pSelectType)
            {
                case -1: //卖出时止损,止盈反转一下
                    _selectType = -1;
                    labelConditionZS.Text = @">=";
                    labelConditionZY.Text = @"<=";
                    break;
                case 1://买入时止损,止盈反转一下
                    _selectType = 1;
                    labelConditionZS.Text = @"<=";
                    labelConditionZY.Text = @">=";
                    break;
            }
        }

        /// <summary>
        /// Handles both check boxes. Both prices are cleared first and rebuilt from the current
        /// ticks, so unticking a box sets its price back to 0. A ticked box copies its value once
        /// and disables the input, so changing a price takes an untick, an edit and a retick.
        /// </summary>
        private void CheckStateChanged(object sender, EventArgs e)
        {
            _netPositionOrder.StopLossPrice = 0;
            _netPositionOrder.StopProfitPrice = 0;

            if (checkBoxZS.Checked)
            {
                _netPositionOrder.StopLossPrice = numericUpDownZS.Value;
                numericUpDownZS.Enabled = false;
            }
            else
            {
                numericUpDownZS.Enabled = true;
            }

            if (checkBoxZY.Checked)
            {
                _netPositionOrder.StopProfitPrice = numericUpDownZY.Value;
                numericUpDownZY.Enabled = false;
            }
            else
            {
                numericUpDownZY.Enabled = true;
            }
        }

        /// <summary>
        /// Refreshes only the read-only reference boxes and leaves the order's stop prices
        /// untouched. For a buy it starts from the quote's ask: ask 100.00, profit distance 5 and
        /// loss distance 3 give take-profit 105.00 and stop-loss 97.00.
        /// </summary>
        public void UpdateStopLossOrProfitImmPrice(ImmediatelyPriceExpand pPrice, TB_CommodityInfo pCommodityInfo)
        {
            if (pPrice != null)
            {
                // Base for a sell: the symbol's bid, or the quote's ask when that bid is null.
                var tCommodityLastPrice = SymbolContainer.Instance.GetSymbolByImmPriceMessageId(pPrice.MessageId).Bid ?? pPrice.Ask;
                var ask = pPrice.Ask;
                if (_selectType == 1)
                {
                    _modifyProfitPrice = ask + pCommodityInfo.Col_Flo_StopProfitDistance;
                    _modifyLossPrice = ask - pCommodityInfo.Col_Flo_StopLossDistance;
                    textBoxZS.Text = String.Format("{0:0.00}", _modifyLossPrice);
                    textBoxZY.Text = String.Format("{0:0.00}", _modifyProfitPrice);
                }

                if (_selectType == -1)
                {
                    // With base 100.00 and the same distances, take-profit is 95.00 and stop-loss
                    // 103.00.
                    _modifyProfitPrice = tCommodityLastPrice - pCommodityInfo.Col_Flo_StopProfitDistance;
                    _modifyLossPrice = tCommodityLastPrice + pCommodityInfo.Col_Flo_StopLossDistance;
                    textBoxZS.Text = String.Format("{0:0.00}", _modifyLossPrice);
                    textBoxZY.Text = String.Format("{0:0.00}", _modifyProfitPrice);
                }

            }
        }



        private IContainer components = null;

        /// <summary>
        /// components holds only designer-created components; the child controls are released by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private Label label1;
        /// <summary>
        /// Hidden at run time; its items put sell at index 0 and buy at index 1, matching the index
        /// Load selects.
        /// </summary>
        private ComboBox comboBox1;
        private RadioButton radioButtonBid;
        private RadioButton radioButtonAsk;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxZY = new System.Windows.Forms.CheckBox();
            this.checkBoxZS = new System.Windows.Forms.CheckBox();
            this.textBoxZY = new System.Windows.Forms.TextBox();
            this.textBoxZS = new System.Windows.Forms.TextBox();
            this.labelConditionZY = new System.Windows.Forms.Label();
            this.labelConditionZS = new System.Windows.Forms.Label();
            this.numericUpDownZY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownZS = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.radioButtonBid = new System.Windows.Forms.RadioButton();
            this.radioButtonAsk = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZS)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxZY
            // 
            this.checkBoxZY.AutoSize = true;
            this.checkBoxZY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxZY.Location = new System.Drawing.Point(10, 82);
            this.checkBoxZY.Name = "checkBoxZY";
            this.checkBoxZY.Size = new System.Drawing.Size(56, 18);
            this.checkBoxZY.TabIndex = 23;
            this.checkBoxZY.Text = "止盈";
            this.checkBoxZY.UseVisualStyleBackColor = true;
            this.checkBoxZY.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // checkBoxZS
            // 
            this.checkBoxZS.AutoSize = true;
            this.checkBoxZS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxZS.Location = new System.Drawing.Point(10, 49);
            this.checkBoxZS.Name = "checkBoxZS";
            this.checkBoxZS.Size = new System.Drawing.Size(56, 18);
            this.checkBoxZS.TabIndex = 21;
            this.checkBoxZS.Text = "止损";
            this.checkBoxZS.UseVisualStyleBackColor = true;
            this.checkBoxZS.CheckStateChanged += new System.EventHandler(this.CheckStateChanged);
            // 
            // textBoxZY
            // 
            this.textBoxZY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxZY.ForeColor = System.Drawing.Color.Blue;
            this.textBoxZY.Location = new System.Drawing.Point(229, 79);
            this.textBoxZY.Name = "textBoxZY";
            this.textBoxZY.ReadOnly = true;
            this.textBoxZY.Size = new System.Drawing.Size(112, 26);
            this.textBoxZY.TabIndex = 26;
            this.textBoxZY.TabStop = false;
            this.textBoxZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxZS
            // 
            this.textBoxZS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxZS.ForeColor = System.Drawing.Color.Blue;
            this.textBoxZS.Location = new System.Drawing.Point(229, 44);
            this.textBoxZS.Name = "textBoxZS";
            this.textBoxZS.ReadOnly = true;
            this.textBoxZS.Size = new System.Drawing.Size(112, 26);
            this.textBoxZS.TabIndex = 25;
            this.textBoxZS.TabStop = false;
            this.textBoxZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelConditionZY
            // 
            this.labelConditionZY.AutoSize = true;
            this.labelConditionZY.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelConditionZY.Location = new System.Drawing.Point(191, 82);
            this.labelConditionZY.Name = "labelConditionZY";
            this.labelConditionZY.Size = new System.Drawing.Size(34, 21);
            this.labelConditionZY.TabIndex = 20;
            this.labelConditionZY.Text = ">=";
            // 
            // labelConditionZS
            // 
            this.labelConditionZS.AutoSize = true;
            this.labelConditionZS.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelConditionZS.Location = new System.Drawing.Point(191, 47);
            this.labelConditionZS.Name = "labelConditionZS";
            this.labelConditionZS.Size = new System.Drawing.Size(31, 20);
            this.labelConditionZS.TabIndex = 19;
            this.labelConditionZS.Text = "<=";
            // 
            // numericUpDownZY
            // 
            this.numericUpDownZY.DecimalPlaces = 2;
            this.numericUpDownZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownZY.Location = new System.Drawing.Point(72, 79);
            this.numericUpDownZY.Maximum = new decimal(new int[] {
            80000,
            0,
            0,
            0});
            this.numericUpDownZY.Name = "numericUpDownZY";
            this.numericUpDownZY.Size = new System.Drawing.Size(111, 26);
            this.numericUpDownZY.TabIndex = 24;
            this.numericUpDownZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownZS
            // 
            this.numericUpDownZS.DecimalPlaces = 2;
            this.numericUpDownZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownZS.Location = new System.Drawing.Point(72, 44);
            this.numericUpDownZS.Maximum = new decimal(new int[] {
            80000,
            0,
            0,
            0});
            this.numericUpDownZS.Name = "numericUpDownZS";
            this.numericUpDownZS.Size = new System.Drawing.Size(111, 26);
            this.numericUpDownZS.TabIndex = 22;
            this.numericUpDownZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 14);
            this.label1.TabIndex = 27;
            this.label1.Text = "订单类型：";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("宋体", 12F);
            this.comboBox1.Items.AddRange(new object[] {
            "卖出",
            "买入"});
            this.comboBox1.Location = new System.Drawing.Point(286, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(70, 24);
            this.comboBox1.TabIndex = 28;
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // radioButtonBid
            // 
            this.radioButtonBid.AutoSize = true;
            this.radioButtonBid.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonBid.Location = new System.Drawing.Point(115, 11);
            this.radioButtonBid.Name = "radioButtonBid";
            this.radioButtonBid.Size = new System.Drawing.Size(55, 18);
            this.radioButtonBid.TabIndex = 29;
            this.radioButtonBid.TabStop = true;
            this.radioButtonBid.Text = "买入";
            this.radioButtonBid.UseVisualStyleBackColor = true;
            this.radioButtonBid.CheckedChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // radioButtonAsk
            // 
            this.radioButtonAsk.AutoSize = true;
            this.radioButtonAsk.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonAsk.Location = new System.Drawing.Point(198, 11);
            this.radioButtonAsk.Name = "radioButtonAsk";
            this.radioButtonAsk.Size = new System.Drawing.Size(55, 18);
            this.radioButtonAsk.TabIndex = 30;
            this.radioButtonAsk.TabStop = true;
            this.radioButtonAsk.Text = "卖出";
            this.radioButtonAsk.UseVisualStyleBackColor = true;
            // 
            // PnlNormalOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.radioButtonAsk);
            this.Controls.Add(this.radioButtonBid);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxZY);
            this.Controls.Add(this.checkBoxZS);
            this.Controls.Add(this.textBoxZY);
            this.Controls.Add(this.textBoxZS);
            this.Controls.Add(this.labelConditionZY);
            this.Controls.Add(this.labelConditionZS);
            this.Controls.Add(this.numericUpDownZY);
            this.Controls.Add(this.numericUpDownZS);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "PnlNormalOrder";
            this.Size = new System.Drawing.Size(356, 119);
            this.Load += new System.EventHandler(this.PnlNormalOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion



    }
}
