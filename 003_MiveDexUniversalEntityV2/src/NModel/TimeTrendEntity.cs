/*
 * Bundles chart data for one goods id for protobuf-net transport: two TbTimeTrend lists labelled
 * buy and sell, a general trend list and a DetailInfo, under tags 1 to 5. With SkipConstructor and
 * no field initializers, none of the lists is created here; each stays null until a caller assigns
 * it or the payload fills it, so readers must handle null. Only the ProtoMember-tagged properties
 * are serialized.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// WCFChart专用分成 实体
    /// </summary>
    [Serializable]
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    public class TimeTrendEntity : IIPlatformEntity
    {
        private int m_goodsId;

        /// <summary>
        /// 商品Id
        /// </summary>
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

        private List<TbTimeTrend> m_askList;

        /// <summary>
        /// 买入单
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public List<TbTimeTrend> AskList
        {
            get
            {
                return m_askList;
            }

            set
            {
                // The comparison is by reference, so assigning the same list instance changes
                // nothing; the entity keeps the caller's list object itself, and later changes to
                // that list show through here.
                if (value != m_askList)
                {
                    m_askList = value;
                }
            }
        }


        private List<TbTimeTrend> m_bidList;

        /// <summary>
        /// 卖出单
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public List<TbTimeTrend> BidList
        {
            get
            {
                return m_bidList;
            }

            set
            {
                if (value != m_bidList)
                {
                    m_bidList = value;
                }
            }
        }


        /// <summary>
        /// 图表数据
        /// </summary>
        private List<TbTimeTrend> m_timeTrendList;

        [ProtoMember(4, IsRequired = true)]
        public List<TbTimeTrend> TimeTrendList
        {
            get
            {
                return m_timeTrendList;
            }

            set
            {
                if (value != m_timeTrendList)
                {
                    m_timeTrendList = value;
                }
            }
        }


        /// <summary>
        /// 详细走势图信息
        /// </summary>
        private DetailInfo m_detailInfo;

        [ProtoMember(5, IsRequired = true)]
        public DetailInfo DetailInfo
        {
            get
            {
                return m_detailInfo;
            }

            set
            {
                if (value != m_detailInfo)
                {
                    m_detailInfo = value;
                }
            }
        }


        /// <summary>
        /// Constructor for code that builds the entity directly; it leaves every list and
        /// DetailInfo null.
        /// </summary>
        public TimeTrendEntity()
        {
        }
    }
}
