using MiveDex.UniversalV2;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 后台管理 的 消息通知
    /// </summary>
    [ProtoContract]
    [ProtoInclude(101, typeof(MessageNotifyExpand))]
    [ProtoInclude(103, typeof(MessageErrorExpand))]
    [ProtoInclude(104, typeof(ImmediatelyPriceExpand))]
    [ProtoInclude(105, typeof(MessageDataExpand))]
    [ProtoInclude(106, typeof(DataSegment))]
    [ProtoInclude(107, typeof(InfoExtend))]
    [ProtoInclude(108, typeof(NModel.ResponseVerificationConnectionSuccess))]
    [ProtoInclude(110, typeof(Cpp.CommodityInfoICollectionCx))]
    [ProtoInclude(111, typeof(Cpp.ImmediatelyPriceExpandCx))]
    [ProtoInclude(112, typeof(Cpp.UserLoginDataCx))]
    [ProtoInclude(113, typeof(Cpp.SavePosOdrResultCx))]
    [ProtoInclude(114, typeof(Cpp.ImmediatelyPriceICollectionCx))]
    [ProtoInclude(115, typeof(Cpp.SaveCloseOdrResultCx))]
    [ProtoInclude(116, typeof(Cpp.CommonStatusCx))]
    [ProtoInclude(117, typeof(Cpp.SaveLimitOdrResultCx))]
    public interface IMessageNet : IPlatformBase
    {
        /// <summary>
        /// 最原始的 ClientKey 对方终端的 唯一值
        /// </summary>
        [ProtoMember(1512, IsRequired = true)]
        string MessageId { get; set; }
    }
}
