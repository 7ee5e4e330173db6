using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp {
    /// <summary>
    /// 银行信息集合
    /// </summary>
    [ProtoContract(SkipConstructor = true, ImplicitFields = ImplicitFields.AllPublic)]
    [Serializable]
    public class BankListInfoICollectionCx : IPlatformBase{
    }
}
