/*
 * Lets the user edit one limit order: choose one of four order directions, set a limit price, and
 * see derived immediate, ZS and ZY prices in read-only boxes. The selected direction is held in
 * _currentLimitOrdSelectDirection; it drives the comparison labels, the derived-price formulas and
 * the type codes written into the order. Changing the limit price recomputes the ZS/ZY display.
 * Leaving the price box or the panel copies the entered prices and the type codes into the
 * NetLimitOrder exposed by NetLimit. Changing the combo selection runs every step in turn and
 * raises SelectOrderChangeHandle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UniversalV2; 
using MiveDex.UPracticalClientV2;
namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
	/// <summary> 
	/// 编辑限价订单之面板 ，UI编码 + 自定义代码       
	/// </summary>
    sealed partial class PnlLimitOrder : UserControl
	{ 
        private readonly NetLimitOrder _limitOrder;
        private readonly ViewStockItem _mItem;

        private TB_CommodityInfo _pCommodityInfo;
        
		/// <summary>
		/// Fields are assigned before InitializeComponent because the designer wires Load and value
		/// handlers that read them. A null pLimitOrder is replaced by a fresh NetLimitOrder, so
		/// _limitOrder is non-null from here on.
		/// </summary>
		public PnlLimitOrder(ViewStockItem pImte, TB_CommodityInfo pCommodityInfo, NetLimitOrder pLimitOrder)
		{ 
			_pCommodityInfo = pCommodityInfo;
			_limitOrder = pLimitOrder;
            _mItem = pImte;
            if (null == _limitOrder)
            {
                _limitOrder = new NetLimitOrder();
            }

            DoubleBuffered = true;
            SetStyle(ControlStyles.ContainerControl |
                     ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer,
                     true);
            
			InitializeComponent();
		} 
		#region 属性(Proterty)
        /// <summary>
        /// 限价订单
        /// </summary>
        public NetLimitOrder NetLimit
        {
            // Returns the same instance this control writes into, so a caller holding it sees
            // whatever InitLossProfitType last stored.
            get { return _limitOrder; }
        }
		#endregion 

		#region 转发URL请求及第三方响应结果(Invoke)

        /// <summary>
        /// Raised at the end of comboBox1_SelectedIndexChanged with the newly chosen direction,
        /// after the order fields have already been updated.
        /// </summary>
        public event Action<LimitOrdSelectDirection> SelectOrderChangeHandle;

		#endregion 

		#region 内部私有方法(Private Methods)
        /// <summary>
        /// 立即成交价格
        /// </summary>
        public void UpdateImmPrice(ImmediatelyPriceExpand pPrice,TB_CommodityInfo pCommodityInfo)
        {
             // A null price leaves the previous text unchanged; pCommodityInfo, however, is used
             // without a check and must not be null.
             if (null == pPrice) return;
            // If the symbol has no Bid, the Ask of pPrice is used instead, so the bid and ask
            // sides then start from the same value.
            decimal buy = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pCommodityInfo.Col_Nva_CommodityGUID).Bid??pPrice.Ask;
            
            decimal sell = pPrice.Ask;
            decimal imm = 0;
            decimal Distance = pCommodityInfo.Col_Flo_LimitDistance;
            // Example with buy 100.00, sell 100.20 and Distance 0.50: StopLossBid shows 100.50,
            // StopProfitBid 99.50, StopLossAsk 99.70 and StopProfitAsk 100.70.
            switch(_currentLimitOrdSelectDirection)
            { 
                case LimitOrdSelectDirection.StopLossBid:
                    imm = buy + Distance;
                    break;
                case LimitOrdSelectDirection.StopProfitBid:
                    imm = buy - Distance;
                    break;
                case LimitOrdSelectDirection.StopLossAsk:
                    imm = sell - Distance;
                    break;
                case LimitOrdSelectDirection.StopProfitAsk:
                    imm = sell + Distance;
                    break;
            }
            textBoxCurrentPrice.Text = string.Format("{0:0.00}", imm); 
        }

        /// <summary>
        /// 当前选择交易品种发送改变
        /// </summary>
        public  void SelectCommodityChange(TB_CommodityInfo pCommodityInfo)
        {
           // A null argument keeps the previously selected commodity, so later recalculations
           // still have one to use.
           if (null!=pCommodityInfo)
            _pCommodityInfo = pCommodityInfo;
        }
        /// <summary>
        /// 通过限价价格实时更新止盈止损成交数值
        /// </summary>
        private void UpdateStopLossOrProfitImmPrice(TB_CommodityInfo pCommodityInfo,decimal pLimitPrice)
        {
            if (null != pCommodityInfo)
            {
                // Bid-side example with limit 100, spread 0.2, profit distance 1 and loss distance
                // 1: ZY = 100 − 0.2 + 1 = 100.8 and ZS = 100 − 0.2 − 1 = 98.8.
                if (_currentLimitOrdSelectDirection == LimitOrdSelectDirection.StopLossBid ||
                    _currentLimitOrdSelectDirection == LimitOrdSelectDirection.StopProfitBid)
                {
                     _modifyProfitPrice = pLimitPrice - pCommodityInfo.Col_Flo_CommoditySpread + pCommodityInfo.Col_Flo_StopProfitDistance;
                     _modifyLossPrice = pLimitPrice - pCommodityInfo.Col_Flo_CommoditySpread - pCommodityInfo.Col_Flo_StopLossDistance;

                     textBoxZS.Text = string.Format("{0:0.00}",_modifyLossPrice);
                     textBoxZY.Text = string.Format("{0:0.00}",_modifyProfitPrice); 
                 } 
                // The ask side mirrors the bid side: with the same numbers, ZY = 100 + 0.2 − 1 =
                // 99.2 and ZS = 100 + 0.2 + 1 = 101.2.
                if (_currentLimitOrdSelectDirection == LimitOrdSelectDirection.StopLossAsk  ||
                    _currentLimitOrdSelectDirection == LimitOrdSelectDirection.StopProfitAsk  )
                {
                     _modifyProfitPrice = pLimitPrice + pCommodityInfo.Col_Flo_CommoditySpread - pCommodityInfo.Col_Flo_StopProfitDistance;
                     _modifyLossPrice = pLimitPrice + pCommodityInfo.Col_Flo_CommoditySpread + pCommodityInfo.Col_Flo_StopLossDistance;

                     textBoxZS.Text = string.Format("{0:0.00}",_modifyLossPrice);
                     textBoxZY.Text = string.Format("{0:0.00}",_modifyProfitPrice); 
                 } 
            
             }
        }
        /// <summary>
        /// 限价挂单改价方向修改后的价格修正设置（小于或大于）
        /// </summary>
        private void ChangePriceFix(LimitOrdSelectDirection direction)
        {
            // Only changes the comparison signs shown beside the three price rows; no values are
            // recalculated here.
            switch(direction)
            {
                case LimitOrdSelectDirection.StopLossAsk:
                    labelCondition.Text = "<=";
                    labelConditionZS.Text = ">=";
                    labelConditionZY.Text = "<=";
                    break;
                case LimitOrdSelectDirection.StopLossBid:
                    labelCondition.Text = ">=";
                    labelConditionZS.Text = "<=";
                    labelConditionZY.Text = ">=";
                    break;
                case LimitOrdSelectDirection.StopProfitAsk:
                    labelCondition.Text = ">=";
                    labelConditionZS.Text = ">=";
                    labelConditionZY.Text = "<=";
                    break;
                case LimitOrdSelectDirection.StopProfitBid:
                    labelCondition.Text = "<=";
                    labelConditionZS.Text = "<=";
                    labelConditionZY.Text = ">=";
                    break;    
            }
        }
        /// <summary>
        /// The designer attaches this to both the price box's Leave and the panel's own Leave, so
        /// leaving the panel also writes the order.
        /// </summary>
        private void numericLimitPrice_Leave(object sender, EventArgs e)
        {
            InitLossProfitType();
        }
        /// <summary>
        /// 初始化止损止盈方向类型和成交类型
        /// </summary>
        private void InitLossProfitType()
        {
            if(_limitOrder!=null)
            {
                decimal limitPrice = numericLimitPrice.Value;
                _limitOrder.LoLimitPrice = limitPrice;
                // An unchecked ZS or ZY check box stores 0 in place of the numeric value.
                _limitOrder.LoStopLossPrice = checkBoxZS.Checked ? numericUpDownZS.Value : 0;
                _limitOrder.LoStopProfitPrice = checkBoxZY.Checked ? numericUpDownZY.Value : 0;
               // Each direction maps to its own StopLossAndProfitType code from 1 to 4, plus the
               // matching Bid or Ask trade type.
               switch(_currentLimitOrdSelectDirection)
               {
                   case LimitOrdSelectDirection.StopLossAsk:
                       _limitOrder.StopLossAndProfitType = 4;
                       _limitOrder.LoTypeOfTrade = (int)OrderTradeType.Ask;
                       break;
                   case LimitOrdSelectDirection.StopLossBid:
                       _limitOrder.StopLossAndProfitType = 3;
                       _limitOrder.LoTypeOfTrade = (int)OrderTradeType.Bid;
                       break;
                   case LimitOrdSelectDirection.StopProfitAsk:
                       _limitOrder.StopLossAndProfitType = 2;
                       _limitOrder.LoTypeOfTrade = (int)OrderTradeType.Ask;
                       break;
                   case LimitOrdSelectDirection.StopProfitBid:
                       _limitOrder.StopLossAndProfitType = 1;
                       _limitOrder.LoTypeOfTrade = (int)OrderTradeType.Bid;
                       break;
               } 
            }
        }
        /// <summary>
        /// 限价改价格更改
        /// </summary>
        private void numericLimitPrice_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every value change, including arrow-key steps of 0.01, so the ZS/ZY boxes
            // track the limit price as it changes.
            InitStopLossPrice();
        }
        /// <summary>
        /// 初始化止损止盈价格
        /// </summary>
        private void InitStopLossPrice()
        {
            decimal limitPrice = numericLimitPrice.Value;
            UpdateStopLossOrProfitImmPrice(_pCommodityInfo,limitPrice);
        }
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Each numeric box is enabled only while its check box is unchecked; both boxes are
            // reset whichever check box fired.
            numericUpDownZS.Enabled = !checkBoxZS.Checked;

            numericUpDownZY.Enabled = !checkBoxZY.Checked;
           
        }
		#endregion 
      
		#region 私有成员(Private Members)
        private decimal _modifyProfitPrice;//改价止盈
        private decimal _modifyLossPrice;//改价止损
        /// <summary>
        /// Load preselects StopLossBid in the combo box as well, so the two must be kept in step.
        /// </summary>
        private LimitOrdSelectDirection _currentLimitOrdSelectDirection = LimitOrdSelectDirection.StopLossBid;
		#endregion

        private void PnlLimitOrder_Load(object sender, EventArgs e)
        {
            // Removes the two strings added by the designer before binding, so only the enum list
            // is shown.
            comboBox1.Items.Clear();
            comboBox1.DataSource =CustomEnumHelper.ToList(typeof(LimitOrdSelectDirection));
            comboBox1.DisplayMember = "Value";
            comboBox1.ValueMember = "Key";
            foreach (object item in comboBox1.Items)
            {
               // The cast assumes CustomEnumHelper.ToList yields KeyValuePair<Enum, string> items;
               // any other item type throws InvalidCastException.
               KeyValuePair<Enum, string> p = (KeyValuePair<Enum, string>)item;
                var direction = (LimitOrdSelectDirection)p.Key;
                if (direction == LimitOrdSelectDirection.StopLossBid)
                {
                    comboBox1.SelectedItem = item;
                    break;
                }
            }
            if (_mItem != null)
            {
                textBoxCurrentPrice.Text = string.Format("{0:0.00}", _mItem.ProductPriceBid);
                // The initial ZS/ZY values are derived from the item's bid; a null bid is treated
                // as 0.
                UpdateStopLossOrProfitImmPrice(_pCommodityInfo, _mItem.ProductPriceBid ?? 0);

            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {            if (!comboBox1.ContainsFocus)
            {
                // Selection changes made while the combo box has no focus, such as the one set in
                // Load, return here without recalculating anything.
                return;
            }
            KeyValuePair<Enum, string> p = (KeyValuePair<Enum, string>)comboBox1.SelectedItem;
            // The order of calls matters: the direction is stored first because ChangePriceFix,
            // InitStopLossPrice, InitLossProfitType and UpdateImmPrice all read it.
            _currentLimitOrdSelectDirection = (LimitOrdSelectDirection)p.Key;
            ChangePriceFix(_currentLimitOrdSelectDirection);
            InitStopLossPrice();
            InitLossProfitType();
            UpdateImmPrice(SymbolContainer.Instance.GetSymbolByCommInfoGuid(_pCommodityInfo.Col_Nva_CommodityGUID), _pCommodityInfo);
            if (SelectOrderChangeHandle != null)
            {
                SelectOrderChangeHandle(_currentLimitOrdSelectDirection);
            }
        }
    } 
}
