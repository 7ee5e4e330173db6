using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    ///     系统消息提示方式类型
    /// </summary>
    [Serializable]
    [ProtoContract]
    [Flags]
    public enum TsSystemMessageNotifyType : uint
    {
        /// <summary>
        ///     用户列表信息初始化(管理端启动后调用 Request方式)
        /// </summary>        
        UserListInit = 1,

        /// <summary>
        ///     用户列表添加(管理端启动后调用 Request方式)
        /// </summary>        
        UserListAdd = 2,

        /// <summary>
        ///     用户列表移除(管理端启动后调用 Request方式)
        /// </summary>        
        UserListRemove = 3,
        
        /// <summary>
        ///     用户在线列表(管理端启动后调用 Response方式) ，包含用户ID+注册信息
        /// </summary>
        UserOnlineList = 4,

        /// <summary>
        ///     单个用户上线状态(管理端启动后调用 Response方式) ,仅包含用户ID
        /// </summary>
        SingleUserOnlineStatus = 5,

        /// <summary>
        ///     用户GroupInfoList 修改(管理)
        /// </summary>
        UserGroupMod = 6,

        /// <summary>
        ///     单个用户上线状态(管理端启动后调用 Response方式) ,仅包含用户ID
        /// </summary>
        SingleUserOfflineStatus = 7,

        /// <summary>
        ///     持仓数据加载(管理端启动后调用 Request方式)
        /// </summary>
        PosOrderListInit = 8,

        /// <summary>
        ///     持仓数据添加(管理端启动后调用 Request方式)
        /// </summary>
        PosOrderListAdd = 9,

        /// <summary>
        ///     持仓数据移除(管理端启动后调用 Request方式)
        /// </summary>
        PosOrderListRemove = 10,

        /// <summary>
        ///     限价单数据加载(管理端启动后调用 Request方式)
        /// </summary>
        LimitOrderListInit = 11,

        /// <summary>
        ///     限价单数据添加(管理端启动后调用 Request方式)
        /// </summary>
        LimitOrderListAdd = 12,

        /// <summary>
        ///     限价单数据移除(管理端启动后调用 Request方式)
        /// </summary>
        LimitOrderListRemove = 13,

        /// <summary>
        ///     账户初始化
        /// </summary>
        AccounInfoListInit = 14,

        /// <summary>
        ///     账户添加
        /// </summary>
        AccounInfoListAdd = 15,

        /// <summary>
        ///     分组信息配置初始化
        /// </summary>
        GroupInfoInit = 16,

        /// <summary>
        ///     分组信息返回
        /// </summary>
        GroupInfoAdd = 17,

        /// <summary>
        ///     代理人信息配置初始化
        /// </summary>
        AgentInfoListInit = 18,

        /// <summary>
        ///     代理人信息返回
        /// </summary>
        AgentInfoListAdd = 19,


        /// <summary>
        ///     策略设定表初始化
        /// </summary>
        TacticsInfoInit = 20,


        /// <summary>
        ///     外汇牌价对应的隔夜利率政策 
        /// </summary>
        TbPolicyOptionsInit = 21,

        /// <summary>
        ///     策略设定表修改
        /// </summary>
        TacticsInfoMod = 22,

        /// <summary>
        ///     报价偏移表初始化
        /// </summary>
        QuoteOffsetInit = 23,

        /// <summary>
        ///     报价偏移表修改
        /// </summary>
        QuoteOffsetMod = 24,


        /// <summary>
        ///     商品配置修改
        /// </summary>
        CommodityInfoListAdd = 25,


        /// <summary>
        ///    银行卡相关信息
        /// </summary>
        CommodityInfoListInit = 26,


        /// <summary>
        ///    银行卡相关信息
        /// </summary>
        BankData = 27,


        /// <summary>
        /// These values are explicit and sequential, not single bits, even though the enum is
        /// marked Flags, so they must be compared for equality and never tested or combined as bit
        /// masks. For example, UserListInit | UserListAdd gives 3, which is UserListRemove. Each
        /// number is a wire value shared by every service, so an existing member must keep its
        /// number and a new member should take the next unused value after 29.
        /// SingleUserOnlineStatus (5) and SingleUserOfflineStatus (7) share the same summary text,
        /// so the member name is the only reliable guide to which status a message carries. Reusing
        /// or swapping either number would flip a user's reported online state.
        /// </summary>
        ForcedLiquidation = 28,



        /// <summary>
        /// The enum's underlying type is uint, so a new value must stay at zero or above. No member
        /// is zero, so a field that was left unset and reads as 0 matches none of the named
        /// members.
        /// </summary>
        UserOffOnlineList = 29
    }
}
