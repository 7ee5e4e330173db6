/*
 * Carries a password change for one user: the user GUID plus the old and new password as strings
 * under protobuf tags 1 to 3.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2.Net
{
    /// <summary>
    /// There is no SkipConstructor here, so protobuf-net runs the implicit constructor. All three
    /// fields start null until they are read.
    /// </summary>
    [ProtoContract]
    [Serializable()]
    public sealed class NetUserModifyEntity: MiveDex.UniversalV2.IPlatformBase
    {
        private string _userGuid;
        [ProtoMember(1, IsRequired = true)]
        public string UserGuid
        {
            set { _userGuid = value; }
            get { return _userGuid; }
        }
       
        private string _userOldPassWord;
        [ProtoMember(2, IsRequired = true)]
        public string UserOldPassWord
        {
            set { _userOldPassWord = value; }
            get { return _userOldPassWord; }
        }

        private string _userNewPassWord;
        [ProtoMember(3, IsRequired = true)]
        public string UserNewPassWord
        {
            set { _userNewPassWord = value; }
            get { return _userNewPassWord; }
        }

    }
}
