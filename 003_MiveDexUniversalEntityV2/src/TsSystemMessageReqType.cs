using System;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    // 文件名：  TsSystemMessageReqType.cs
    //  
    // 创建标识：2016年11月30日 13:39:48


    /// <summary>
    /// 系统消息请求类型
    /// </summary>
    [Serializable]
    [ProtoContract]
    [Flags]
    public enum TsSystemMessageReqType
    {
        /// <summary>
        ///     用户列表(管理端启动后调用)
        /// </summary>
        UserList = 0,

        /// <summary>
        ///     持仓单列表(管理端启动后调用)
        /// </summary>
        PositionOrderList = 1,

        /// <summary>
        ///     根据用户ID查询持仓单列表(管理端)
        /// </summary>
        PositionOrderQueryByUserId = 2,

        /// <summary>
        ///     限价单/挂单记录列表(管理端启动后调用)
        /// </summary>
        LimitOrderList = 3,

        /// <summary>
        ///     计算当前在线用户数(管理端启动后调用)
        /// </summary>
        UserOnline = 4,

        /// <summary>
        ///     发送新商品牌价
        /// </summary>
        SendNewImmPriceToAll = 5,

        /// <summary>
        ///     关闭服务器
        /// </summary>
        SendShutDowPc = 6,

        /// <summary>
        ///     退出应用程序(管理端发到交易端)
        /// </summary>
        SendExitApp = 7,

        /// <summary>
        ///     所有数据初始化
        /// </summary>
        InitAllData = 8,

        /// <summary>
        ///     请求强制平仓计算
        /// </summary>
        ReqForcedLiquidationForClac = 9,
    }
}
