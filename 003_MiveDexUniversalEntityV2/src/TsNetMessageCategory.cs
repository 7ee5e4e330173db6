using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    // 文件名：  TsNetMessageCategory.cs
    //  
    // 创建标识：  2016-08-23 21:51:12

    /// <summary>
    ///     数据类型.
    /// </summary>
    [Serializable]
    [ProtoContract]
    [Flags]
    public enum TsNetMessageCategory : uint
    {
        /// <summary>
        ///     限价单数据表.
        /// </summary>
        LimitOrderDataTable = 1,

        /// <summary>
        ///     仓位单数据表.
        /// </summary>
        PositionOrderDataTable = 1 << 1,

        /// <summary>
        ///     平仓单数据表.
        /// </summary>
        CloseOrderDataTable = 1 << 2,

        /// <summary>
        ///     客户账户信息表.
        /// </summary>
        AccountInfoDataTable = 1 << 3,

        /// <summary>
        ///     公告信息.
        /// </summary>
        NewsListDataTable = 1 << 4,

        /// <summary>
        ///     登录历史信息.
        /// </summary>
        UserLoginHistoryDataTable = 1 << 5,

        /// <summary>
        ///     自定义数据格式.
        /// </summary>
        UserDefinition = 1 << 6,

        /// <summary>
        ///     K线历史记录.
        /// </summary>
        SymbolHistory = 1 << 7
    }
}
