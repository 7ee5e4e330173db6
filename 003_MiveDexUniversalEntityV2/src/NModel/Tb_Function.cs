using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 角色菜单操作(权限表)
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    [Serializable]
    public class Tb_Function : IIPlatformEntity
    {
        /// <summary>
        /// PK
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string FunctionGuid { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string FunctionName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string Remark { get; set; }
    }
}
