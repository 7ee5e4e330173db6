/*
 * Lets a user place one order for a tradable commodity, either a market position order or a limit
 * order. On Load, InitData fills the trade-type and commodity lists, builds the two order panels
 * and subscribes them to NotifyPriceToOtherUc; the quantity list is bound afterwards. Prices
 * arrive through UpdatePlatformData(ImmediatelyPriceExpand), are kept only for the selected
 * commodity, marshalled onto the UI thread, shown and forwarded to both panels. The trade-type
 * choice decides which panel sits in groupBox2 and whether buttonOrder_Click calls SavePosOrder or
 * SaveLimitOrder. Each save path validates prices, sends through SocketManager and, on success,
 * starts a timer that closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NLog;
using NBear.Mapping;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.ClientBLLV2.UI.ControlsExt;
using MiveDex.PermissionsV2;
using MiveDex.UPracticalClientV2;
using MiveDex.UPracticalClientV2.Synchronization;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UniversalV2;

namespace MiveDex.ClientBLLV2.UI
{
    /// <summary>
    /// 下单窗体。
    /// </summary>
    internal partial class FrmOrder : Form, INotifyPlatformData
    {
        /// <summary>
        /// Used only by SaveLimiterLog and SavePosLog to record each order that was sent
        /// successfully.
        /// </summary>
        private static readonly Logger Mlogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Quote row for the selected commodity. It starts as the constructor's item and is
        /// replaced by the matching row from _mDataSource whenever the commodity changes. When it
        /// is null, the bid/ask box shows 0.00/0.00.
        /// </summary>
        private ViewStockItem _mItem;
        /// <summary>
        /// Selected commodity. Its goods id filters incoming prices, and SavePosOrder takes the
        /// spread and the stop distances from it.
        /// </summary>
        private TB_CommodityInfo _commodityInfo;
        /// <summary>
        /// Rows searched by goods id when the commodity changes; when it is null, _mItem stays null
        /// after any change.
        /// </summary>
        private readonly MonitoredBindingList<ViewStockItem> _mDataSource;
        /// <summary>
        /// Quantity choices as (display text, lot count) pairs; built on Load and bound to
        /// comboBox1.
        /// </summary>
        private List<KeyValuePair<string, int>> _mQutList = null;

        /// <summary>
        /// 绑定后市场数据更新的事件.
        /// </summary>
        private event AsyncDelegate<ImmediatelyPriceExpand, TB_CommodityInfo> NotifyPriceToOtherUc;
        /// <summary>
        /// The same delegate instances that InitData adds to NotifyPriceToOtherUc are kept here so
        /// frmOrder_FormClosed can remove exactly those handlers.
        /// </summary>
        private AsyncDelegate<ImmediatelyPriceExpand, TB_CommodityInfo> _mPnlNormAct;
        private AsyncDelegate<ImmediatelyPriceExpand, TB_CommodityInfo> _mPnlLimitAct;

        /// <summary>
        /// Lots sent with either order type. It defaults to 1 and is changed only by
        /// comboBox1_SelectedIndexChanged, which accepts only values from 1 to 10000.
        /// </summary>
        private int _mQuantity = 1; //操作手数
        /// <summary>
        /// Both panels are null until InitData creates them; the trade-type handler and the save
        /// paths need them to exist.
        /// </summary>
        private ControlsExt.PnlLimitOrder _mPnlLimitOrder = null;
        private ControlsExt.PnlNormalOrder _mPnlNormalOrder = null;
        /// <summary>
        /// Set by ComboBox_TradeType_SelectedIndexChanged. buttonOrder_Click sends a position order
        /// when this equals OrderType.Postion and a limit order otherwise.
        /// </summary>
        private int _mIsLimitOrderOrPosOrder = 0;
        /// <summary>
        /// Direction for a market order: 1 after the normal panel reports a positive value, -1
        /// after zero or a negative value. SavePosOrder compares it with OrderTradeType.Bid to pick
        /// the price and writes it as TypeOfTrade.
        /// </summary>
        private int _mSeletPosOrderType = 1;
        /// <summary>
        /// Latest quote, seeded by the constructor and replaced by ShowUpdatePlatformData;
        /// PriceAndDataCheck refuses to order while it is null.
        /// </summary>
        private ImmediatelyPriceExpand _mImmPrice;
        /// <summary>
        /// Filled from the login config in InitData and written into every order; while it is
        /// empty, buttonOrder_Click stops the order.
        /// </summary>
        private string _mUserGuid = string.Empty;
        /// <summary>
        /// Created on Load but not started; both save paths start it after a successful send, and
        /// its tick closes the form.
        /// </summary>
        private Timer _mThCloer;
        /// <summary>
        /// Occurs when [selected commodity changed].
        /// </summary>
        public event Action<TB_CommodityInfo> SelectedCommodityChanged;

        public event Action<IPlatformBase> UiCompleteNotify;

        /// <summary>
        /// Initial buy/sell side, handed to PnlNormalOrder when InitData builds it.
        /// </summary>
        private SelectDirection _selectDirection = SelectDirection.Bid;
        /// <summary>
        /// Set once in the constructor; on Load it selects the trade-type row whose index equals
        /// its int value.
        /// </summary>
        private readonly OrderType _orderType = OrderType.Postion;
        /// <summary>
        /// Wraps _dic so that setting its Position changes the selection in ComboBox_TradeType.
        /// </summary>
        private readonly BindingSource _orderTypebindingSource = new BindingSource();
        /// <summary>
        /// Updated by the limit panel through SelectOrderChangeHandle. In SaveLimitOrder it selects
        /// the reference price, the type codes and which price checks apply.
        /// </summary>
        private LimitOrdSelectDirection _limitOrdSelectDirection = LimitOrdSelectDirection.StopLossBid;


        /// <summary>
        /// Initializes a new instance of the <see cref="FrmOrder"/> class.
        /// </summary>
        /// <param name="pItem">The p item.</param>
        /// <param name="pPrice">The p price.</param>
        /// <param name="eDirection">买入还是卖出.</param>
        /// <param name="orderType">订单.</param>
        public FrmOrder(ViewStockItem pItem, ImmediatelyPriceExpand pPrice, SelectDirection eDirection, OrderType orderType, MonitoredBindingList<ViewStockItem> dataSource)
        {
            _mItem = pItem;
            _mImmPrice = pPrice;
            _selectDirection = eDirection;
            _orderType = orderType;
            _mDataSource = dataSource;
            // Only the designer layout is built here; lists, panels and price subscriptions wait
            // for InitData on Load.
            InitializeComponent();
        }

        /// <summary>
        /// Insertion order gives the trade-type rows their indices: 0 none, 1 position, 2 limit.
        /// ComboBox_TradeType_SelectedIndexChanged and buttonOrder_Click depend on these indices.
        /// Dictionary.Add throws on a repeated key, so InitData must run only once per form.
        /// </summary>
        private readonly Dictionary<OrderType, string> _dic = new System.Collections.Generic.Dictionary<OrderType, string>();
        /// <summary>
        /// 初始化所选商品信息.
        /// </summary>
        private void InitData()
        {
            _dic.Add(ControlsExt.OrderType.None, "<未选>");
            _dic.Add(ControlsExt.OrderType.Postion, "市价建仓单");
            _dic.Add(ControlsExt.OrderType.Limit, "委托建仓单");
            _orderTypebindingSource.DataSource = _dic;
            ComboBox_TradeType.Items.Clear();
            ComboBox_TradeType.DataSource = _orderTypebindingSource;
            ComboBox_TradeType.DisplayMember = "Value";
            ComboBox_TradeType.ValueMember = "key";

            // When there is no login config or no commodity list, the commodity box stays empty,
            // _commodityInfo stays null and _mUserGuid stays empty, which later blocks ordering.
            ClientUtilityEntityNetTran uLoginClientConfig = ULogin.Instance.CurrentLoginUserClientConfig();
            if (uLoginClientConfig != null && uLoginClientConfig.CommodityInfoList != null)
            {
                // 24 is only the starting capacity; the list grows as needed.
                List<TB_CommodityInfo> tbCommodityInfos = new List<TB_CommodityInfo>(24);
                foreach (TB_CommodityInfo commodityInfo in uLoginClientConfig.CommodityInfoList)
                {
                    // Only commodities whose Col_Int_IsTrade equals IsTrade.TradeAllow are
                    // offered. Each one is passed through ObjectConvertor.ToObject, and a null
                    // result is skipped.
                    if (commodityInfo.Col_Int_IsTrade == (int)IsTrade.TradeAllow)
                    {
                        TB_CommodityInfo tbCommodityInfo = ObjectConvertor.ToObject<TB_CommodityInfo, TB_CommodityInfo>(commodityInfo);
                        if (tbCommodityInfo != null)
                            tbCommodityInfos.Add(tbCommodityInfo);
                    }
                }
                _mUserGuid = uLoginClientConfig.UserInfo.Col_Nva_UserGUID;
                comboBoxCommodity.DataSource = tbCommodityInfos;
                comboBoxCommodity.DisplayMember = "Col_Nva_CommodityName";
                comboBoxCommodity.ValueMember = "Col_Nva_CommodityName";
                // The handler is attached after binding, so selection changes raised by the
                // binding itself do not reach it.
                comboBoxCommodity.SelectedIndexChanged += comboBoxCommodity_SelectedIndexChanged;
                if (comboBoxCommodity.Items.Count > 0)
                    comboBoxCommodity.SelectedIndex = 0;
                if (comboBoxCommodity.Items.Count > 0)
                {
                    // If the selected item is not a TB_CommodityInfo, InitData returns here, and
                    // the panels and price subscriptions below are not created.
                    var tmp = comboBoxCommodity.SelectedItem as TB_CommodityInfo;
                    if (tmp == null)
                    {
                        return;
                    }
                    _commodityInfo = tmp;
                }
            }

            // The limit panel gets the current commodity, which is null if none is offered. The
            // normal panel gets the initial side. Each panel gets an order object that the save
            // paths later read back through NetLimit and NetPositionOrder.
            _mPnlLimitOrder = new ControlsExt.PnlLimitOrder(_mItem, _commodityInfo, new NetLimitOrder());
            _mPnlNormalOrder = new ControlsExt.PnlNormalOrder(_mItem, _selectDirection, new NetPositionOrder());
            // Both panels fill groupBox2, but ComboBox_TradeType_SelectedIndexChanged keeps only
            // one of them inside it at a time.
            _mPnlLimitOrder.Dock = _mPnlNormalOrder.Dock = DockStyle.Fill;
            _mPnlLimitOrder.SelectOrderChangeHandle += SelectOrderChangeHandle;
            // Commodity changes are forwarded only to the limit panel.
            SelectedCommodityChanged += _mPnlLimitOrder.SelectCommodityChange;
            _mPnlNormalOrder.SelectPosOrderChangeHandle += _mPnlNormalOrder_SelectPosOrderChangeHandle;
            _mPnlNormAct = _mPnlNormalOrder.UpdateStopLossOrProfitImmPrice;
            _mPnlLimitAct = _mPnlLimitOrder.UpdateImmPrice;
            // From here on, both panels receive every accepted price together with the current
            // commodity.
            NotifyPriceToOtherUc += _mPnlNormAct;
            NotifyPriceToOtherUc += _mPnlLimitAct;
        }

        void _mPnlNormalOrder_SelectPosOrderChangeHandle(int e)
        {
            // Maps the panel's value to a side. For example, 2 gives 1, and 0 or -3 gives -1.
            if (e <= 0)
            {
                _mSeletPosOrderType = -1;
                return;
            }
            _mSeletPosOrderType = 1;
        }

        /// <summary>
        /// 订单判断为选择委托单操作时改变方向.
        /// </summary>
        /// <param name="selectTypes">The select types.</param>
        private void SelectOrderChangeHandle(LimitOrdSelectDirection selectTypes)
        {
            _limitOrdSelectDirection = selectTypes;
        }

        /// <summary>
        /// Comboboxes the commodity_ selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selections that are not TB_CommodityInfo, so _commodityInfo keeps the last
            // valid commodity.
            var tmp = comboBoxCommodity.SelectedItem as TB_CommodityInfo;
            if (tmp == null)
            {
                return;
            }
            _commodityInfo = tmp;
            // This checks the quote row from before the change, because _mItem is only looked up
            // again below; the limit panel is told of the change only when a row was already set.
            if (SelectedCommodityChanged != null && _mItem != null)
            {
                SelectedCommodityChanged(_commodityInfo);
            }
            this.Text = tmp.Col_Nva_CommodityName;

            // Cleared first so that a commodity without a row in _mDataSource leaves _mItem null.
            // The first row with a matching goods id wins.
            _mItem = null;
            if (_mDataSource != null)
            {
                foreach (var item in _mDataSource)
                {
                    if (_commodityInfo.Col_Int_GoodsID == item.GoodsId)
                    {
                        _mItem = item;
                        break;
                    }
                }
            }
            UpdateAskAndBidValue();

        }

        /// <summary>
        /// Handles the Load event of the frmOrder control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmOrder_Load(object sender, EventArgs e)
        {
            // InitData must run before the trade type is preselected below, because changing that
            // selection puts a panel into groupBox2 and the panels are created in InitData.
            InitData();
            UpdateAskAndBidValue();

            // Needs more than the none row and an index in range. For example, if (int)_orderType
            // is 2 and three rows exist, the third row is selected.
            if (ComboBox_TradeType.Items.Count > 1 && (int)_orderType < _orderTypebindingSource.List.Count)
            {
                _orderTypebindingSource.Position = (int)_orderType;
            }
            // The constructor's item is matched to a commodity by name, case-sensitively under the
            // current culture. Setting SelectedItem can run the selection handler, which may
            // replace _mItem; the caption and _commodityInfo are then set again from the match.
            if (_mItem != null)
            {
                foreach (var comInfo in comboBoxCommodity.Items)
                {
                    var tmp = comInfo as TB_CommodityInfo;
                    if (tmp != null)
                    {
                        if (string.Compare(tmp.Col_Nva_CommodityName, _mItem.ProductNameText, false, System.Globalization.CultureInfo.CurrentCulture) == 0)
                        {
                            comboBoxCommodity.SelectedItem = comInfo;
                            _commodityInfo = tmp;
                            this.Text = _commodityInfo.Col_Nva_CommodityName;
                            break;
                        }
                    }
                }
            }

            // Timer ticks run on the UI thread, so the Close call 300 ms after a send is safe to
            // make from the tick handler.
            _mThCloer = new Timer();
            _mThCloer.Interval = 300;
            _mThCloer.Tick += mThCloer_Tick;

            // _mQuantity keeps its default of 1 until comboBox1_SelectedIndexChanged accepts one
            // of these values.
            _mQutList = new List<KeyValuePair<string, int>>();
            List<ViewOdrQuantity> tmpoOdrQuantity = ClientConfigUnity.Instance.ViewOdrQuantityList();
            foreach (ViewOdrQuantity odrQuantity in tmpoOdrQuantity)
            {
                _mQutList.Add(new KeyValuePair<string, int>(odrQuantity.QuantityText, odrQuantity.Quantity));
            }
            comboBox1.DataSource = _mQutList;
            comboBox1.DisplayMember = "Key";
            comboBox1.ValueMember = "Value";
        }

        /// <summary>
        /// Updates the ask and bid value.
        /// </summary>
        private void UpdateAskAndBidValue()
        {
            if (_mItem != null)
            {
                // Shows ask, then bid, with two decimals. For example, ask 1234.5 and bid 1233
                // give "1234.50/1233.00".
                txtBidAndAskView.Text = string.Format("{0:0.00}/{1:0.00}", _mItem.ProductPriceAsk, _mItem.ProductPriceBid);
            }
            else
            {
                txtBidAndAskView.Text = string.Format("{0:0.00}/{1:0.00}", 0, 0);

            }
        }


        /// <summary>
        /// Handles the Tick event of the mThCloer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mThCloer_Tick(object sender, EventArgs e)
        {
            // Close raises FormClosed, which detaches the panels from price updates.
            Close();
        }

        /// <summary>
        /// 界面初化完成回调.
        /// </summary>
        public void CompleteAndInitializeData()
        {
        }

        /// <summary>
        /// Updates the platform data.
        /// </summary>
        /// <param name="pDataList">The p data list.</param>
        /// <param name="pActionBase">The p action base.</param>
        public void UpdatePlatformData(IList<IPlatformBase> pDataList, DataAction pActionBase)
        {
        }

        /// <summary>
        /// Updates the platform data.
        /// </summary>
        /// <param name="pPrice">The p price.</param>
        /// <param name="pActionBase">The p action base.</param>
        public void UpdatePlatformData(IPlatformBase pPrice, DataAction pActionBase)
        {
        }

        private void ShowUpdatePlatformData(ImmediatelyPriceExpand e)
        {
            // Runs on the UI thread through Invoke. The ask is formatted to two decimals. The bid
            // is read from SymbolContainer by message id, falls back to this quote's ask when
            // null, and is printed unformatted. For example, ask 1234.5 and stored bid 1233.75
            // give "1234.50/1233.75".
            _mImmPrice = e;
            txtBidAndAskView.Text = string.Format("{0}/{1}", string.Format("{0:0.00}", e.Ask), SymbolContainer.Instance.GetSymbolByImmPriceMessageId(e.MessageId).Bid ?? e.Ask);
            // Forwards the quote with the current commodity to both panels so they can refresh
            // their stop-loss, stop-profit and limit prices.
            if (NotifyPriceToOtherUc != null)
            {
                NotifyPriceToOtherUc(e, _commodityInfo);
            }
        }

        /// <summary>
        /// Updates the platform data.
        /// </summary>
        /// <param name="pPrice">The p price.</param>
        public void UpdatePlatformData(ImmediatelyPriceExpand pPrice)
        {
            // Drops prices that arrive before a commodity is chosen or that belong to another
            // symbol. Invoke blocks the caller until the UI thread has run ShowUpdatePlatformData.
            if ((null == _commodityInfo) || _commodityInfo.Col_Int_GoodsID != pPrice.SymbolId)
            {
                return;
            }
            this.Invoke(new ShowUpdatePlatformDataHandle(ShowUpdatePlatformData), pPrice);
        }



        /// <summary>
        /// 删除绑定.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="System.Windows.Forms.FormClosedEventArgs" /> instance containing the event data.
        /// </param>
        private void frmOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the two handlers InitData added so that the panels stop receiving prices
            // after the form closes.
            if (NotifyPriceToOtherUc != null)
            {
                NotifyPriceToOtherUc -= _mPnlNormAct; ;
            }
            if (NotifyPriceToOtherUc != null)
            {
                NotifyPriceToOtherUc -= _mPnlLimitAct;
            }
            _mPnlLimitOrder.SelectOrderChangeHandle -= SelectOrderChangeHandle;
        }

        /// <summary>
        /// Delegate type used to pass ShowUpdatePlatformData to Invoke.
        /// </summary>
        private delegate void ShowUpdatePlatformDataHandle(ImmediatelyPriceExpand e);


        private void ComboBox_TradeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selecIndex = ComboBox_TradeType.SelectedIndex;
            // Index 1 shows the position panel and index 2 shows the limit panel. Any other index,
            // such as 0 for the none row or -1, leaves groupBox2 and the flag unchanged.
            // Controls.Clear does not dispose the removed panel, so switching back reuses it with
            // its entries.
            switch (selecIndex)
            {
                case 1:
                    _mIsLimitOrderOrPosOrder = (int)OrderType.Postion;
                    groupBox2.Controls.Clear();
                    groupBox2.Controls.Add(this._mPnlNormalOrder);
                    break;
                case 2:
                    _mIsLimitOrderOrPosOrder = (int)OrderType.Limit;
                    groupBox2.Controls.Clear();
                    groupBox2.Controls.Add(this._mPnlLimitOrder);
                    break;

            }
        }

        /// <summary>
        /// Saves the limit order.
        /// </summary>
        /// <param name="pComInfo">The p com info.</param>
        private void SaveLimitOrder(TB_CommodityInfo pComInfo)
        {
            // Runs only from buttonOrder_Click, after the confirm box, the selected commodity and
            // PriceAndDataCheck have all passed.
            if (null == pComInfo)
            {
                MessageBox.Show("系统登录已过期,请退出后在登录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Latest quote for this commodity, looked up by the commodity GUID.
            ImmediatelyPriceExpand symbolValue = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pComInfo.Col_Nva_CommodityGUID);
            if (null == symbolValue)
            {
                MessageBox.Show("对不起,行情已经过期,请退出后在登录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The panel's order object is filled and validated in place, then sent as is.
            NetLimitOrder tmpNetlimit = _mPnlLimitOrder.NetLimit;
            if (tmpNetlimit.LoLimitPrice <= 0)
            {
                MessageBox.Show("委托价格不能小于等零,请重新填写后在试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                buttonOrder.Enabled = true;
                return;
            }
            // The bid is looked up by message id and falls back to the ask when missing. The ask
            // is passed through BidAskCalculateUtils.GetPointSet with 2.
            decimal bidprice = SymbolContainer.Instance.GetSymbolByImmPriceMessageId(symbolValue.MessageId).Bid ?? symbolValue.Ask;  
            decimal askprice = BidAskCalculateUtils.GetPointSet(2, symbolValue.Ask);
            // Each direction sets the hold price (bid for the two Bid cases, ask for the two Ask
            // cases), a StopLossAndProfitType code and the trade side. StopLossBid uses code 3,
            // StopLossAsk 4, StopProfitBid 1 and StopProfitAsk 2.
            switch (_limitOrdSelectDirection)
            {
                case LimitOrdSelectDirection.StopLossBid:
                    tmpNetlimit.LoHoldPositionPrice = bidprice;
                    tmpNetlimit.StopLossAndProfitType = 3;
                    tmpNetlimit.LoTypeOfTrade = (int)OrderTradeType.Bid;
                    break;
                case LimitOrdSelectDirection.StopLossAsk:
                    tmpNetlimit.LoHoldPositionPrice = askprice;
                    tmpNetlimit.StopLossAndProfitType = 4;
                    tmpNetlimit.LoTypeOfTrade = (int)OrderTradeType.Ask;
                    break;
                case LimitOrdSelectDirection.StopProfitBid:
                    tmpNetlimit.LoHoldPositionPrice = bidprice;
                    tmpNetlimit.StopLossAndProfitType = 1;
                    tmpNetlimit.LoTypeOfTrade = (int)OrderTradeType.Bid;
                    break;
                case LimitOrdSelectDirection.StopProfitAsk:
                    tmpNetlimit.LoHoldPositionPrice = askprice;
                    tmpNetlimit.StopLossAndProfitType = 2;
                    tmpNetlimit.LoTypeOfTrade = (int)OrderTradeType.Ask;
                    break;
            }

            decimal limitDistance = pComInfo.Col_Flo_LimitDistance;
            decimal tmpPriceD;
            // The limit price must be at least the limit distance away from the current price.
            // With bid or ask 100 and distance 5: StopLossBid needs 105 or more, StopProfitBid 95
            // or less, StopLossAsk 95 or less and StopProfitAsk 105 or more. Equal values pass.
            switch (_limitOrdSelectDirection)
            {
                case LimitOrdSelectDirection.StopLossBid:
                    tmpPriceD = bidprice + limitDistance;
                    if (tmpNetlimit.LoLimitPrice < tmpPriceD)
                    {
                        MessageBox.Show("委托单类型“买入”与你填写的价格条件不符合,请填写正确后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        buttonOrder.Enabled = true;
                        return;
                    }
                    break;
                case LimitOrdSelectDirection.StopLossAsk:
                    tmpPriceD = askprice - limitDistance;
                    if (tmpPriceD < tmpNetlimit.LoLimitPrice)
                    {
                        MessageBox.Show("委托单类型“卖出”与你填写的价格条件不符合,请填写正确后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        buttonOrder.Enabled = true;
                        return;
                    }
                    break;
                case LimitOrdSelectDirection.StopProfitBid:
                    tmpPriceD = bidprice - limitDistance;
                    if (tmpPriceD < tmpNetlimit.LoLimitPrice)
                    {
                        MessageBox.Show("委托单类型“买入”与你填写的价格条件不符合,请填写正确后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        buttonOrder.Enabled = true;
                        return;
                    }
                    break;
                case LimitOrdSelectDirection.StopProfitAsk:
                    tmpPriceD = askprice + limitDistance;
                    if (tmpNetlimit.LoLimitPrice < tmpPriceD)
                    {
                        MessageBox.Show("委托单类型“卖出”与你填写的价格条件不符合,请填写正确后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        buttonOrder.Enabled = true;
                        return;
                    }
                    break;
            }

            //检查止损止盈
            if (_limitOrdSelectDirection == LimitOrdSelectDirection.StopLossBid ||
                _limitOrdSelectDirection == LimitOrdSelectDirection.StopProfitBid)
            {
                // Bid side, with limit 100, spread 2 and both distances 5: a stop-loss must be 93
                // or less and a stop-profit 103 or more. A price of zero or less is treated as not
                // set and is not checked.
                decimal backStopProfitCondition = tmpNetlimit.LoLimitPrice - pComInfo.Col_Flo_CommoditySpread + pComInfo.Col_Flo_StopProfitDistance;
                decimal backStopLossCondition = tmpNetlimit.LoLimitPrice - pComInfo.Col_Flo_CommoditySpread - pComInfo.Col_Flo_StopLossDistance;
                if (tmpNetlimit.LoStopLossPrice > 0 && tmpNetlimit.LoStopLossPrice > backStopLossCondition)
                {
                    MessageBox.Show("委托单 止损买入价格　填写的价格条件不符合,请填写正确后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    buttonOrder.Enabled = true;
                    return;
                }
                if (tmpNetlimit.LoStopProfitPrice > 0 && tmpNetlimit.LoStopProfitPrice < backStopProfitCondition)
                {
                    MessageBox.Show("委托单 止盈买入价格　填写的价格条件不符合,请填写正确后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    buttonOrder.Enabled = true;
                    return;
                }
            }
            if (_limitOrdSelectDirection == LimitOrdSelectDirection.StopLossAsk ||
                _limitOrdSelectDirection == LimitOrdSelectDirection.StopProfitAsk)
            {
                // Ask side, with limit 100, spread 2 and both distances 5: a stop-loss must be 107
                // or more and a stop-profit 97 or less. Prices that are not set, zero or less,
                // skip the check.
                decimal backStopProfitCondition = tmpNetlimit.LoLimitPrice + pComInfo.Col_Flo_CommoditySpread - pComInfo.Col_Flo_StopProfitDistance;
                decimal backStopLossCondition = tmpNetlimit.LoLimitPrice + pComInfo.Col_Flo_CommoditySpread + pComInfo.Col_Flo_StopLossDistance;
                if (tmpNetlimit.LoStopLossPrice > 0 && tmpNetlimit.LoStopLossPrice < backStopLossCondition)
                {
                    MessageBox.Show("委托单 止损卖出价格　填写的价格条件不符合,请填写正确后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    buttonOrder.Enabled = true;
                    return;
                }
                if (tmpNetlimit.LoStopProfitPrice > 0 && tmpNetlimit.LoStopProfitPrice > backStopProfitCondition)
                {
                    MessageBox.Show("委托单 止盈卖出价格　填写的价格条件不符合,请填写正确后在试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    buttonOrder.Enabled = true;
                    return;
                }
            }

            // Identity and quantity are written only after every check has passed.
            tmpNetlimit.SymbolMessageId = symbolValue.MessageId;
            tmpNetlimit.LoUserGuid = _mUserGuid;
            tmpNetlimit.LoCommodityGuid = pComInfo.Col_Nva_CommodityGUID;
            tmpNetlimit.LoQuantity = _mQuantity;

            // On success the order is logged, the confirm box is locked and the close timer
            // starts; buttonOrder stays disabled until the form closes. On failure the button is
            // enabled again for a retry.
            bool bl = SocketManager.Instance.SendMessage(tmpNetlimit);
            if (bl)
            {
                SaveLimiterLog(tmpNetlimit);

                checkBoxConfirm.Enabled = false;
                _mThCloer.Start();
            }
            else
            {
                MessageBox.Show("你的网络出现异常,请重试下单操作;", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonOrder.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the pos order.
        /// </summary>
        /// <param name="pComInfo">The p com info.</param>
        private void SavePosOrder(TB_CommodityInfo pComInfo)
        {
            // pComInfo is non-null here because buttonOrder_Click checks it. A quote without a bid
            // is refused.
            ImPriceExpandExt symbolValue = SymbolContainer.Instance.GetSymbolByCommInfoGuid(pComInfo.Col_Nva_CommodityGUID);
            if (symbolValue == null || symbolValue.Bid == null)
            {
                MessageBox.Show("对不起,行情已经过期,请退出后在登录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            NetPositionOrder tmpNetPositionOrder = _mPnlNormalOrder.NetPositionOrder;

            tmpNetPositionOrder.CommodityGuid = pComInfo.Col_Nva_CommodityGUID;
            // When the side equals OrderTradeType.Bid, the price is the bid looked up by message
            // id, falling back to the ask. Otherwise it is the ask passed through GetPointSet with
            // 2.
            tmpNetPositionOrder.HoldPositionPrice = _mSeletPosOrderType == (int)OrderTradeType.Bid ? SymbolContainer.Instance.GetSymbolByImmPriceMessageId(symbolValue.MessageId).Bid ?? symbolValue.Ask : BidAskCalculateUtils.GetPointSet(2, symbolValue.Ask); ;

            tmpNetPositionOrder.HoldQuantity = _mQuantity;
            // The quote time sent with the order is the ask time.
            tmpNetPositionOrder.QuoteTime = symbolValue.AskTime;
            tmpNetPositionOrder.TypeOfTrade = _mSeletPosOrderType;
            tmpNetPositionOrder.UserGuid = _mUserGuid;
            tmpNetPositionOrder.SymbolMessageId = symbolValue.MessageId;

            // Same rules as the limit checks, with the hold price in place of the limit price and
            // the spread and distances taken from _commodityInfo. For a buy at 100 with spread 2
            // and both distances 5, a stop-loss must be 93 or less and a stop-profit 103 or more;
            // for a sell, 107 or more and 97 or less. Zero means not set, and a side that is
            // neither value skips the checks.
            switch (tmpNetPositionOrder.TypeOfTrade)
            {
                case (int)OrderTradeType.Bid:
                    if (tmpNetPositionOrder.StopLossPrice > 0)
                    {
                        if (tmpNetPositionOrder.StopLossPrice > tmpNetPositionOrder.HoldPositionPrice - _commodityInfo.Col_Flo_CommoditySpread - _commodityInfo.Col_Flo_StopLossDistance)
                        {
                            MessageBox.Show("订单类型为：“买入”与你填写的止损价格条件不符合。请重新填写。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            buttonOrder.Enabled = true;
                            return;
                        }
                    }

                    if (tmpNetPositionOrder.StopProfitPrice > 0)
                    {
                        if (tmpNetPositionOrder.StopProfitPrice < (tmpNetPositionOrder.HoldPositionPrice - _commodityInfo.Col_Flo_CommoditySpread + _commodityInfo.Col_Flo_StopProfitDistance))
                        {
                            MessageBox.Show("订单类型为：“买入”与你填写的止盈价格条件不符。请重新填写。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            buttonOrder.Enabled = true;
                            return;
                        }
                    }
                    break;
                case (int)OrderTradeType.Ask:
                    if (tmpNetPositionOrder.StopLossPrice > 0)
                    {
                        if (tmpNetPositionOrder.StopLossPrice < (tmpNetPositionOrder.HoldPositionPrice + _commodityInfo.Col_Flo_CommoditySpread + _commodityInfo.Col_Flo_StopLossDistance))
                        {
                            MessageBox.Show("订单类型为：“卖出”与你填写的止损价格条件不符合。请重新填写。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            buttonOrder.Enabled = true;
                            return;
                        }
                    }
                    if (tmpNetPositionOrder.StopProfitPrice > 0)
                    {
                        if (tmpNetPositionOrder.StopProfitPrice > (tmpNetPositionOrder.HoldPositionPrice + _commodityInfo.Col_Flo_CommoditySpread - _commodityInfo.Col_Flo_StopProfitDistance))
                        {
                            MessageBox.Show("订单类型为：“卖出”与你填写的止盈价格条件不符合。请重新填写。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            buttonOrder.Enabled = true;
                            return;
                        }
                    }
                    break;
            }
            if (ULogin.Instance != null)
            {
                ClientUtilityEntityNetTran tmpLoginClientConfig = ULogin.Instance.CurrentLoginUserClientConfig();
                if (tmpLoginClientConfig != null)
                {
                    // Delay in seconds for the order's side from the login policy options. It is 0
                    // when the options or the value are null.
                    int delayOpenAskOrBidPosSecond = 0;
                    if (tmpLoginClientConfig.PolicyOptions != null)
                    {
                        switch (tmpNetPositionOrder.TypeOfTrade)
                        {
                            case (int)OrderTradeType.Bid:
                                delayOpenAskOrBidPosSecond = tmpLoginClientConfig.PolicyOptions.ColIntDelayOpenBidPosOdrSecond ??
                                                             0;
                                break;
                            case (int)OrderTradeType.Ask:
                                delayOpenAskOrBidPosSecond = tmpLoginClientConfig.PolicyOptions.ColIntDelayOpenAskPosOdrSecond ??
                                                             0;
                                break;
                        }
                    }
                    {
                        // The confirm box is locked, then the handler waits on a WaitableTimer set
                        // to the delay before sending. This runs on the click handler's thread.
                        using (WaitableTimer delayTimer = new WaitableTimer(true, TimeSpan.FromSeconds(delayOpenAskOrBidPosSecond)))
                        {
                            checkBoxConfirm.Enabled = false;
                            delayTimer.WaitOne();
                        }

                        // The send is tried at most twice. The first success logs the order,
                        // starts the close timer and returns; after two failures the user is told
                        // and the button is enabled again.
                        bool issend = SocketManager.Instance.SendMessage(tmpNetPositionOrder);
                        if (issend)
                        {
                            SavePosLog(tmpNetPositionOrder);
                            _mThCloer.Start();
                            return;
                        }

                        issend = SocketManager.Instance.SendMessage(tmpNetPositionOrder);
                        if (issend)
                        {
                            SavePosLog(tmpNetPositionOrder);
                            _mThCloer.Start(); 
                            return;
                        }

                        MessageBox.Show("你的网络已与服务器断开,请重新登录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        buttonOrder.Enabled = true;
                        return;
                    }
                }
                else
                {
                    // With no login config, the socket is closed, the user is told and the process
                    // ends without sending.
                    SocketManager.Instance.Close();
                    MessageBox.Show("系统检测到用户未登录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //退出程序
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                    Environment.Exit(Environment.ExitCode);
                }
            }
        }

        private void SaveLimiterLog(NetLimitOrder pLimitOdr)
        {
            // Writes the whole limit order object to the log.
            Mlogger.Info(pLimitOdr);
        }

        private void SavePosLog(NetPositionOrder pPosOrder)
        {
            // Skips logging when no order object is given.
            if (pPosOrder != null)
            {
                Mlogger.Info(pPosOrder);
            }

        }

        /// <summary>
        /// Priceandatas the check.
        /// </summary>
        /// <returns>bool,true=检查没有异常.false=检查经发现异常.</returns>
        private bool PriceAndDataCheck()
        {
            // Requires a received quote and a user GUID; either failure enables the button again
            // so the user can retry.
            if (_mImmPrice == null)
            {
                System.Windows.Forms.MessageBox.Show("行情数据不存在，不能下单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                buttonOrder.Enabled = true;
                return false;
            }
            if (string.IsNullOrEmpty(_mUserGuid))
            {
                System.Windows.Forms.MessageBox.Show("用户登录信息丢失，不能下单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                buttonOrder.Enabled = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles the Click event of the buttonOrder control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOrder_Click(object sender, EventArgs e)
        {
            //检查操作类型是否选择.
            int tmpSelIndex = ComboBox_TradeType.SelectedIndex;
            // Index 0 is the "<未选>" row, so an order type must be chosen before anything else
            // runs.
            if (tmpSelIndex == 0)
            {
                MessageBox.Show("你没有选择下单类型", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonOrder.Enabled = true;
                return;
            }
            // Disabled before the remaining checks so that repeated clicks cannot start a second
            // order; most failure paths below enable it again.
            buttonOrder.Enabled = false;
            // checkBoxConfirm_CheckedChanged disables both group boxes while the box is checked.
            // The user edits with it unchecked and must check it again to order.
            if (!checkBoxConfirm.Checked)
            {
                MessageBox.Show("下单前请确定!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonOrder.Enabled = true;
                return;
            }
            //检查所选商品.
            var tmpComInfo = comboBoxCommodity.SelectedItem as TB_CommodityInfo;
            if (tmpComInfo == null || string.IsNullOrEmpty(tmpComInfo.Col_Nva_CommodityGUID))
            {
                MessageBox.Show("没有选择商品或者次商品已经过期!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonOrder.Enabled = true;
                return;
            }
            // Without a user GUID the form closes and the process exits instead of ordering.
            if (string.IsNullOrEmpty(_mUserGuid))
            {
                MessageBox.Show("你登录已超时，请退出后在试。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                Application.ExitThread();
                Application.Exit();
                Environment.Exit(0);
            }

            if (PriceAndDataCheck())
            {
                // _mIsLimitOrderOrPosOrder was set by the trade-type selection that the index
                // check above has already required.
                if (_mIsLimitOrderOrPosOrder == (int)OrderType.Postion)
                {
                    SavePosOrder(tmpComInfo);
                }
                else
                {
                    SaveLimitOrder(tmpComInfo);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close runs frmOrder_FormClosed, which removes the price handlers.
            Close();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Values from 1 to 10000 replace _mQuantity. Any other value, such as 0 or 20000, only
            // shows a message, and the previous quantity stays in use.
            KeyValuePair<string, int> tmpKeyValue = (KeyValuePair<string, int>)comboBox1.SelectedItem;
            if (tmpKeyValue.Value > 0 && tmpKeyValue.Value <= 10000)
            {
                _mQuantity = tmpKeyValue.Value;
            }
            else
            {
                MessageBox.Show("下单手数过大或者过小，请重试");
            }
        }

        private void checkBoxConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // Checked disables both input group boxes and unchecked enables them. The designer
            // sets Checked before attaching this handler, so the boxes start enabled until the box
            // is first toggled.
            groupBox1.Enabled = groupBox2.Enabled = !checkBoxConfirm.Checked;
        }

    }
}
