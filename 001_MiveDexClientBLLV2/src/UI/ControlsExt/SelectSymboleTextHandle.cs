using MiveDex.UniversalEntityV2.ViewModel;

namespace MiveDex.ClientBLLV2.UI.ControlsExt
{
    /// <summary>
    /// 选中商品（切换图表页）
    /// </summary>
    public delegate void SelectSymboleTextHandle(ViewStockItem item);
}
