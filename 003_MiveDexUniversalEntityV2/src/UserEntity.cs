/*
 * Account login data sent with protobuf-net: client guid, user id, password, client computer info,
 * connection type, a computer-info string and client version, under tags 1 to 7. The constructor
 * gives each new instance a fresh guid and a new ClientComputerInfo, but SkipConstructor makes
 * deserialization bypass it, so a received instance has those members only if the payload supplied
 * them. UserEntitySegment follows this layout without tag 6.
 */
using System;
using System.ComponentModel;
using MiveDex.UniversalV2;


namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 实体类(Entity) 账号信息
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(SkipConstructor = true)]
    public class UserEntity : IPlatformBase
    {
        #region Public Constructor

        /// <summary>
        /// 实体类(Entity) 账号信息
        /// </summary>
        public UserEntity()
        {
            // Guid format "N" yields 32 hex digits without hyphens; each constructed instance gets
            // a distinct identifier unless a caller overwrites ClientGuid.
            _mClientGuid        = System.Guid.NewGuid().ToString("N");
            _mUserClientComputerInfo = new ClientComputerInfo();
        }

        #endregion

        private string _mClientGuid;

        /// <summary>
        /// 客户端 标识
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string ClientGuid
        {
            get { return _mClientGuid; }
            set { _mClientGuid = value; }
        }

        private string _mUserId;

        /// <summary>
        /// 用户帐号
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string UserId
        {
            get { return _mUserId; }
            set { _mUserId = value; }
        }

        private string _mUserPwd;

        /// <summary>
        /// 用户密码
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string UserPwd
        {
            get { return _mUserPwd; }
            set { _mUserPwd = value; }
        }

        private ClientComputerInfo _mUserClientComputerInfo;

        /// <summary>
        /// 客户端计算机信息
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public ClientComputerInfo UserClientComputerInfo
        {
            get { return _mUserClientComputerInfo; }
            set { _mUserClientComputerInfo = value; }
        }

        /// <summary>
        /// Stored as an int rather than an enum, so any integer is accepted; DefaultValue(0) marks
        /// zero as the default, while IsRequired keeps the member written even when it is 0.
        /// </summary>
        private int _mConnectionTypes;

        /// <summary>
        /// 连接类型 对应枚举:ConnectionType (TGClient).
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        [DefaultValue(0)]
        public int ConnectionTypes
        {
            get { return _mConnectionTypes; }
            set { _mConnectionTypes = value; }
        }

        private string _mComputerInfo;

        /// <summary>
        /// 当前终端机信息
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true)]
        public string ComputerInfo
        {
            get { return _mComputerInfo; }
            set { _mComputerInfo = value; }
        }

        
        private string _mClientVersion;

        /// <summary>
        /// 客户端版本
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public string ClientVersion
        {
            get { return _mClientVersion; }
            set { _mClientVersion = value; }
        }
    }
}
