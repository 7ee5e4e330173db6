/*
 * Carries per-symbol buy and sell counts, their running totals, the latest ask price with its
 * time, and a message id, serialized by protobuf-net under tags 1 to 8. The setters store values
 * unchanged with no checks, so negative counts or a total smaller than its count are accepted as
 * given. No constructor is declared or run on deserialization, so a fresh instance holds zeros,
 * DateTime.MinValue and a null MessageId until set.
 */
using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2.NModel
{
    [Serializable]
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    public class TimeTrendQuantity
    {
        private decimal m_bidCount;

        [ProtoMember(1, IsRequired = true)]
        public decimal BidCount
        {
            get
            {
                return m_bidCount;
            }

            set
            {
                m_bidCount = value;
            }
        }


        private decimal m_askCount;

        [ProtoMember(2, IsRequired = true)]
        public decimal AskCount
        {
            get
            {
                return m_askCount;
            }

            set
            {
                m_askCount = value;
            }
        }

        /// <summary>
        /// The totals sit beside BidCount and AskCount; nothing here derives one from the other, so
        /// the sender must fill both.
        /// </summary>
        private decimal m_bidTotalCount;

        [ProtoMember(3, IsRequired = true)]
        public decimal BidTotalCount
        {
            get
            {
                return m_bidTotalCount;
            }

            set
            {
                m_bidTotalCount = value;
            }
        }


        private decimal m_askTotalCount;

        [ProtoMember(4, IsRequired = true)]
        public decimal AskTotalCount
        {
            get
            {
                return m_askTotalCount;
            }

            set
            {
                m_askTotalCount = value;
            }
        }


        /// <summary>
        /// Symbol identifier kept as an int, named SymbolId here where the other chart types use
        /// GoodsId.
        /// </summary>
        private int m_symbolId;
        [ProtoMember(5, IsRequired = true)]
        public int SymbolId
        {
            get
            {
                return m_symbolId;
            }

            set
            {
                m_symbolId = value;
            }
        }

        private decimal m_ask;

        [ProtoMember(6, IsRequired = true)]
        public decimal Ask
        {
            get
            {
                return m_ask;
            }

            set
            {
                m_ask = value;
            }
        }

        private DateTime m_askTime;

        [ProtoMember(7, IsRequired = true)]
        public DateTime AskTime
        {
            get
            {
                return m_askTime;
            }

            set
            {
                m_askTime = value;
            }
        }


        private string m_messageId;

        [ProtoMember(8, IsRequired = true)]
        public string MessageId
        {
            get
            {
                return m_messageId;
            }

            set
            {
                m_messageId = value;
            }
        }


    }
}
