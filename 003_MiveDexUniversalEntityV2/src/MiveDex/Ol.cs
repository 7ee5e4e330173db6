/*
 * An empty sealed type that implements IPlatformBase and declares no members of its own.
 */
using System;
using MiveDex.UniversalV2;

namespace MiveDex
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public sealed class Ol:IPlatformBase
    {
    }
}
