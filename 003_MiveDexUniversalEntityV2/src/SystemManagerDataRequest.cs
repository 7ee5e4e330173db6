/*
 * Administrator command request: a request type, a client key, a price and a goods id, each
 * serialized by protobuf-net as a required member under tags 1 to 4.
 */
using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 实体类(Entity) 系统管理员的一些指令管理
    /// 删除最后一单
    /// 黑名单
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(SkipConstructor = true)]
    public class SystemManagerDataRequest : IIPlatformEntity
    {
        #region Public Constructor

        /// <summary>
        /// 实体类(Entity) 系统管理员的一些指令管理
        /// 删除最后一单
        /// 黑名单
        /// </summary>
        public SystemManagerDataRequest()
        {
            // Defaults for direct construction: price 0.00 and goods id
            // Convert.ToInt32(SymbolType.Agk), which is 100. SkipConstructor makes deserialization
            // bypass these, so a received request holds only what the payload carries.
            TagPrice = 0.00m;
            GoodsId = System.Convert.ToInt32(SymbolType.Agk);
        }

        #endregion


        private TsSystemMessageReqType _reqType;

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public TsSystemMessageReqType ReqType
        {
            get { return _reqType; }
            set { _reqType = value; }
        }

        /// <summary>
        /// ClientKey has no default and stays null until set.
        /// </summary>
        private string _clientKey;

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string ClientKey
        {
            get { return _clientKey; }
            set { _clientKey = value; }
        }

        
        private decimal tagprice;

        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public decimal TagPrice
        {
            get { return tagprice; }
            set { tagprice = value; }
        }

        
        private int goodsId;

        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int GoodsId
        {
            get { return goodsId; }
            set { goodsId = value; }
        }
    }
}
