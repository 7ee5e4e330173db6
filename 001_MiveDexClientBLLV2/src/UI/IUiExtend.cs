using System.Windows.Forms;
using MiveDex.UniversalEntityV2;

namespace MiveDex.UI
{
    /// <summary>
    /// 界面扩展：宿主控件、加载完成事件、实时行情通知
    /// </summary>
    public interface IUiExtend
    {
        /// <summary>
        /// 宿主控件
        /// </summary>
        Control UControl { get; set; }

        /// <summary>
        /// 加载完成
        /// </summary>
        event CompleteHandler OnCompleteHandle;

        /// <summary>
        /// 实时行情通知
        /// </summary>
        void ImmediatelyPriceNotice(ImmediatelyPriceExpand e);
    }
}
