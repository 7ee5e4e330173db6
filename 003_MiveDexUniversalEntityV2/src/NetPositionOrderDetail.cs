/*
 * Identifies a single position order for a user by pairing the user GUID with the order number,
 * both strings under protobuf tags 1 and 2.
 */
using ProtoBuf;
using MiveDex.UniversalV2;
using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// SkipConstructor and no initializers mean deserialized fields start null until they are set
    /// from the message.
    /// </summary>
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    [Serializable()]
    public class NetPositionOrderDetail : IPlatformBase
    {
        private string _userGuid;
        [ProtoMember(1, IsRequired = true)]
        public string UserGuid
        {
            get
            {
                return _userGuid;
            }
            set
            {
                _userGuid = value;
            }
        }

        private string _positionOrderNum;

        /// <summary>
        /// 持仓单号
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string PositionOrderNum
        {
            get { return _positionOrderNum; }
            set { _positionOrderNum = value; }
        }
    }
}
