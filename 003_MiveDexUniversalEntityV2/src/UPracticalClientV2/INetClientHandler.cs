using System;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;

namespace MiveDex.UPracticalClientV2.beetlenp
{
    /// <summary>
    /// 网络连接的事件处理者：NetClient 把收到的每个消息交给 ClientReceive，
    /// 处理者再经 Controller.Invoke 分发到下面按类型的回调
    /// </summary>
    public interface INetClientHandler
    {
        /// <summary>
        /// 收到一个消息（接收线程上调用）
        /// </summary>
        void ClientReceive(NetClient client, object message);

        /// <summary>
        /// 连接失败或连接中断
        /// </summary>
        void ClientError(NetClient client, Exception e);

        /// <summary>
        /// 连接中断后连接已释放
        /// </summary>
        void ClientDisposed(NetClient client);

        /// <summary>
        /// 连接成功，此时 client.Connected 已为 true
        /// </summary>
        void Connected(NetClient client);

        /// <summary>
        /// 数据包
        /// </summary>
        void MessageSegment(NetClient client, DataSegment e);

        /// <summary>
        /// 错误消息
        /// </summary>
        void MessageError(NetClient client, MessageErrorExpand e);

        /// <summary>
        /// 实时报价
        /// </summary>
        void MessageImmPrice(NetClient client, ImmediatelyPriceExpand e);

        /// <summary>
        /// 实时成交量
        /// </summary>
        void MessageImmTimeTrend(NetClient client, TimeTrendQuantity e);

        /// <summary>
        /// 通知消息
        /// </summary>
        void MessageMessageNotify(NetClient client, MessageNotifyExpand e);

        /// <summary>
        /// 数据消息
        /// </summary>
        void MessageDataExpandNotify(NetClient client, MessageDataExpand e);
    }
}
