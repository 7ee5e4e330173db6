/*
 * Describes one tradable product's settings (identifier, name, numeric id, stop and limit
 * distances, spread, quantity bounds, contract unit, index and trade flag) as a protobuf-net
 * message with tags 1 to 12; CommodityInfoICollectionCx carries these in lists. All members are
 * plain get/set with no checks. The constructor fills in a fresh identifier for objects made in
 * code. SkipConstructor makes deserialization bypass the constructor, so a received object holds
 * only the identifier that was sent.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.Cpp{
    /// <summary>
    /// 商品信息
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic, UseProtoMembersOnly = true, SkipConstructor = true)]
    [Serializable]
    public class CommodityInfoCx{
        private string _mCommodityGuid;
        private string _mCommodityName;
        private int _mGoodsId;
        /// <summary>
        /// Stop-profit, stop-loss and limit distances are ints with no sign or range check; code
        /// that relies on them must validate before use.
        /// </summary>
        private int _mStopProfitDistance;
        private int _mStopLossDistance;
        private int _mLimitDistance;
        private int _mCommoditySpread;
        /// <summary>
        /// MaxQuantities and MinQuantities are never compared here, so a record with Min 10 and Max
        /// 5 is stored and sent as is.
        /// </summary>
        private int _mMaxQuantities;
        private int _mMinQuantities;
        private int _mContractUnit;
        /// <summary>
        /// Index is only stored; nothing in this class sorts or looks up by it.
        /// </summary>
        private int _mIndex;
        /// <summary>
        /// Trade flag held as an int; any value is accepted.
        /// </summary>
        private int _mIsTrade;

        public CommodityInfoCx(){
            // Format "N" gives 32 hex digits with no hyphens, for example
            // 0f8fad5bd9cb469fa16570867728950e; deserialization skips this constructor, so the
            // value exists on the receiving side only if it is sent in tag 1.
            this._mCommodityGuid = System.Guid.NewGuid().ToString("N");
        }
        /// <summary>
        /// UseProtoMembersOnly does not switch off ImplicitFields.AllPublic, so a public member
        /// added without ProtoMember would still be picked up and sent.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string CommodityGuid {
            get { return this._mCommodityGuid; }
            set { this._mCommodityGuid = value; }
        }
        [ProtoMember(2, IsRequired = true)]
        public string CommodityName{
            get { return this._mCommodityName; }
            set { this._mCommodityName = value; }
        }
        [ProtoMember(3, IsRequired = true)]
        public int GoodsId{
            get { return this._mGoodsId; }
            set { this._mGoodsId = value; }
        }
        [ProtoMember(4, IsRequired = true)]
        public int StopProfitDistance{
            get { return this._mStopProfitDistance; }
            set { this._mStopProfitDistance = value; }
        }
        [ProtoMember(5, IsRequired = true)]
        public int StopLossDistance{
            get { return this._mStopLossDistance; }
            set { this._mStopLossDistance = value; }
        }
        [ProtoMember(6, IsRequired = true)]
        public int LimitDistance {
            get { return this._mLimitDistance; }
            set { this._mLimitDistance = value; }
        }
        [ProtoMember(7, IsRequired = true)]
        public int CommoditySpread{
            get { return this._mCommoditySpread; }
            set { this._mCommoditySpread = value; }
        }
        [ProtoMember(8, IsRequired = true)]
        public int MaxQuantities{
            get { return this._mMaxQuantities; }
            set { this._mMaxQuantities = value; }
        }
        [ProtoMember(9, IsRequired = true)]
        public int MinQuantities{
            get { return this._mMinQuantities; }
            set { this._mMinQuantities = value; }
        }
        [ProtoMember(10, IsRequired = true)]
        public int ContractUnit{
            get { return this._mContractUnit; }
            set { this._mContractUnit = value; }
        }
        [ProtoMember(11, IsRequired = true)]
        public int Index {
            get{ return this._mIndex; }
            set { this._mIndex = value; }
        }
        [ProtoMember(12, IsRequired = true)]
        public int IsTrade {
            get{ return this._mIsTrade; }
            set { this._mIsTrade = value; }
        }
    }
}
