using MiveDex.UniversalEntityV2.NModel;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 实时成交量更新
    /// </summary>
    public delegate void TimeTrendQuantityHandler(TimeTrendQuantity quantity);
}
