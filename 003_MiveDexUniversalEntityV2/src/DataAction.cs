using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>   
    /// 定义数据操作选项 
    /// </summary>
    /// <remarks>
    ///     E.g 
    ///    用于多次操作通知等功能,GUI层响应该通知结果
    /// </remarks>
    [Serializable]
    [Flags]
    [ProtoBuf.ProtoContract]
    public enum DataAction
    {
        /// <summary>
        /// 新的一条数据需要添加.
        /// </summary>
        AddNew = 0x0001, // new一个

        /// <summary>
        /// 当前数据集的数据有更新。
        /// </summary>
        UpDate = 0x0002, // 修改一个 默认

        /// <summary>
        /// 删除操作
        /// </summary>
        Remove = 0x0004, // 删除

        /// <summary>
        /// 消息变化
        /// </summary>
        Notify = 0x0008, // 消息变化

        /// <summary>
        /// 刷新数据集
        /// </summary>
        Refresh = 0x0010, // 刷新数据集

        /// <summary>
        /// 同步相关数据。
        /// </summary>
        Sync = 0x0020, // 同步相关数据

        /// <summary>
        /// 添加或修改
        /// </summary>
        AddOrUpdate = 0x0040, // 添加或修改

        /// <summary>
        /// 数据加载完成
        /// </summary>
        DataComplete = 0x0080 // 数据加载完成
    }
}
