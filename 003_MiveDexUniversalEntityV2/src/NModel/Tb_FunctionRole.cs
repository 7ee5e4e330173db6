using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 权限角色表
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    [Serializable]
    public class Tb_FunctionRole : IIPlatformEntity
    {

        /// <summary>
        /// 角色GUID
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string RoleGuid { get; set; }

        /// <summary>
        /// 角色名称
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string RoleName { get; set; }
    }
}
