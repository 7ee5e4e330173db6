using System;
using MiveDex.UniversalV2.Attributes;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    // 文件名：  TsNetDataTablesType.cs
    //  
    // 功能描述：数据类型
    // 创建标识：  2016-08-24 14:48:57


    /// <summary>
    ///     数据表的类型.
    /// </summary>
    [Serializable]
    [ProtoContract]
    [Flags]
    public enum TsNetDataTablesType
    {
        /// <summary>
        ///     未明确查询类型.
        /// </summary>
        Default = 0,

        /// <summary>
        ///     用户账户信息(账户信息查询).
        /// </summary>
        AccountInfo,
        /// <summary>
        ///     平仓单查询.
        /// </summary>
        CloseOrder,


        /// <summary>
        ///     商品信息查询.
        /// </summary>
        CommodityInfo,
        /// <summary>
        ///     挂单查询.
        /// </summary>
        LimitOrder,

        /// <summary>
        ///     持仓查询.
        /// </summary>
        PositionOrder,

        /// <summary>
        ///     用户及管理员（员工）信息.
        /// </summary>
        UserInfo,

        /// <summary>
        ///     菜单.
        /// </summary>
        TbSysMenu,

        /// <summary>
        ///     登录及操作记录.
        /// </summary>
        UserLoginAndExitHistory,

        /// <summary>
        ///     用户及管理员（员工）信息.
        /// </summary>
        UpsSystemConfigEntity,

        /// <summary>
        ///     消息提醒(邮件，短信)
        /// </summary>
        MessageNotify,

        /// <summary>
        ///     历史数据,M1
        /// </summary>
        M1History,

        /// <summary>
        ///     历史数据,M5
        /// </summary>
        M5History,

        /// <summary>
        ///     历史数据,M15
        /// </summary>
        M15History,
        
        /// <summary>
        ///     历史数据,M30
        /// </summary>
        M30History,

        /// <summary>
        ///     历史数据,1小时
        /// </summary>
        H1History,


        /// <summary>
        ///     历史数据,2小时
        /// </summary>
        H2History,


        /// <summary>
        ///     历史数据,4小时
        /// </summary>
        H4History,


        /// <summary>
        ///     历史数据,1天
        /// </summary>
        D1History,


        /// <summary>
        ///     历史数据,1周
        /// </summary>
        WHistory,
        /// <summary>
        ///     历史数据,1月
        /// </summary>
        MnHistory,

        /// <summary>
        ///     分组修改列表
        /// </summary>
        GroupInfoList,

        /// <summary>
        ///     策略设定
        /// </summary>
        TractiscInfo,

        /// <summary>
        ///     代理人
        /// </summary>
        AgentInfo,

        /// <summary>
        ///     报价偏移
        /// </summary>
        QuoteOffset,

        /// <summary>
        ///     用户登录校验使用(管理端/用户端)...
        /// </summary>
        UserLoginCheck,

        /// <summary>
        ///     通知.
        /// </summary>
        Notice,

        /// <summary>
        ///     操作日志(代客开仓/代客平仓)
        /// </summary>
        OperatingLog,

        /// <summary>
        ///     强制预先平仓相关
        /// </summary>
        ForcedLiquidation,

        /// <summary>
        ///  商品配置表(Tb_Goods_Config)
        /// </summary>
        TbGoodsConfig,

        /// <summary>
        ///     缺省商品停止下单通知
        /// </summary>
        ErrorDefaultNotice,

        /// <summary>
        ///     缺省商品停止下单通知
        /// </summary>
        LastQuoteNotice,

        /// <summary>
        ///     网络传输的客户端使用的实体
        /// </summary>
        ClientUtilityEntityNetTran,

        /// <summary>
        ///     外汇牌价对应的隔夜利率政策
        /// </summary>
        TbPolicyOptions,

        /// <summary>
        ///     系统设置
        /// </summary>
        TbSystemConfig,

        /// <summary>
        ///     常规假期设置
        /// </summary>
        TbTimeOfRegularTradingSetting,

        /// <summary>
        ///     特殊假期设置
        /// </summary>
        TbTimeOfHolidaySetting,

        /// <summary>
        ///     在线列表(管理端使用)
        /// </summary>
        UserOnlineList,

        /// <summary>
        ///     离线
        /// </summary>
        UserOfflineList,

        /// <summary>
        ///     管理端在线列表
        /// </summary>
        ManageOnlineList,

        /// <summary>
        ///     管理端使用的，通用的Int类型数值返回。(e.g.用户在线人数统计)
        /// </summary>
        IndependentValue,

        /// <summary>
        ///     通用的表格，用于返回给客户端数据的时候使用.(主要为报表查询)
        /// </summary>
        IndependentDataTable,

        /// <summary>
        ///     客户端报表-账户汇总表(交易员)
        /// </summary>
        ClientReportAccountSummaryReport,

        /// <summary>
        ///     客户端报表-交易流水表
        /// </summary>
        ClientReportAccountUseHistoryReport,

        /// <summary>
        ///     客户端报表-持仓单表
        /// </summary>
        ClientReportPositionOrderReport,

        /// <summary>
        ///     客户端报表-平仓单
        /// </summary>
        ClientReportCloseOrderReport,

        /// <summary>
        ///     客户端报表-还款单和提现单的数据
        /// </summary>
        ClientReportLimitOrderReport,

        /// <summary>
        ///     客户端查询交割单的数据
        /// </summary>
        ClientDeliveryOrderReport,

        /// <summary>
        ///     交割单
        /// </summary>
        DeliveryOrder,

        /// <summary>
        ///     客户端查询利息账户的数据
        /// </summary>
        AccountInterestOfDepositHistory,

        /// <summary>
        ///     管理端报表-客户账户(资金情况)
        /// </summary>
        ManageReportAccountSummaryReport,

        /// <summary>
        ///     管理端报表-成交汇总
        /// </summary>
        ManageTradeSummaryReport,

        /// <summary>
        ///     管理端报表-盈亏报表
        /// </summary>
        ManageReportCloseOrderReport,

        /// <summary>
        ///     管理端报表-账户历史
        /// </summary>
        ManageReportAccountUseHistory,

        /// <summary>
        ///     管理端报表-推荐奖励
        /// </summary>
        ManageIbReport,

        /// <summary>
        ///     管理端报表-每日结算
        /// </summary>
        ManageDailySettlementReport,

        /// <summary>
        ///     查询隔夜利息的数据
        /// </summary>
        OvernightInterest,

        /// <summary>
        ///     历史结算记录
        /// </summary>
        SettlementHistory,

        /// <summary>
        ///    止损止盈触发历史记录
        /// </summary>
        StopProfitAndLossHistory,

        /// <summary>
        ///     强制客户端刷新
        /// </summary>
        ForceRefreshData,


        /// <summary>
        ///     现有角色下功能
        /// </summary>
        LoginUserFunction,

        /// <summary>
        ///     角色菜单功能权限
        /// </summary>
        FunctionRoleExpand,

        /// <summary>
        /// 角色及菜单功能
        /// </summary>
        FunctionRole,

        /// <summary>
        /// Like every member after Default this one carries no explicit value, so its number is its
        /// position in the list, one above FunctionRole. Inserting, removing or reordering any
        /// member above it renumbers it and every later member, so peers built from an older copy
        /// of this enum would read a different table type for the same wire value. New members
        /// belong at the end only. The enum is marked Flags but holds plain sequential numbers
        /// (AccountInfo 1, CloseOrder 2, CommodityInfo 3), so its values must never be combined
        /// with bitwise OR. For example, AccountInfo | CloseOrder gives 3, which is the same value
        /// as CommodityInfo. CandleKind's Mapping attributes point at the history members M1History
        /// through MnHistory by name, so renaming or removing those members breaks that mapping,
        /// while renumbering changes what is sent over the wire. Default is 0, which is also the
        /// value of a field that was never set, so a receiver cannot tell an unset table type apart
        /// from an explicit Default.
        /// </summary>
        FunctionUserRole,

        /// <summary>
        ///     操作者信息
        /// </summary>
        OperatorInfo,


        /// <summary>
        ///   平台内所有功能点
        /// </summary>
        AllFunction,


        /// <summary>
        ///   分时
        /// </summary>
        TimeTrend,

        /// <summary>
        ///   K线：单商品历史
        /// </summary>
        ExchngCandle_SymbleHistory,

        /// <summary>
        ///   K线：多商品历史
        /// </summary>
        ExchngCandle_MultipleHistory,

        /// <summary>
        ///   K线：刷新多商品历史
        /// </summary>
        ExchngCandle_FlushMutilpleHistory,

        /// <summary>
        ///   K线：订阅实时
        /// </summary>
        ExchngCandle_SubscribeRealtime,

        /// <summary>
        ///   K线：刷新单商品历史
        /// </summary>
        ExchngCandle_FlushSymboleHistory,

        /// <summary>
        ///   K线：刷新订阅实时
        /// </summary>
        ExchngCandle_FlushSubscribeRealtime,

        /// <summary>
        ///   K线：自定义指数
        /// </summary>
        ExchngCandle_CustomerIndex,

        /// <summary>
        ///   K线：自定义指数历史
        /// </summary>
        ExchngCandle_CustomerIndexHistory,

        /// <summary>
        ///   可用的策略选项
        /// </summary>
        TbPolicyOptionsAvailable,

        /// <summary>
        ///   客户报表总行数
        /// </summary>
        ClientReportTotailRows
    }
}
