/*
 * Defines an entity with no members, so an instance serializes to an empty protobuf message.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2
{
    [ProtoContract]
    [Serializable()]
    public sealed class RefreshUser : IIPlatformEntity
    {
    }
}
