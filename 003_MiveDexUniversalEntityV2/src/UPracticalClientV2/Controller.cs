/*
 * Routes a decoded message to the handler callback for its runtime type. It tests DataSegment,
 * ImmediatelyPriceExpand, TimeTrendQuantity, MessageDataExpand, MessageErrorExpand and
 * MessageNotifyExpand in that order. A null handler returns at once. A null message, or one of any
 * other type, matches no branch and is dropped without notice.
 */
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;

namespace MiveDex.UPracticalClientV2.beetlenp
{
    /// <summary>
    /// 消息分发：按消息的实际类型调用处理者对应的回调，未知类型忽略
    /// </summary>
    public static class Controller
    {
        /// <summary>
        /// 把收到的消息分发给处理者
        /// </summary>
        public static void Invoke(INetClientHandler handler, NetClient client, object message)
        {
            if (handler == null)
            {
                return;
            }
            // The first matching test wins. If a checked type ever derived from an earlier one,
            // its messages would reach the earlier callback.
            if (message is DataSegment)
            {
                handler.MessageSegment(client, (DataSegment)message);
            }
            else if (message is ImmediatelyPriceExpand)
            {
                handler.MessageImmPrice(client, (ImmediatelyPriceExpand)message);
            }
            else if (message is TimeTrendQuantity)
            {
                handler.MessageImmTimeTrend(client, (TimeTrendQuantity)message);
            }
            else if (message is MessageDataExpand)
            {
                handler.MessageDataExpandNotify(client, (MessageDataExpand)message);
            }
            else if (message is MessageErrorExpand)
            {
                handler.MessageError(client, (MessageErrorExpand)message);
            }
            else if (message is MessageNotifyExpand)
            {
                handler.MessageMessageNotify(client, (MessageNotifyExpand)message);
            }
        }
    }
}
