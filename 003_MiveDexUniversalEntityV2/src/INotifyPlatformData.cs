using System;
using System.Collections.Generic;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 平台数据异步通知
    /// </summary>
    public interface INotifyPlatformData
    {
        /// <summary>
        /// 更新 平台 Plan 实体数据
        /// </summary>
        /// <param name="pSingleData">平台Plan 数据 </param>
        /// <param name="pActionBase">更新 操作数据动作</param>
        void UpdatePlatformData(IPlatformBase pSingleData, DataAction pActionBase);

        /// <summary>
        /// 更新 平台 列表状态数据 IList 数据
        /// </summary>
        /// <param name="pDataList">平台 Plan 数据</param>
        /// <param name="pActionBase">更新 操作数据动作</param>
        void UpdatePlatformData(IList<IPlatformBase> pDataList, DataAction pActionBase);

        /// <summary>
        /// 通知： 平台数据更新完成
        /// </summary>
        void CompleteAndInitializeData();

        /// <summary>
        /// View中的ListView数据绑定完成后继续初始化核心事件
        /// </summary>
        event Action<IPlatformBase> UiCompleteNotify;
    }
}
