using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 平仓请求
    /// </summary>
    [ProtoContract]
    [Serializable]
    public sealed class NetCloseOrder
    {
    }
}
