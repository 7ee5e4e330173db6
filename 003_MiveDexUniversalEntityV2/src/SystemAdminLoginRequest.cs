/*
 * Carries an administrator login as required protobuf members 1 to 4: client computer info, login
 * id, password and login key.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{

    //客户端登录请求
    [Serializable]
    [ProtoContract(SkipConstructor = true)]
    
    public class SystemAdminLoginRequest : IIPlatformEntity
    {
        /// <summary>
        /// The setter replaces the whole ClientComputerInfo, so the constructor's default object is
        /// dropped.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ClientComputerInfo ClientInfo
        {
            set { _mClientInfo = value; }
            get { return _mClientInfo; }
        }

        /// <summary>
        /// 登录用户名
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string LoginId
        {
            set { _mLoginId = value; }
            get { return _mLoginId; }
        }

        /// <summary>
        /// 登录密码
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string LoginPassWord
        {
            set { _mLoginPassWord = value; }
            get { return _mLoginPassWord; }
        }

        [ProtoMember(4, IsRequired = true)]
        public string LoginKey
        {
            set { _mLoginKey = value; }
            get { return _mLoginKey; }
        }

        /// <summary>
        /// Gives ClientInfo a non-null default only for new SystemAdminLoginRequest(). With
        /// SkipConstructor, protobuf-net does not run this, so a deserialized request holds only
        /// what the data carried.
        /// </summary>
        public SystemAdminLoginRequest()
        {
            _mClientInfo = new ClientComputerInfo();
        }

        ClientComputerInfo _mClientInfo;
        string _mLoginId;
        string _mLoginPassWord;
        string _mLoginKey;
    }
}
