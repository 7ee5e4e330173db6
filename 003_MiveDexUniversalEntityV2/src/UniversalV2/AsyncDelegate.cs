namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 两个参数、无返回值的通知委托
    /// </summary>
    public delegate void AsyncDelegate<T1, T2>(T1 arg1, T2 arg2);
}
