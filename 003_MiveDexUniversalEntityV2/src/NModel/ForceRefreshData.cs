/*
 * Bundles one account with its position, pending and closed order lists into a single object that
 * both protobuf-net (tags 1 to 5) and the binary formatter can serialize; a small quote record
 * sits beside it. The three list properties create an empty List on first read, so callers get a
 * list and never null. The key and the account have no such default. With SkipConstructor false,
 * protobuf-net runs the constructor when it builds an instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 强制更新数据(如：修改持仓订单，修改账户后，刷新客户端数据)
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(SkipConstructor = false, UseProtoMembersOnly = true, Name = "ForceRefreshData")]
    public sealed class ForceRefreshData : IIPlatformEntity,IPlatformBase
    {
        #region 属性
        /// <summary>
        /// This field and the account field can stay null, because no getter supplies a default for
        /// them.
        /// </summary>
        private string _mRefreshClientKey;
        /// <summary>
        /// 应该刷新的客户端Key(哪些页面被触发修改的)
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string RefreshClientKey
        {
            get { return _mRefreshClientKey; }
            set { _mRefreshClientKey = value; }
        }

        private TB_AccountInfo _mAccount;
        /// <summary>
        /// 账户
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public TB_AccountInfo Account
        {
            get { return _mAccount; }
            set { _mAccount = value; }
        }

        private IList<Odr_PositionOrder> _mPositionOrder;

        /// <summary>
        /// 持仓订单
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public IList<Odr_PositionOrder> PositionOrder
        {
            // Setting null does not last: the next read creates a new empty list and stores it,
            // and later reads return that same instance.
            get { return _mPositionOrder ?? (_mPositionOrder = new List<Odr_PositionOrder>()); }
            set { _mPositionOrder = value; }
        }

        private IList<Odr_LimitOrder> _mLimitOrder;

        /// <summary>
        /// 挂单订单
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public IList<Odr_LimitOrder> LimitOrder
        {
            get { return _mLimitOrder ?? (_mLimitOrder = new List<Odr_LimitOrder>()); }
            set { _mLimitOrder = value; }
        }

        private IList<Odr_CloseOrder> _mCloseOrder;

        /// <summary>
        /// 平仓订单
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public IList<Odr_CloseOrder> CloseOrder
        {
            get { return _mCloseOrder ?? (_mCloseOrder = new List<Odr_CloseOrder>()); }
            set { _mCloseOrder = value; }
        }
        #endregion
    }


    /// <summary>
    /// Unlike the other types here it has no ProtoContract or ProtoMember attributes, only the
    /// Serializable marking. Unset fields read as 0, 0 and DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class InitSymbolItem
    {
        #region 属性

        private int _mGoodsID;
        /// <summary>
        /// 合约ID
        /// </summary>
        public int GoodsID
        {
            get { return _mGoodsID; }
            set { _mGoodsID = value; }
        }

        private decimal _mAskPrice;
        public decimal AskPrice
        {
            get { return _mAskPrice; }
            set { _mAskPrice = value; }
        }

        /// <summary>
        /// The backing field's name differs from the property it serves, CreateTime. The binary
        /// formatter stores fields by name, so renaming this field changes that stored form.
        /// </summary>
        private DateTime _mDateTime;
        public DateTime CreateTime
        {
            get { return _mDateTime; }
            set { _mDateTime = value; }
        }
        #endregion
    }
}
