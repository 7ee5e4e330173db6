using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    ///     节点信息可通过服务端节点管理配置后修改
    /// 1.Node (登录服务器节点 tranEntity端): 5000000 1-40
    /// 2.Dealer (交易服务节点 dealerCenter端): 5000040 40-80
    ///	3.Manage (管理服务节点 manageCenter端): 5000080 80-120
    ///	4.Admin (后台管理系统 adminService端): 5000120 120-160
    ///	4.Admin (Sqlß Task 对冲平台端)
    /// </summary>
    [Serializable]
    [Flags]
    [ProtoContract]
    public enum TsNetMessageType : uint
    {
        /// <summary>
        /// 默认
        /// </summary>        
        [ProtoEnum(Name = "Default", Value = 1)]
        Default = 0x01,

        /// <summary>
        /// 持仓单唯一编码
        /// </summary>        
        [ProtoEnum(Name = "PosOrderGuid", Value = 2)]
        PosOrderGuid = 2,

        /// <summary>
        /// 挂单单唯一编码
        /// </summary>        
        [ProtoEnum(Name = "LimitOrderGuid", Value = 3)]
        LimitOrderGuid = 3,

        /// <summary>
        /// 一分钟K线
        /// </summary>        
        [ProtoEnum(Name = "SymbolHistoryM1", Value = 4)]
        SymbolHistoryM1 = 4,

        /// <summary>
        /// 五分钟K线
        /// </summary>        
        [ProtoEnum(Name = "SymbolHistoryM5", Value = 5)]
        SymbolHistoryM5 = 5,

        /// <summary>
        /// 15分钟K线
        /// </summary>        
        [ProtoEnum(Name = "SymbolHistoryM15", Value = 6)]
        SymbolHistoryM15 = 6
    }
}
