/*
 * One point of a trend chart for a goods id: time, price, quantity and trade direction, serialized
 * with protobuf-net under tags 1 to 5. Because the contract sets UseProtoMembersOnly, only the
 * five tagged properties go on the wire, and the public backing fields are not serialized on their
 * own. SkipConstructor means deserialization does not run the empty constructor, so fields start
 * at their type defaults and are then filled from the payload.
 */
using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 走势图实体类
    /// </summary>
    [Serializable]
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    public class TbTimeTrend
    {
        /// <summary>
        /// Public field behind GoodsId; writing it directly ends in the same state as the setter,
        /// since the setter does nothing beyond the assignment.
        /// </summary>
        public int m_goodsId;

        [ProtoMember(1, IsRequired = true)]
        public int GoodsId
        {
            get
            {
                return m_goodsId;
            }

            set
            {
                if (value != m_goodsId)
                {
                    m_goodsId = value;
                }
            }
        }


        private DateTime m_time;

        /// <summary>
        ///     时间
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public DateTime Time
        {
            get
            {
                return m_time;
            }

            set
            {
                if (value != m_time)
                {
                    m_time = value;
                }
            }
        }


        private decimal m_price;

        /// <summary>
        ///     价格
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public decimal Price
        {
            get
            {
                return m_price;
            }

            set
            {
                if (value != m_price)
                {
                    m_price = value;
                }
            }
        }

        private decimal m_quantity;

        /// <summary>
        ///     量
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public decimal Quantity
        {
            get
            {
                return m_quantity;
            }

            set
            {
                if (value != m_quantity)
                {
                    m_quantity = value;
                }
            }
        }


        /// <summary>
        /// Public field behind TradeDirection, readable and writable directly in the same way as
        /// m_goodsId.
        /// </summary>
        public int m_tradeDirection;

        /// <summary>
        ///     交易方向
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public int TradeDirection
        {
            get
            {
                return m_tradeDirection;
            }

            set
            {
                if (value != m_tradeDirection)
                {
                    m_tradeDirection = value;
                }
            }
        }


        public TbTimeTrend()
        {
        }
    }
}
