namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 平台所有实体、消息的基础标识接口
    /// </summary>
    public interface IPlatformBase
    {
    }
}
