/*
 * Session connection data for a user, with the same members and tag numbers as UserEntity except
 * that there is no tag 6 computer-info string. Unlike UserEntity, this contract does not set
 * SkipConstructor, so protobuf-net runs the constructor on deserialization: a new guid and
 * ClientComputerInfo are created first, and the payload's values for tags 1 and 4 then apply on
 * top of them.
 */
using System;
using System.ComponentModel;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 用户的会话连接 数据
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class UserEntitySegment : IPlatformBase
    {
        #region Public Constructor

        /// <summary>
        /// 用户的会话连接 数据
        /// </summary>
        public UserEntitySegment()
        {
            _clientGuid        = System.Guid.NewGuid().ToString("N");
            // Goes through the property setter rather than the field, which here is the same plain
            // assignment.
            UserClientComputerInfo = new ClientComputerInfo();
        }

        #endregion

        private string _clientGuid;

        /// <summary>
        /// 客户端 标识
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string ClientGuid
        {
            get { return _clientGuid; }
            set { _clientGuid = value; }
        }

        private string _userId;

        /// <summary>
        /// 用户帐号
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private string _userPwd;

        /// <summary>
        /// 用户密码
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string UserPwd
        {
            get { return _userPwd; }
            set { _userPwd = value; }
        }

        private ClientComputerInfo _userClientComputerInfo;

        /// <summary>
        /// 客户端计算机信息
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public ClientComputerInfo UserClientComputerInfo
        {
            get { return _userClientComputerInfo; }
            set { _userClientComputerInfo = value; }
        }

        /// <summary>
        /// Plain int with no range check; IsRequired writes it even when it is 0.
        /// </summary>
        private int _connectionTypes;

        /// <summary>
        /// 连接类型
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        [DefaultValue(0)]
        public int ConnectionTypes
        {
            get { return _connectionTypes; }
            set { _connectionTypes = value; }
        }

        
        /// <summary>
        /// Tag 7 matches the ClientVersion tag in UserEntity, keeping the two layouts aligned on
        /// the members they share.
        /// </summary>
        private string _clientVersion;

        /// <summary>
        /// 客户端版本
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = true)]
        public string ClientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }
    }
}
