/*
 * Holds one goods id as required protobuf member 1, so even a GoodsId of 0 is written to the wire.
 */
using System;
using MiveDex.UniversalV2;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    #region TimeTrendRequestEntity
    [Serializable]
    [ProtoContract]
    public class TimeTrendRequestEntity : IIPlatformEntity
    {
        [ProtoMember(1,IsRequired = true)]
        public int GoodsId
        {
            get { return m_goodsId; }
            set { m_goodsId = value; }
        }

        private int m_goodsId;
    }

    #endregion
}
