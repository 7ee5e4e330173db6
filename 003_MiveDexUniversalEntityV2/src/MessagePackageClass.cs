/*
 * Holds the entities for one table type together with the action to apply to them, which is update
 * unless it is set. As a ProtoObject it exposes Values through ValueImpl, and each entity is
 * serialized through the IIPlatformEntity subtypes that TypesRegisterList registers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// 一类数据表的数据包，结构同 WrapSegmen
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class MessagePackage : ProtoObject
    {
        /// <summary>
        /// 数据表标示
        /// </summary>
        [ProtoMember(1)]
        public TsNetDataTablesType TablesTypes { get; set; }

        private IList<IIPlatformEntity> _values = new List<IIPlatformEntity>();

        /// <summary>
        /// 传输的数据对象
        /// </summary>
        [ProtoMember(2)]
        public IList<IIPlatformEntity> Values
        {
            get { return _values; }
            set { _values = value; }
        }

        private DataAction _tableAction = DataAction.UpDate;

        /// <summary>
        /// 数据操作 默认为更新
        /// </summary>
        [ProtoMember(3)]
        public DataAction TableAction
        {
            get { return _tableAction; }
            set { _tableAction = value; }
        }

        /// <summary>
        /// The cast in the setter throws InvalidCastException for anything that is not an IList of
        /// IIPlatformEntity. A null value passes the cast and is stored.
        /// </summary>
        protected override object ValueImpl
        {
            get { return Values; }
            set { Values = (IList<IIPlatformEntity>)value; }
        }
    }
}
