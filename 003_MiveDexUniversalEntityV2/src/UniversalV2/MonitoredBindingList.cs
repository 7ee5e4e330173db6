using System.ComponentModel;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 可绑定列表：增删改都通过 ListChanged 通知绑定的控件
    /// </summary>
    public class MonitoredBindingList<T> : BindingList<T>
    {
    }
}
