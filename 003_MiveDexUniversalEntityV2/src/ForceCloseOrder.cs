/*
 * Wraps one NetCloseOrder as protobuf member 1 so it can travel as a platform entity. The property
 * reads and writes the backing field directly.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;


namespace MiveDex.UniversalEntityV2
{
    [Serializable]
    [ProtoContract]
    public class ForceCloseOrder:IIPlatformEntity
    {
        /// <summary>
        /// 平仓价
        /// </summary>
        [ProtoMember(1)]
        public NetCloseOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }

        NetCloseOrder _order;
    }
}
