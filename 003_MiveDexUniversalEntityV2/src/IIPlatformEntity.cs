using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 平台实体接口，可放入 DataSegment.Items 传输
    /// </summary>
    public interface IIPlatformEntity : IPlatformBase
    {
    }
}
