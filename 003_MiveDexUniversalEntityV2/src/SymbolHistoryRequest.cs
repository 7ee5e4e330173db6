/*
 * Carries a candle history query: a CandleKind, a user GUID and a goods id, sent as required
 * protobuf members 1 to 3.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    [Serializable]
    [ProtoContract]
    public class SymbolHistoryRequest : IIPlatformEntity
    {
        /// <summary>
        /// K线种类(分钟线，5分钟线等)
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public CandleKind SymbolType
        {
            get { return _mSymbolType; }
            set { _mSymbolType = value; }
        }

        /// <summary>
        /// 用户编号
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string UserGuid
        {
            get { return _mUserGuid; }
            set { _mUserGuid = value; }
        }

        /// <summary>
        /// 商品Id
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int GoodsId
        {
            // IsRequired makes protobuf-net write GoodsId and SymbolType even at their default
            // values, so a GoodsId of 0 is sent rather than omitted.
            get { return _mGoodsId; }
            set { _mGoodsId = value; }
        }

        CandleKind _mSymbolType;
        string _mUserGuid;
        int _mGoodsId;
    }
}
