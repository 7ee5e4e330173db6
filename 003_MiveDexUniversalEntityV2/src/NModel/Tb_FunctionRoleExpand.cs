using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 关联表
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    [Serializable]
    public class Tb_FunctionRoleExpand : IIPlatformEntity
    {

        /// <summary>
        /// 功能PK
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string FunctionGuid { get; set; }

        /// <summary>
        /// 角色PK
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string RoleGuid { get; set; }
    }
}
