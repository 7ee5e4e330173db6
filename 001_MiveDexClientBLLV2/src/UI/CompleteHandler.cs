namespace MiveDex.UI
{
    /// <summary>
    /// 界面加载完成通知
    /// </summary>
    public delegate void CompleteHandler(object sender);
}
