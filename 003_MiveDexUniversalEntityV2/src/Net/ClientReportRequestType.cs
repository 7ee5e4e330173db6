using System;
using System.ComponentModel;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2.Net
{
    // 文件名：  ClientReportRequestType.cs
    //  
    // 功能描述：客户端查询报表的类型


    /// <summary>
    /// 升级到交易员和交易员分析师，可以查看自己的信息
    /// 只有交易员，可以查看
    /// 我的数据汇总、我的账户流水、我的持仓单、我的平仓单、我的委托单。5张表
    /// 交易员分析师，能看交易员报表和下面的客户报表，
    /// 客户端(交易员) 管理端(5个表)
    /// 使用系统权限判断
    /// 我的数据汇总 交易员
    /// 我的账户流水 交易员
    /// 我的持仓单 交易员
    /// 我的平仓单 交易员
    /// 我的委托单 交易员
    ///  -- 客户端交易员报表权限
    /// 客户汇总 交易员分析师
    /// 客户端交易员分析师报表权限
    /// </summary>
    [Serializable]
    [ProtoContract]
    public enum ClientReportRequestType
    {
        /// <summary>
        /// 我的数据汇总
        /// </summary>
        [Description("我的数据汇总")]
        AccountSummaryReport,
        /// <summary>
        /// 我的账户流水
        /// </summary>
        [Description("我的账户流水")]
        AccountUseHistoryReport,
        /// <summary>
        /// 我的持仓单
        /// </summary>
        [Description("我的持仓单")]
        PositionOrderReport,
        /// <summary>
        /// 我的平仓单
        /// </summary>
        [Description("我的平仓单")]
        CloseOrderReport,
        /// <summary>
        /// 我的委托单
        /// </summary>
        [Description("我的委托单")]
        LimitOrderReport,
        /// <summary>
        /// 客户汇总
        /// </summary>
        [Description("客户汇总（查询某一个人）")]
        CustomerSummaryReport,
        /// <summary>
        /// Default
        /// </summary>
        Default
    }
}
