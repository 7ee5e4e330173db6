namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 消息节标识接口
    /// </summary>
    public interface ISegment
    {
    }
}
