/*
 * Wraps a list of platform entities with a unique id, a table type and a data action for passing
 * between windows and services. WrapSegmenList keys segments by DataTablesType and refuses a
 * second segment with the same type, so this value decides where a segment lands.
 */
using System;
using System.Collections.Generic;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 窗口，服务之间传输 消息定义区
    /// </summary>
    [Serializable]
    public sealed class WrapSegmen

    {
        #region Public Constructor

        /// <summary>
        /// 构造器
        /// </summary>
        public WrapSegmen()
        {
            // Replaces the list created by the field initializer, which runs first, so each
            // instance holds its own empty list.
            UList = new List<IIPlatformEntity>();
            Id = Guid.NewGuid().ToString("N");
            DataTablesType = TsNetDataTablesType.Default;
        }

        #endregion

        private string _mId;

        /// <summary>
        /// 业务节的唯一关联Id
        /// </summary>
        public string Id
        {
            get
            {
                return _mId;
            }
            set
            {
                _mId = value;
            }
        }

        private TsNetDataTablesType _mDataTablesType;

        /// <summary>
        ///     Sql操作类型标示  各个数据表的标示
        /// </summary>
        public TsNetDataTablesType DataTablesType
        {
            get
            {
                return _mDataTablesType;
            }
            set
            {
                _mDataTablesType = value;
            }
        }

        private IList<IIPlatformEntity> _mUlist = new List<IIPlatformEntity>();

        /// <summary>
        /// 传输的数据对象 默认初始化为：IList
        /// </summary>
        public IList<IIPlatformEntity> UList
        {
            get { return _mUlist; }

            // Accepts null as well as any list.
            set { _mUlist = value; }
        }

        /// <summary>
        /// Defaults to UpDate; DataAction is a flags enum, so combined values such as AddNew | Sync
        /// can be stored.
        /// </summary>
        private DataAction _mTableAction = DataAction.UpDate;

        /// <summary>
        /// 数据操作 默认为更新
        /// </summary>
        public DataAction TableAction
        {
            get
            {
                return _mTableAction;
            }

            set
            {
                _mTableAction = value;
            }
        }
    }
}
