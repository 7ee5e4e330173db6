/*
 * A protobuf entity with no fields, so its type alone is the message. Deserialization skips the
 * empty constructor.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    
    [Serializable]
    [ProtoContract(SkipConstructor = true)]
    public class ManagerReLoginRequest : IIPlatformEntity
    {
        public ManagerReLoginRequest()
        {

        }
    }
}
