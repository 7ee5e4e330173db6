namespace MiveDex.ClientGraphicsView
{
    /// <summary>
    /// 曲线属性接口（各指标属性类的标记）
    /// </summary>
    public interface ILineProperty
    {
    }
}
