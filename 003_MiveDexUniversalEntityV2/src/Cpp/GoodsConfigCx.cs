/*
 * Holds the base configuration for one product (id, name, previous close, today's open, floating
 * spread and minimum point values) as a protobuf-net message with tags 1 to 7;
 * GoodsConfigInfoICollectionCx carries these in a list. Every property is a bare get/set over a
 * private field. With SkipConstructor, deserialized instances start from CLR defaults for anything
 * missing in the stream.
 */
using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2.Cpp
{
    /// <summary>
    /// Base 商品基础信息
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic, SkipConstructor = true)]
    [Serializable]
    public class GoodsConfigCx{
        private int _mGoodsId;
        private string _mGoodsName;
        /// <summary>
        /// Both prices are ints in the sender's unit with no scaling; a move from
        /// YesterdayClosePrice 1000 to TodayOpenPrice 1012 is a gap of 12 in that unit.
        /// </summary>
        private int _mYesterdayClosePrice;
        private int _mTodayOpenPrice;
        /// <summary>
        /// The floating spread is only stored; nothing here applies it to a price.
        /// </summary>
        private int _mColFloCommoditySpread;
        /// <summary>
        /// PointOfDistance and PointOfQuantities have no range checks; because they are required, a
        /// 0 is still written and reads back as 0, not as missing.
        /// </summary>
        private int _mPointOfDistance;
        private int _mPointOfQuantities;

        /// <summary>
        /// 商品ID
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int GoodsId{
            get { return this._mGoodsId; }
            set { this._mGoodsId = value; }
        }
        /// <summary>
        /// 商品名
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string GoodsName{
            get { return this._mGoodsName; }
            set { this._mGoodsName = value; }
        }
        /// <summary>
        /// 昨收价
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int YesterdayClosePrice{
            get { return this._mYesterdayClosePrice; }
            set { this._mYesterdayClosePrice = value; }
        }
        /// <summary>
        /// 今开价
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int TodayOpenPrice{
            get { return this._mTodayOpenPrice; }
            set { this._mTodayOpenPrice = value; }
        }
        /// <summary>
        /// 浮动点差
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int ColFloCommoditySpread{
            get { return this._mColFloCommoditySpread; }
            set { this._mColFloCommoditySpread = value; }
        }
        /// <summary>
        /// 最小点差
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public int PointOfDistance {
            get { return this._mPointOfDistance; }
            set { this._mPointOfDistance = value; }
        }
        /// <summary>
        /// 最小点位
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public int PointOfQuantities {
            get { return this._mPointOfQuantities; }
            set { this._mPointOfQuantities = value; }
        }
    }
}
