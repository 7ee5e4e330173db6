using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp {
    /// <summary>
    /// 账户信息
    /// </summary>
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic)]
    [Serializable]
    public class AccountInfoCx : IPlatformBase{
    }
}
