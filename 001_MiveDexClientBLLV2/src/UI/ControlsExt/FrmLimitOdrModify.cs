/*
 * A Windows Forms dialog that edits an existing limit order. It shows the order's details and lets
 * the user enter a new limit price, pick a conditional direction from a list that depends on the
 * order's side, and set optional stop-loss and stop-profit prices. These are checked against the
 * commodity's spread and distances before the dialog closes with DialogResult.OK. Live quotes
 * enter through UpdatePlatformData, which runs the display update on the UI thread, colours bid
 * and ask in the status strip, and recomputes the boundary price for the chosen direction.
 * Commodity settings come from the logged-in user's client configuration, which OnLoad loads only
 * after the Load event handler has run. Edits are written into the order object passed to the
 * constructor, and ModifyLimitOrder exposes that same instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NLog;
using MiveDex.UI;
using MiveDex.UniversalEntityV2;
using MiveDex.PermissionsV2;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
       /// <summary>
       /// Callers must pass a non-null order. The save, new-price and leave handlers use it
       /// directly, while the load and quote paths skip their work when it is null.
       /// </summary>
       internal class FrmLimitOdrModify : System.Windows.Forms.Form
        {
            /// <summary>
            /// Signature used with Control.Invoke so UpdatePlatformData can run
            /// ShowImmPriceInStatusStrip on the thread that owns the status strip.
            /// </summary>
            private delegate void InvokeShowImmPriceInStatusStrip(ImmediatelyPriceExpand e,decimal bid);
            /// <summary>
            /// Class-level NLog logger; the save handler writes the finished order to it at Info
            /// level.
            /// </summary>
            private static readonly Logger Mlogger = LogManager.GetCurrentClassLogger();
            /// <summary>
            /// The order being edited. The reference is never replaced, but its fields are
            /// overwritten: the limit price on each accepted new-price change, the stop prices on
            /// save, and several more fields once saving passes its first checks.
            /// </summary>
            private readonly Odr_LimitOrder _limitOrder;
            /// <summary>
            /// Backing field for ModifyLimitOrder. It is null until a save attempt finds the
            /// commodity, and from then on it refers to the same object as _limitOrder.
            /// </summary>
            private Odr_LimitOrder _mModifyLimitOrder;
            /// <summary>
            /// Most recent quote for this order's symbol. ShowImmPriceInStatusStrip compares the
            /// incoming ask against it to choose arrow and colour, UpdatePlatformData replaces it
            /// only after that comparison, and the save handler reads its MessageId and Ask.
            /// </summary>
            private ImmediatelyPriceExpand _lastPriceExpand;
            /// <summary>
            /// Conditional direction in effect. InitStopProfitOrLossType sets it from the order's
            /// side, and afterwards only user changes in the combo box set it. It selects the
            /// formula in UpdateImmPrice and the fields written on save.
            /// </summary>
            private LimitOrdSelectDirection _currentLimitOrdSelectDirection;
            /// <summary>
            /// Last stop-profit and stop-loss values derived by UpdateStopLossOrProfitImmPrice; the
            /// save handler reads the input controls instead of these fields.
            /// </summary>
            private decimal _modifyProfitPrice;
            private decimal _modifyLossPrice;
            /// <summary>
            /// Client configuration of the logged-in user, assigned in OnLoad after base.OnLoad.
            /// GetCommodityInfo returns null while it is unset.
            /// </summary>
            private ClientUtilityEntityNetTran _clientEntityInfo;

            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.GroupBox groupBox2;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Label label4;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.Label label5;
            /// <summary>
            /// Edit box for the new limit price; its ValueChanged, KeyUp and Leave handlers drive
            /// stop-price recalculation and the lower-bound check. Its range is 0 to 80000, so
            /// assigning a price outside that range throws.
            /// </summary>
            private System.Windows.Forms.NumericUpDown numericNewPrice;
            private System.Windows.Forms.Button btn_SaveModify;
            private System.Windows.Forms.Label lbl_Quantity;
            private System.Windows.Forms.Label lbl_Number;
            private System.Windows.Forms.Label lbl_TypeOfTrade;
            private System.Windows.Forms.Label lbl_Price;
            private System.Windows.Forms.Label label6;
            private System.Windows.Forms.Label lbl_CommodityName;
            /// <summary>
            /// Items[1] and Items[3] of this strip are the value labels after the bid and ask
            /// captions. ShowImmPriceInStatusStrip addresses them by index, so reordering the
            /// strip's items changes which labels get updated.
            /// </summary>
            private System.Windows.Forms.StatusStrip statusStrip1;
            private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
            private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
            private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
            private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
            private System.Windows.Forms.Label labelCondition;
            private System.Windows.Forms.ComboBox cbxStopProfitOrLossType;
            private System.Windows.Forms.Label label8;
            private System.Windows.Forms.Label label7;
            /// <summary>
            /// Read-only display of the boundary price for the chosen direction; only
            /// UpdateImmPrice writes it.
            /// </summary>
            private System.Windows.Forms.TextBox textBox1;
            private System.Windows.Forms.Button button1;
            /// <summary>
            /// When either box is cleared, that stop price is sent as zero, which
            /// CheckStopLossOrProfit treats as not set. Both start checked.
            /// </summary>
            private System.Windows.Forms.CheckBox checkBoxZY;
            private System.Windows.Forms.CheckBox checkBoxZS;
            private System.Windows.Forms.TextBox textBoxZY;
            private System.Windows.Forms.TextBox textBoxZS;
            private System.Windows.Forms.Label labelConditionZY;
            private System.Windows.Forms.Label labelConditionZS;
            /// <summary>
            /// numericUpDownZY receives the derived stop-profit value and numericUpDownZS the
            /// stop-loss value; the save handler reads both.
            /// </summary>
            private System.Windows.Forms.NumericUpDown numericUpDownZY;
            private System.Windows.Forms.NumericUpDown numericUpDownZS;

            /// <summary>
            /// 当前对象用于下拉列表的显示。
            /// </summary>
            [Serializable]
            private class Items
            {
                /// <summary>
                /// 当前对象下拉框控件选项。
                /// </summary>
                /// <param name="d"></param>
                /// <param name="t"></param>
                public Items(LimitOrdSelectDirection d, string t)
                {
                    // The combo box binds to these values through the property names
                    // SelectDirection and Text, so renaming either property breaks the
                    // DisplayMember or ValueMember binding.
                    _mSelectDic = d;
                    _mtext = t;
                }

                /// <summary>
                /// Leaves the direction at its enum default and the text null;
                /// InitStopProfitOrLossType only selects items whose text is not empty.
                /// </summary>
                public Items()
                {
                    
                }

                private LimitOrdSelectDirection _mSelectDic;
                private string _mtext;

                /// <summary>
                /// 止损或止盈方式。
                /// </summary>
                public LimitOrdSelectDirection SelectDirection
                {
                    get { return _mSelectDic; }
                    set { _mSelectDic = value; }

                }

                /// <summary>
                /// 显示下拉菜单的内容。字符串
                /// </summary>
                public string Text
                {
                    get { return _mtext; }
                    set { _mtext = value; }
                }
            }
            /// <summary>
            /// Only stores the order and initial quote and builds the controls; the direction list,
            /// quote display and commodity data are set up during loading. UpdatePlatformData calls
            /// Invoke on the status strip, which needs its window handle, so quotes should be
            /// pushed only after the form is shown.
            /// </summary>
            public FrmLimitOdrModify(Odr_LimitOrder pLimitOrder,ImmediatelyPriceExpand priceExpand)
            {
                _limitOrder = pLimitOrder;
                _lastPriceExpand = priceExpand;
                ModifyLimitOrder = null;
                InitializeComponent();
            }


            /// <summary>
            /// 初始化止损、止盈下拉列表。
            /// </summary>
            private void InitStopProfitOrLossType()
            {

                // Bid orders get the Bid list and Ask orders the Ask list, so the direction chosen
                // later never switches the order's side when it is saved.
                List<Items> askDirections=new List<Items>();
                askDirections.Add(new Items(LimitOrdSelectDirection.StopLossAsk, "低位挂空"));
                askDirections.Add(new Items(LimitOrdSelectDirection.StopProfitAsk, "高位挂空"));
                List<Items> bidDirections=new List<Items>();
                bidDirections.Add(new Items(LimitOrdSelectDirection.StopLossBid, "高位挂多"));
                bidDirections.Add(new Items(LimitOrdSelectDirection.StopProfitBid, "低位挂多"));

                // When the order's side is neither Bid nor Ask, no list is bound, the combo box
                // stays empty, and the direction keeps its enum default.
                if (_limitOrder != null)
                {
                    if (_limitOrder.Col_Int_TypeOFTrade == (int)OrderTradeType.Bid)
                    {
                        cbxStopProfitOrLossType.DataSource = bidDirections;
                        // Bid orders default to StopLossBid, which is also the first list item,
                        // and show '<=' for stop loss and '>=' for stop profit.
                        _currentLimitOrdSelectDirection = LimitOrdSelectDirection.StopLossBid;
                        ChangeLimitStopLossOrProfitPriceFix(1);
                    }
                    if (_limitOrder.Col_Int_TypeOFTrade == (int)OrderTradeType.Ask)
                    {
                        cbxStopProfitOrLossType.DataSource = askDirections;
                        // Ask orders default to StopProfitAsk, the second item. Binding a list
                        // selects its first item, so the loop below is what moves the selection to
                        // this default.
                        _currentLimitOrdSelectDirection = LimitOrdSelectDirection.StopProfitAsk;
                        ChangeLimitStopLossOrProfitPriceFix(-1);
                    }
                    cbxStopProfitOrLossType.DisplayMember = "Text";
                    cbxStopProfitOrLossType.ValueMember = "SelectDirection";
                    // Setting SelectedItem raises SelectedIndexChanged, but that handler acts only
                    // when the combo box contains focus, so ChangePriceFix is called directly
                    // here.
                    foreach (var item in cbxStopProfitOrLossType.Items)
                    {
                        var t = (Items) item;
                        if (t.SelectDirection == _currentLimitOrdSelectDirection )
                        {
                            if (string.IsNullOrEmpty(t.Text) == false)
                            {
                                cbxStopProfitOrLossType.SelectedItem = item;
                                ChangePriceFix(t.SelectDirection);
                                break;
                            }
                            
                        }
                    }
                }
            }

            /// <summary>
            /// 修改止损、止盈委托单的内容。
            /// </summary>
            public Odr_LimitOrder ModifyLimitOrder
            {
                get { return _mModifyLimitOrder; }
                set { _mModifyLimitOrder = value; }
            }


           /// <summary>
            /// 更新行情价格
           /// </summary>
           /// <param name="e"></param>
           /// <param name="bid"></param>
            private void ShowImmPriceInStatusStrip(ImmediatelyPriceExpand e,decimal bid)
            {
                // Both value labels are reset to black first. With no previous quote, their texts
                // are left unchanged.
                statusStrip1.Items[1].ForeColor = Color.Black;
                statusStrip1.Items[3].ForeColor = Color.Black;
                if (_lastPriceExpand != null)
                {
                    // A falling ask turns both values green with a down arrow; an equal or rising
                    // ask shows red with an up arrow. Example: previous ask 100.50 and new ask
                    // 100.40 give green ↓, both 100.50 give red ↑. On the first call from loading,
                    // e and _lastPriceExpand are the same object, so the result is red ↑.
                    if (e.Ask < _lastPriceExpand.Ask)
                    {
                        statusStrip1.Items[1].ForeColor = Color.ForestGreen;
                        statusStrip1.Items[3].ForeColor = Color.ForestGreen;
                        statusStrip1.Items[1].Text = string.Format("↓{0:N2}", bid);
                        statusStrip1.Items[3].Text = string.Format("↓{0:N2}", e.Ask);
                    }
                    else
                    {
                        statusStrip1.Items[1].ForeColor = Color.Red;
                        statusStrip1.Items[3].ForeColor = Color.Red;
                        statusStrip1.Items[1].Text = string.Format("↑{0:N2}", bid);
                        statusStrip1.Items[3].Text = string.Format("↑{0:N2}", e.Ask);
                    }
                }
                // GetCommodityInfo returns null until OnLoad has loaded the client configuration,
                // so during the Load event this step does nothing.
                if (_limitOrder != null)
                {
                    UpdateImmPrice(e, GetCommodityInfo(_limitOrder.Col_Nva_CommInfo_CommodityGUID));
                }
            }
            /// <summary>
            /// 接受任意接口连接行情。
            /// </summary>
            /// <param name="pPriceExpand"></param>
            public void UpdatePlatformData(ImmediatelyPriceExpand pPriceExpand)
            {
                // Quotes for other symbols are ignored; the order's goods id must equal the
                // quote's SymbolId.
                if (_limitOrder != null && pPriceExpand != null)
                {
                    if (_limitOrder.Col_Int_GoodsID == pPriceExpand.SymbolId)
                    {
                        // The bid comes from the symbol container entry for the quote's MessageId.
                        // When that entry's Bid is null, the quote's ask is used as the bid.
                        decimal bidPrice =
                            SymbolContainer.Instance.GetSymbolByImmPriceMessageId(pPriceExpand.MessageId).Bid ??
                            pPriceExpand.Ask;
                        // Invoke waits until the UI thread has run the display update, so
                        // _lastPriceExpand still holds the previous quote during the comparison
                        // and is replaced only afterwards.
                        statusStrip1.Invoke(
                            new InvokeShowImmPriceInStatusStrip(
                                ShowImmPriceInStatusStrip), new object[] {pPriceExpand,bidPrice});
                        _lastPriceExpand = pPriceExpand;
                    }
                }
            }


            /// <summary>
            /// 更新行情
            /// </summary>
            /// <param name="pImmPrice"></param>
            /// <param name="pCommodityInfo"></param>
            public void UpdateImmPrice(ImmediatelyPriceExpand pImmPrice, TB_CommodityInfo pCommodityInfo)
            {
                // Needs both the quote and the commodity info. The symbol check is repeated so
                // direct callers of this public method are filtered as well.
                if (pImmPrice != null && pCommodityInfo != null)
                {
                    if (_limitOrder.Col_Int_GoodsID == pImmPrice.SymbolId)
                    {
                        // Here the bid is looked up by commodity GUID rather than by message id,
                        // again falling back to the ask when it is null.
                        decimal bid = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pCommodityInfo.Col_Nva_CommodityGUID).Bid ?? pImmPrice.Ask;
                        decimal ask = pImmPrice.Ask;
                        var limitPriceFix = new decimal();
                        var limitDistance = pCommodityInfo.Col_Flo_LimitDistance;
                        // With d = LimitDistance, the boundary is ask−d for StopLossAsk, ask+d for
                        // StopProfitAsk, bid+d for StopLossBid and bid−d for StopProfitBid.
                        // Example: ask 100.00, d 0.50 and StopProfitAsk give 100.50. An unmatched
                        // direction leaves the value at 0, which is shown as 0.00.
                        switch (_currentLimitOrdSelectDirection)
                        {
                            case LimitOrdSelectDirection.StopLossAsk:
                                limitPriceFix = ask - limitDistance;
                                break;
                            case LimitOrdSelectDirection.StopLossBid:
                                limitPriceFix = bid + limitDistance;
                                break;
                            case LimitOrdSelectDirection.StopProfitAsk:
                                limitPriceFix = ask + limitDistance;
                                break;
                            case LimitOrdSelectDirection.StopProfitBid:
                                limitPriceFix = bid - limitDistance;
                                break;
                        }
                        textBox1.Text = string.Format("{0:0.00}",limitPriceFix);
                    }
                }
            }

            /// <summary>
            /// 更新价格。
            /// </summary>
            /// <param name="pCommodityInfo"></param>
            /// <param name="pLimitPrice"></param>
            private void UpdateStopLossOrProfitImmPrice(TB_CommodityInfo pCommodityInfo, decimal pLimitPrice)
            {
                // Derives stop prices from a candidate limit price plus the commodity's spread and
                // stop distances, fills the stop inputs and their read-only mirrors, and finally
                // stores the price on the order.
                if (pCommodityInfo != null && _limitOrder != null)
                {
                    if (_limitOrder.Col_Int_TypeOFTrade == (int)OrderTradeType.Bid) //买入。
                    {
                        // Buy side: profit = price − spread + profit distance and loss = price −
                        // spread − loss distance. Example: price 100, spread 0.30 and both
                        // distances 1 give profit 100.70 and loss 98.70.
                        _modifyProfitPrice = pLimitPrice - pCommodityInfo.Col_Flo_CommoditySpread +
                                             pCommodityInfo.Col_Flo_StopProfitDistance;
                        _modifyLossPrice = pLimitPrice - pCommodityInfo.Col_Flo_CommoditySpread -
                                           pCommodityInfo.Col_Flo_StopLossDistance;
                        // If either result is zero or negative, the method returns here and leaves
                        // the controls and the order's limit price unchanged.
                        if (_modifyLossPrice <= 0 || _modifyProfitPrice <= 0) return;
                        numericUpDownZS.Value = _modifyLossPrice;
                        numericUpDownZY.Value = _modifyProfitPrice;
                        textBoxZS.Text = string.Format("{0:0.00}", _modifyLossPrice);
                        textBoxZY.Text = string.Format("{0:0.00}", _modifyProfitPrice);
                    }
                    if (_limitOrder.Col_Int_TypeOFTrade == (int)OrderTradeType.Ask)
                    {
                        // The sell side mirrors this: profit = price + spread − profit distance
                        // and loss = price + spread + loss distance. With the same numbers this
                        // gives profit 99.30 and loss 101.30.
                        _modifyProfitPrice = pLimitPrice + pCommodityInfo.Col_Flo_CommoditySpread -
                                             pCommodityInfo.Col_Flo_StopProfitDistance;
                        _modifyLossPrice = pLimitPrice + pCommodityInfo.Col_Flo_CommoditySpread +
                                           pCommodityInfo.Col_Flo_StopLossDistance;
                        // On this side the stop-loss input is assigned before the positivity
                        // check, so it changes even when the method returns early.
                        numericUpDownZS.Value = _modifyLossPrice;
                        if (_modifyLossPrice <= 0 || _modifyProfitPrice <= 0) return;
                        numericUpDownZY.Value = _modifyProfitPrice;
                        textBoxZS.Text = string.Format("{0:0.00}", _modifyLossPrice);
                        textBoxZY.Text = string.Format("{0:0.00}", _modifyProfitPrice);
                    }
                    // Reached unless a side's positivity check returned early.
                    // numericNewPrice_Leave and CheckStopLossOrProfit later compare against the
                    // value written here.
                    _limitOrder.Col_Flo_LimitPrice = pLimitPrice;
                }
            }

            /// <summary>
            /// 止损、止盈属都更换操作条件符号规则。
            /// </summary>
            /// <param name="pSelectType"></param>
            private void ChangeLimitStopLossOrProfitPriceFix(int pSelectType)
            {
                // The value 1 is used for buy orders and −1 for sell orders, matching the signs of
                // the stop distances in UpdateStopLossOrProfitImmPrice. Zero and any other value
                // leave the labels as they are.
                switch (pSelectType)
                {
                    case 1:
                        labelConditionZS.Text = "<=";
                        labelConditionZY.Text = ">=";
                        break;
                    case -1:
                        labelConditionZS.Text = ">=";
                        labelConditionZY.Text = "<=";
                        break;
                    case 0:
                        break;
                }
            }

            /// <summary>
            /// 通过商品GUID查询商品所有信息。
            /// </summary>
            /// <param name="pCommGuid"></param>
            /// <returns></returns>
            private TB_CommodityInfo GetCommodityInfo(string pCommGuid)
            {
                // Linear search of the client's commodity list, comparing GUIDs case-insensitively
                // under the current culture. The first match wins, and the result is null when
                // nothing matches or the configuration is not loaded yet.
                TB_CommodityInfo commInfo = null;
                if (_clientEntityInfo != null)
                {
                    IList<TB_CommodityInfo> commInfos = _clientEntityInfo.CommodityInfoList;
                    foreach (TB_CommodityInfo info in commInfos)
                    {
                        if (string.Compare(info.Col_Nva_CommodityGUID, pCommGuid, CultureInfo.CurrentCulture,
                                           CompareOptions.IgnoreCase) == 0)
                        {
                            commInfo = info;
                            break;
                        }
                    }
                }
                return commInfo;
            }

            protected override void OnLoad(EventArgs e)
            {
                // base.OnLoad raises the Load event first, so FrmLimitOdrModify_Load runs before
                // the configuration below is loaded. The second UpdatePlatformData call then fills
                // the boundary price once commodity data is available.
                base.OnLoad(e);
                _clientEntityInfo = ULogin.Instance.CurrentLoginUserClientConfig();
                if (_limitOrder != null)
                {
                    UpdatePlatformData(_lastPriceExpand);
                    lbl_Number.Text = _limitOrder.Col_Nva_LimitOrderNum;
                    lbl_Price.Text = string.Format("{0:N2}", _limitOrder.Col_Flo_LimitPrice);
                    lbl_Quantity.Text = string.Format("{0}", _limitOrder.Col_Int_Quantity);
                    lbl_TypeOfTrade.Text = _limitOrder.Col_Nva_TypeOFTradeName;
                    lbl_CommodityName.Text = _limitOrder.Col_Nva_CommInfo_CommodityName;
                    // Assigning the stored price raises ValueChanged when it differs from the
                    // current value, which recalculates the stop prices. If the commodity cannot
                    // be found at that point, that handler ends the process, and a price above
                    // 80000 makes this assignment throw.
                    numericNewPrice.Value = _limitOrder.Col_Flo_LimitPrice;
                }
            }

            private bool CheckStopLossOrProfit()
            {
                // Starts true and each failing rule clears it, so one call can show several
                // messages. An unknown commodity, or a stop price of zero, skips the checks.
                bool returnflag = true;
                TB_CommodityInfo commInfo = GetCommodityInfo(_limitOrder.Col_Nva_CommInfo_CommodityGUID);
                if (commInfo != null)
                {
                    switch (_limitOrder.Col_Int_TypeOFTrade)
                    {
                        case (int)OrderTradeType.Bid:
                            // Buy orders: a set stop loss must not exceed price − spread − loss
                            // distance, and a set stop profit must not fall below price − spread +
                            // profit distance. Example: price 100, spread 0.30, distances 1: a
                            // stop loss of 98.70 passes, 99.00 fails, and a stop profit from
                            // 100.70 up passes.
                            if (_limitOrder.Col_Flo_StopLossPrice > 0 &&
                                _limitOrder.Col_Flo_StopLossPrice > _limitOrder.Col_Flo_LimitPrice -
                                commInfo.Col_Flo_CommoditySpread - commInfo.Col_Flo_StopLossDistance)
                            {
                                MessageBox.Show("委托定单类型为：“买入止损”与你填写的止损价格条件不符合。请重新填写。", "提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                returnflag = false;
                            }
                            if (_limitOrder.Col_Flo_StopProfitPrice > 0 &&
                                _limitOrder.Col_Flo_StopProfitPrice < _limitOrder.Col_Flo_LimitPrice -
                                commInfo.Col_Flo_CommoditySpread + commInfo.Col_Flo_StopProfitDistance)
                            {
                                MessageBox.Show("委托定单类型为：“买入止盈”与你填写的止盈价格条件不符。请重新填写。", "提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                returnflag = false;
                            }
                            break;
                        case (int)OrderTradeType.Ask:
                            // Sell orders reverse the bounds: a set stop loss must be at least
                            // price + spread + loss distance, and a set stop profit at most price
                            // + spread − profit distance.
                            if (_limitOrder.Col_Flo_StopLossPrice > 0 &&
                                _limitOrder.Col_Flo_StopLossPrice < _limitOrder.Col_Flo_LimitPrice +
                                commInfo.Col_Flo_CommoditySpread + commInfo.Col_Flo_StopLossDistance)
                            {
                                MessageBox.Show("委托定单类型为：“卖出止损”与你填写的止损价格条件不符合。请重新填写。", "提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                returnflag = false;

                            }
                            if (_limitOrder.Col_Flo_StopProfitPrice > 0 &&
                                _limitOrder.Col_Flo_StopProfitPrice > _limitOrder.Col_Flo_LimitPrice +
                                commInfo.Col_Flo_CommoditySpread - commInfo.Col_Flo_StopProfitDistance)
                            {
                                MessageBox.Show("委托定单类型为：“卖出止盈”与你填写的止盈价格条件不符合。请重新填写。", "提示", MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand);
                                returnflag = false;
                            }
                            break;
                    }
                }
                return returnflag;
            }

            private void btn_SaveModify_Click(object sender, EventArgs e)
            {
                // Answering No to the confirmation leaves the order and the form untouched.
                if (MessageBox.Show("确定要修改吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.No) return;
                // Values come from the input controls rather than from _modifyProfitPrice or
                // _modifyLossPrice, so manual edits to the inputs are what gets saved.
                decimal stopProfit = numericUpDownZY.Value;
                decimal stopLosss = numericUpDownZS.Value;
                // An unchecked box sends 0 for that stop. A checked box holding 0 or less stops
                // the save with a message.
                if (checkBoxZY.Checked)
                {
                    if (stopProfit <= 0)
                    {
                        MessageBox.Show("委托止盈距离填写不确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    stopProfit = 0;
                }

                if (checkBoxZS.Checked)
                {
                    if (stopLosss <= 0)
                    {
                        MessageBox.Show("委托止损距离填写不确", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    stopLosss = 0;
                }
                // Both stops go through BidAskCalculateUtils.GetPointSet with 2 and are written
                // onto the order before validation, so they stay on the order even if a check
                // below rejects the save.
                decimal pointSetSLLimitPrice = BidAskCalculateUtils.GetPointSet(2, stopLosss);
                decimal pointSetSPLimitPrice = BidAskCalculateUtils.GetPointSet(2, stopProfit);
                _limitOrder.Col_Flo_StopLossPrice = pointSetSLLimitPrice;
                _limitOrder.Col_Flo_StopProfitPrice = pointSetSPLimitPrice;
                if (!CheckStopLossOrProfit()) return;
                // The configuration is fetched again here and the commodity GUID is matched
                // case-sensitively, unlike GetCommodityInfo. A null configuration closes the
                // dialog with DialogResult.No.
                ClientUtilityEntityNetTran clientInfo = ULogin.Instance.CurrentLoginUserClientConfig();
                if (clientInfo != null)
                {
                    IList<TB_CommodityInfo> commInfos = clientInfo.CommodityInfoList;
                    TB_CommodityInfo info = null;
                    foreach (TB_CommodityInfo commInfo in commInfos)
                    {
                        if (!string.IsNullOrEmpty(commInfo.Col_Nva_CommodityGUID))
                        {
                            if (string.Compare(commInfo.Col_Nva_CommodityGUID,
                                               _limitOrder.Col_Nva_CommInfo_CommodityGUID, false,
                                               CultureInfo.CurrentCulture) == 0)
                            {
                                info = commInfo;
                                break;
                            }
                        }
                    }
                    if (info != null && _limitOrder != null)
                    {
                        var newPrice = numericNewPrice.Value;
                        // ModifyLimitOrder now refers to the same object as _limitOrder, so every
                        // field set below reaches the caller's order, even if a later check
                        // returns without closing.
                        ModifyLimitOrder = _limitOrder;
                        ModifyLimitOrder.Col_Flo_LimitPrice = newPrice;
                        // Relies on a quote having been received; the Load handler closes the form
                        // when the initial quote is null.
                        decimal bid = SymbolContainer.Instance.GetSymbolByImmPriceMessageId(_lastPriceExpand.MessageId).Bid ?? _lastPriceExpand.Ask;
                        // Sell-side directions record the ask after GetPointSet as the
                        // hold-position price, and buy-side directions record the bid.
                        var fixAsk = BidAskCalculateUtils.GetPointSet(2, _lastPriceExpand.Ask);
                        // Each direction writes its type code (StopProfitBid 1, StopProfitAsk 2,
                        // StopLossBid 3, StopLossAsk 4) and a trade side that matches the list the
                        // direction came from.
                        switch (_currentLimitOrdSelectDirection)
                        {
                            case LimitOrdSelectDirection.StopLossAsk:
                                ModifyLimitOrder.Col_Flo_HoldPositionPrice = fixAsk;
                                ModifyLimitOrder.Col_Int_StopLossAndProfitType = 4;//低位挂空：
                                ModifyLimitOrder.Col_Int_TypeOFTrade = (int)OrderTradeType.Ask;
                                break;
                            case LimitOrdSelectDirection.StopLossBid:
                                ModifyLimitOrder.Col_Flo_HoldPositionPrice = bid;
                                ModifyLimitOrder.Col_Int_StopLossAndProfitType = 3;//高位挂多：
                                ModifyLimitOrder.Col_Int_TypeOFTrade = (int)OrderTradeType.Bid;
                                break;
                            case LimitOrdSelectDirection.StopProfitAsk:
                                ModifyLimitOrder.Col_Flo_HoldPositionPrice = fixAsk;
                                ModifyLimitOrder.Col_Int_StopLossAndProfitType = 2;//高位挂空：
                                ModifyLimitOrder.Col_Int_TypeOFTrade = (int)OrderTradeType.Ask;
                                break;
                            case LimitOrdSelectDirection.StopProfitBid:
                                ModifyLimitOrder.Col_Flo_HoldPositionPrice = bid;
                                ModifyLimitOrder.Col_Int_StopLossAndProfitType = 1;//低位挂多：
                                ModifyLimitOrder.Col_Int_TypeOFTrade = (int)OrderTradeType.Bid;
                                break;
                        }
                        TB_CommodityInfo t = GetCommodityInfo(_limitOrder.Col_Nva_CommInfo_CommodityGUID);
                        if (t != null)
                        {
                            decimal limitDistance = t.Col_Flo_LimitDistance;
                            decimal fixPrice;
                            // With d = LimitDistance, StopLossAsk needs price ≤ ask−d,
                            // StopProfitBid price ≤ bid−d, StopLossBid price ≥ bid+d and
                            // StopProfitAsk price ≥ ask+d. Example: bid 100.00, d 0.50 and
                            // StopLossBid reject 100.40 and accept 100.50. A rejection returns
                            // with the dialog still open, and the check is skipped when the
                            // commodity is not found.
                            switch (_currentLimitOrdSelectDirection)
                            {
                                    case LimitOrdSelectDirection.StopLossAsk:
                                        fixPrice = fixAsk - limitDistance;
                                        if (fixPrice < ModifyLimitOrder.Col_Flo_LimitPrice)
                                        {
                                            MessageBox.Show("新委托单类型“止损卖出”价格必须要大于系统委托价格。", "提示", MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        break;
                                    case LimitOrdSelectDirection.StopLossBid:
                                        fixPrice = bid + limitDistance;
                                        if (ModifyLimitOrder.Col_Flo_LimitPrice < fixPrice)
                                        {
                                            MessageBox.Show("新委托单类型“止损买入”价格必须要大于系统的委托价格。", "提示", MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        break;
                                    case LimitOrdSelectDirection.StopProfitAsk:
                                        fixPrice = fixAsk + limitDistance;
                                        if (ModifyLimitOrder.Col_Flo_LimitPrice < fixPrice)
                                        {
                                            MessageBox.Show("新委托单类型“止盈卖出”价格必须要大于系统委托价格。", "提示", MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        break;
                                    case LimitOrdSelectDirection.StopProfitBid:
                                        fixPrice = bid - limitDistance;
                                        if (fixPrice < ModifyLimitOrder.Col_Flo_LimitPrice)
                                        {
                                            MessageBox.Show("新委托单类型“止盈买入”价格必须要大于系统委托价格。", "提示", MessageBoxButtons.OK,
                                                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        break;
                            }
                        }
                        // On success the modified order is logged and the dialog closes with
                        // DialogResult.OK, after which the caller can read ModifyLimitOrder.
                        Mlogger.Info(ModifyLimitOrder);
                        DialogResult = DialogResult.OK;
                        Close();

                    }
                    else
                    {
                        // No matching commodity in the fresh configuration, so the dialog closes
                        // with DialogResult.No.
                        MessageBox.Show("交易商品信息有错，请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        DialogResult = DialogResult.No;
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("你交易的商品已过期。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.No;
                    Close();
                }
            }

            /// <summary>
            /// 加载止损止盈类型等操作。
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void FrmLimitOdrModify_Load(object sender, EventArgs e)
            {
                // Binds the direction list and pushes the initial quote. _clientEntityInfo is
                // still unset at this point, so only the status strip is updated; a missing quote
                // closes the form.
                InitStopProfitOrLossType();
                if (_lastPriceExpand != null)
                {
                    UpdatePlatformData(_lastPriceExpand);
                }
                else
                {
                    MessageBox.Show("加载不到行情数据,请退出后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                }
            }

           /// <summary>
            /// 止损止盈类型改变后的事件。
           /// </summary>
           /// <param name="sender"></param>
           /// <param name="e"></param>
            private void cbxStopProfitOrLossType_SelectedIndexChanged(object sender, EventArgs e)
            {
                // Acts only while the combo box contains focus, so programmatic selections during
                // binding and setup do not change the direction. The boundary in textBox1 is
                // recomputed on the next quote, not here.
                if (cbxStopProfitOrLossType.ContainsFocus)
                {
                    var item = (Items)cbxStopProfitOrLossType.SelectedItem;
                    if (item != null)
                    {
                        _currentLimitOrdSelectDirection = item.SelectDirection;
                        ChangePriceFix(item.SelectDirection);
                    }
                }
            }

            /// <summary>
            /// 止损止盈条件方向规则。
            /// </summary>
            /// <param name="direction"></param>
            private void ChangePriceFix(LimitOrdSelectDirection direction)
            {
                // Sets the sign shown between the new price and the boundary: '<=' for StopLossAsk
                // and StopProfitBid, '>=' for StopLossBid and StopProfitAsk, matching the checks
                // in the save handler.
                switch (direction)
                {
                    case LimitOrdSelectDirection.StopLossAsk:
                        labelCondition.Text = "<=";
                        break;
                    case LimitOrdSelectDirection.StopLossBid:
                        labelCondition.Text = ">=";
                        break;
                    case LimitOrdSelectDirection.StopProfitAsk:
                        labelCondition.Text = ">=";
                        break;
                    case LimitOrdSelectDirection.StopProfitBid:
                        labelCondition.Text = "<=";
                        break;
                }
            }

            /// <summary>
            /// 关闭修改界面。
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void button1_Click(object sender, EventArgs e)
            {
                // Closes without setting DialogResult. When the form was opened with ShowDialog,
                // the result is then Cancel.
                Close();
            }

        /// <summary>
        /// 改变止损、止盈的修改价格时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericNewPrice_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every value change and from KeyUp. Positive prices recompute the stop
            // prices. A missing commodity, including the case where the configuration is not
            // loaded yet, shows a message and ends the whole process through Environment.Exit(0).
            TB_CommodityInfo info = GetCommodityInfo(_limitOrder.Col_Nva_CommInfo_CommodityGUID);
            if (info != null)
            {
                var limitPrice = numericNewPrice.Value;
                if (limitPrice > 0)
                    UpdateStopLossOrProfitImmPrice(info, limitPrice);
            }
            else
            {
                MessageBox.Show("你登录已超时，请退出后在试。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                Application.ExitThread();
                Application.Exit();
                Environment.Exit(0);
            }
        }

        private void numericNewPrice_KeyUp(object sender, KeyEventArgs e)
        {
            // Calls the ValueChanged handler directly so the stop prices also follow key presses;
            // that handler does not use its arguments.
            numericNewPrice_ValueChanged(null, null);
        }

        private void numericNewPrice_Leave(object sender, EventArgs e)
        {
            // Compares against the order's stored limit price, which
            // UpdateStopLossOrProfitImmPrice overwrites after each accepted change. A lower new
            // price shows an error and moves focus back to the box.
            var tmp = numericNewPrice.Value;
            if (_limitOrder.Col_Flo_LimitPrice > tmp)
            {
                MessageBox.Show("对不起，你填写的委托价格有错,请重新填写。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                numericNewPrice.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only when disposing managed resources and when
            // it exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and sets behaviour that the handlers depend on. Both stop checkboxes
        /// start checked, the three price inputs use 2 decimals with step 0.01 and maximum 80000,
        /// and the boundary and mirror text boxes are read-only. It also wires the combo-box,
        /// price-box, button and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLimitOdrModify));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_CommodityName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_TypeOfTrade = new System.Windows.Forms.Label();
            this.lbl_Price = new System.Windows.Forms.Label();
            this.lbl_Quantity = new System.Windows.Forms.Label();
            this.lbl_Number = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxZY = new System.Windows.Forms.CheckBox();
            this.checkBoxZS = new System.Windows.Forms.CheckBox();
            this.textBoxZY = new System.Windows.Forms.TextBox();
            this.textBoxZS = new System.Windows.Forms.TextBox();
            this.labelConditionZY = new System.Windows.Forms.Label();
            this.labelConditionZS = new System.Windows.Forms.Label();
            this.numericUpDownZY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownZS = new System.Windows.Forms.NumericUpDown();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxStopProfitOrLossType = new System.Windows.Forms.ComboBox();
            this.labelCondition = new System.Windows.Forms.Label();
            this.numericNewPrice = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_SaveModify = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNewPrice)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_CommodityName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lbl_TypeOfTrade);
            this.groupBox1.Controls.Add(this.lbl_Price);
            this.groupBox1.Controls.Add(this.lbl_Quantity);
            this.groupBox1.Controls.Add(this.lbl_Number);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10F);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 179);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "委托单信息";
            // 
            // lbl_CommodityName
            // 
            this.lbl_CommodityName.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_CommodityName.Location = new System.Drawing.Point(119, 30);
            this.lbl_CommodityName.Name = "lbl_CommodityName";
            this.lbl_CommodityName.Size = new System.Drawing.Size(188, 20);
            this.lbl_CommodityName.TabIndex = 9;
            this.lbl_CommodityName.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 8;
            this.label6.Text = "产品信息：";
            // 
            // lbl_TypeOfTrade
            // 
            this.lbl_TypeOfTrade.AutoSize = true;
            this.lbl_TypeOfTrade.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_TypeOfTrade.Location = new System.Drawing.Point(121, 148);
            this.lbl_TypeOfTrade.Name = "lbl_TypeOfTrade";
            this.lbl_TypeOfTrade.Size = new System.Drawing.Size(15, 14);
            this.lbl_TypeOfTrade.TabIndex = 7;
            this.lbl_TypeOfTrade.Text = "0";
            // 
            // lbl_Price
            // 
            this.lbl_Price.AutoSize = true;
            this.lbl_Price.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_Price.Location = new System.Drawing.Point(121, 96);
            this.lbl_Price.Name = "lbl_Price";
            this.lbl_Price.Size = new System.Drawing.Size(39, 14);
            this.lbl_Price.TabIndex = 6;
            this.lbl_Price.Text = "0.00";
            // 
            // lbl_Quantity
            // 
            this.lbl_Quantity.AutoSize = true;
            this.lbl_Quantity.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_Quantity.Location = new System.Drawing.Point(121, 124);
            this.lbl_Quantity.Name = "lbl_Quantity";
            this.lbl_Quantity.Size = new System.Drawing.Size(15, 14);
            this.lbl_Quantity.TabIndex = 5;
            this.lbl_Quantity.Text = "0";
            // 
            // lbl_Number
            // 
            this.lbl_Number.AutoSize = true;
            this.lbl_Number.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_Number.Location = new System.Drawing.Point(119, 61);
            this.lbl_Number.Name = "lbl_Number";
            this.lbl_Number.Size = new System.Drawing.Size(39, 14);
            this.lbl_Number.TabIndex = 4;
            this.lbl_Number.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(64, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "类型：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(64, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "数量：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "委托价格：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "委托单号：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxZY);
            this.groupBox2.Controls.Add(this.checkBoxZS);
            this.groupBox2.Controls.Add(this.textBoxZY);
            this.groupBox2.Controls.Add(this.textBoxZS);
            this.groupBox2.Controls.Add(this.labelConditionZY);
            this.groupBox2.Controls.Add(this.labelConditionZS);
            this.groupBox2.Controls.Add(this.numericUpDownZY);
            this.groupBox2.Controls.Add(this.numericUpDownZS);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cbxStopProfitOrLossType);
            this.groupBox2.Controls.Add(this.labelCondition);
            this.groupBox2.Controls.Add(this.numericNewPrice);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10F);
            this.groupBox2.Location = new System.Drawing.Point(12, 197);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(420, 170);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "新委托定单信息";
            // 
            // checkBoxZY
            // 
            this.checkBoxZY.AutoSize = true;
            this.checkBoxZY.Checked = true;
            this.checkBoxZY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxZY.Location = new System.Drawing.Point(16, 132);
            this.checkBoxZY.Name = "checkBoxZY";
            this.checkBoxZY.Size = new System.Drawing.Size(94, 18);
            this.checkBoxZY.TabIndex = 41;
            this.checkBoxZY.Text = "委托止盈:";
            this.checkBoxZY.UseVisualStyleBackColor = true;
            // 
            // checkBoxZS
            // 
            this.checkBoxZS.AutoSize = true;
            this.checkBoxZS.Checked = true;
            this.checkBoxZS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxZS.Location = new System.Drawing.Point(16, 100);
            this.checkBoxZS.Name = "checkBoxZS";
            this.checkBoxZS.Size = new System.Drawing.Size(94, 18);
            this.checkBoxZS.TabIndex = 39;
            this.checkBoxZS.Text = "委托止损:";
            this.checkBoxZS.UseVisualStyleBackColor = true;
            // 
            // textBoxZY
            // 
            this.textBoxZY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxZY.ForeColor = System.Drawing.Color.Blue;
            this.textBoxZY.Location = new System.Drawing.Point(285, 132);
            this.textBoxZY.Name = "textBoxZY";
            this.textBoxZY.ReadOnly = true;
            this.textBoxZY.Size = new System.Drawing.Size(112, 26);
            this.textBoxZY.TabIndex = 44;
            this.textBoxZY.TabStop = false;
            this.textBoxZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxZS
            // 
            this.textBoxZS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.textBoxZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxZS.ForeColor = System.Drawing.Color.Blue;
            this.textBoxZS.Location = new System.Drawing.Point(285, 97);
            this.textBoxZS.Name = "textBoxZS";
            this.textBoxZS.ReadOnly = true;
            this.textBoxZS.Size = new System.Drawing.Size(112, 26);
            this.textBoxZS.TabIndex = 43;
            this.textBoxZS.TabStop = false;
            this.textBoxZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelConditionZY
            // 
            this.labelConditionZY.AutoSize = true;
            this.labelConditionZY.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelConditionZY.Location = new System.Drawing.Point(247, 135);
            this.labelConditionZY.Name = "labelConditionZY";
            this.labelConditionZY.Size = new System.Drawing.Size(34, 21);
            this.labelConditionZY.TabIndex = 38;
            this.labelConditionZY.Text = ">=";
            // 
            // labelConditionZS
            // 
            this.labelConditionZS.AutoSize = true;
            this.labelConditionZS.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelConditionZS.Location = new System.Drawing.Point(247, 100);
            this.labelConditionZS.Name = "labelConditionZS";
            this.labelConditionZS.Size = new System.Drawing.Size(31, 20);
            this.labelConditionZS.TabIndex = 37;
            this.labelConditionZS.Text = "<=";
            // 
            // numericUpDownZY
            // 
            this.numericUpDownZY.DecimalPlaces = 2;
            this.numericUpDownZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownZY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownZY.Location = new System.Drawing.Point(128, 132);
            this.numericUpDownZY.Maximum = new decimal(new int[] {
            80000,
            0,
            0,
            0});
            this.numericUpDownZY.Name = "numericUpDownZY";
            this.numericUpDownZY.Size = new System.Drawing.Size(111, 26);
            this.numericUpDownZY.TabIndex = 42;
            this.numericUpDownZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numericUpDownZS
            // 
            this.numericUpDownZS.DecimalPlaces = 2;
            this.numericUpDownZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownZS.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownZS.Location = new System.Drawing.Point(128, 97);
            this.numericUpDownZS.Maximum = new decimal(new int[] {
            80000,
            0,
            0,
            0});
            this.numericUpDownZS.Name = "numericUpDownZS";
            this.numericUpDownZS.Size = new System.Drawing.Size(111, 26);
            this.numericUpDownZS.TabIndex = 40;
            this.numericUpDownZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.textBox1.Location = new System.Drawing.Point(282, 56);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(115, 26);
            this.textBox1.TabIndex = 36;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 14);
            this.label8.TabIndex = 35;
            this.label8.Text = "委托定单类型：";
            // 
            // cbxStopProfitOrLossType
            // 
            this.cbxStopProfitOrLossType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStopProfitOrLossType.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.cbxStopProfitOrLossType.FormattingEnabled = true;
            this.cbxStopProfitOrLossType.Location = new System.Drawing.Point(130, 21);
            this.cbxStopProfitOrLossType.Name = "cbxStopProfitOrLossType";
            this.cbxStopProfitOrLossType.Size = new System.Drawing.Size(111, 24);
            this.cbxStopProfitOrLossType.TabIndex = 34;
            this.cbxStopProfitOrLossType.SelectedIndexChanged += new System.EventHandler(this.cbxStopProfitOrLossType_SelectedIndexChanged);
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCondition.Location = new System.Drawing.Point(245, 58);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Size = new System.Drawing.Size(31, 20);
            this.labelCondition.TabIndex = 33;
            this.labelCondition.Text = "<=";
            // 
            // numericNewPrice
            // 
            this.numericNewPrice.DecimalPlaces = 2;
            this.numericNewPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericNewPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericNewPrice.Location = new System.Drawing.Point(128, 56);
            this.numericNewPrice.Maximum = new decimal(new int[] {
            80000,
            0,
            0,
            0});
            this.numericNewPrice.Name = "numericNewPrice";
            this.numericNewPrice.Size = new System.Drawing.Size(111, 26);
            this.numericNewPrice.TabIndex = 30;
            this.numericNewPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericNewPrice.ValueChanged += new System.EventHandler(this.numericNewPrice_ValueChanged);
            this.numericNewPrice.Leave += new System.EventHandler(this.numericNewPrice_Leave);
            this.numericNewPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericNewPrice_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "新委托价格：";
            // 
            // btn_SaveModify
            // 
            this.btn_SaveModify.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_SaveModify.Location = new System.Drawing.Point(61, 387);
            this.btn_SaveModify.Name = "btn_SaveModify";
            this.btn_SaveModify.Size = new System.Drawing.Size(150, 23);
            this.btn_SaveModify.TabIndex = 31;
            this.btn_SaveModify.Text = "修改";
            this.btn_SaveModify.UseVisualStyleBackColor = true;
            this.btn_SaveModify.Click += new System.EventHandler(this.btn_SaveModify_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 418);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(443, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel1.Text = "买入价：";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(20, 17);
            this.toolStripStatusLabel2.Text = "－";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel3.Text = "卖出价：";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(20, 17);
            this.toolStripStatusLabel4.Text = "－";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(12, 370);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(420, 1);
            this.label7.TabIndex = 32;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("宋体", 10F);
            this.button1.Location = new System.Drawing.Point(233, 387);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 23);
            this.button1.TabIndex = 33;
            this.button1.Text = "退出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmLimitOdrModify
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(443, 440);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_SaveModify);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLimitOdrModify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 委托单修改";
            this.Load += new System.EventHandler(this.FrmLimitOdrModify_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNewPrice)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
