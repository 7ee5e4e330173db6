/*
 * Pairs a user id with a group id, both strings under protobuf tags 1 and 2, with no logic of its
 * own.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2
{
    [ProtoContract]
    [Serializable()]
    public class NetUserGroupModEntity : MiveDex.UniversalV2.IPlatformBase
    {
        private string _userId;
        [ProtoMember(1, IsRequired = true)]
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }


        private string _groupId;
        [ProtoMember(2, IsRequired = true)]
        public string GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

    
    }
}
