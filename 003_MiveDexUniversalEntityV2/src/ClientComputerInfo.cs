using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 客户端计算机信息
    /// </summary>
    [ProtoContract]
    [Serializable]
    public sealed class ClientComputerInfo
    {
    }
}
