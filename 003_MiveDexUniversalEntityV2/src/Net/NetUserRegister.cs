/*
 * Carries a new user's registration details as seven strings under protobuf tags 1 to 7, with no
 * logic of its own. Every property is IsRequired, so each value is written even when it is empty.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2.Net
{
    /// <summary>
    /// The default contract runs the parameterless constructor on deserialization. Nothing is
    /// initialised there, so any field missing from the message stays null.
    /// </summary>
    [ProtoContract]
    [Serializable()]
    public sealed class NetUserRegister: MiveDex.UniversalV2.IPlatformBase
    {
        private string _UserId;
        /// <summary>
        /// 交易账户ID
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string UserId
        {
            set { _UserId = value; }
            get { return _UserId; }
        }       
        
        private string _UserName;
        /// <summary>
        /// 用户名
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }

        private string _UserPassWord;
        [ProtoMember(3, IsRequired = true)]
        public string UserPassWord
        {
            set { _UserPassWord = value; }
            get { return _UserPassWord; }
        }

        private string _UserAddress;
        /// <summary>
        /// 地址
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public string UserAddress
        {
            set { _UserAddress = value; }
            get { return _UserAddress; }
        }

        /// <summary>
        /// Tag 5 holds the identity card number as text, so leading zeros and letters survive
        /// unchanged.
        /// </summary>
        private string _UserIdCard;
        /// <summary>
        /// IDCard
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public string UserIdCard
        {
            set { _UserIdCard = value; }
            get { return _UserIdCard; }
        }

        private string _UserClientIp;
        /// <summary>
        /// IP
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public string UserClientIp
        {
            set { _UserClientIp = value; }
            get { return _UserClientIp; }
        }

        /// <summary>
        /// Kept as a string rather than a number, so formatting characters and leading zeros pass
        /// through.
        /// </summary>
        private string _UserPhone;
        /// <summary>
        /// Phone
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public string UserPhone
        {
            set { _UserPhone = value; }
            get { return _UserPhone; }
        }
    }
}
