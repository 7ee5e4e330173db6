/*
 * Carries, in one protobuf message, the client data sent after login: user, account, commodities
 * with their current quotes and settings, system and policy options, notices and a time-trend
 * entity. Members 1 to 9 fix each field's wire number, so reordering or renumbering them changes
 * what the other side reads. Because it implements IIPlatformEntity and has ProtoContract,
 * TypesRegisterList registers it as a subtype and maps its full name.
 */
using System;
using System.Collections.Generic;
using MiveDex.UniversalEntityV2.NModel;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 登录成功后下发的客户端数据：用户、账户、商品、行情、配置、公告及分时
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class ClientUtilityEntityNetTran : IIPlatformEntity
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        [ProtoMember(1)]
        public TB_UserInfo UserInfo { get; set; }

        /// <summary>
        /// 账户信息
        /// </summary>
        [ProtoMember(2)]
        public TB_AccountInfo UserAccountInfo { get; set; }

        /// <summary>
        /// The collections start as empty lists, so a new instance exposes an empty list rather
        /// than null. A setter can still store null, so readers that assign these lists should not
        /// rely on that.
        /// </summary>
        private List<TB_CommodityInfo> _commodityInfoList = new List<TB_CommodityInfo>();

        /// <summary>
        /// 商品
        /// </summary>
        [ProtoMember(3)]
        public List<TB_CommodityInfo> CommodityInfoList
        {
            get { return _commodityInfoList; }
            set { _commodityInfoList = value; }
        }

        /// <summary>
        /// This list is separate from CommodityInfoList, and nothing in this class keeps the two
        /// aligned by index.
        /// </summary>
        private List<ImmediatelyPriceExpand> _immediatelyExpand = new List<ImmediatelyPriceExpand>();

        /// <summary>
        /// 每个商品的当前行情
        /// </summary>
        [ProtoMember(4)]
        public List<ImmediatelyPriceExpand> ImmediatelyExpand
        {
            get { return _immediatelyExpand; }
            set { _immediatelyExpand = value; }
        }

        private List<TbGoodsConfig> _tbGoodsConfigList = new List<TbGoodsConfig>();

        /// <summary>
        /// 商品配置
        /// </summary>
        [ProtoMember(5)]
        public List<TbGoodsConfig> TbGoodsConfigList
        {
            get { return _tbGoodsConfigList; }
            set { _tbGoodsConfigList = value; }
        }

        /// <summary>
        /// 系统配置
        /// </summary>
        [ProtoMember(6)]
        public TbSystemConfig SystemConfig { get; set; }

        /// <summary>
        /// 策略选项
        /// </summary>
        [ProtoMember(7)]
        public TbPolicyOptions PolicyOptions { get; set; }

        /// <summary>
        /// It is typed as IList, so an assigned value may be any IList implementation; the default
        /// is a List.
        /// </summary>
        private IList<Tb_Notice> _notice = new List<Tb_Notice>();

        /// <summary>
        /// 公告
        /// </summary>
        [ProtoMember(8)]
        public IList<Tb_Notice> Notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        /// <summary>
        /// 分时
        /// </summary>
        [ProtoMember(9)]
        public TimeTrendEntity TimeTrendEntity { get; set; }
    }
}
