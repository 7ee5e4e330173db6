using MiveDex.UniversalEntityV2.ViewModel;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 选中商品行
    /// </summary>
    public delegate void SelectSymboleItemHandle(ViewStockItem item);
}
