using System;
using MiveDex.UniversalV2;
using System.ComponentModel.DataAnnotations;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 用户指定的角色
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    [Serializable]
    public class Tb_FunctionUserRole : IIPlatformEntity
    {
        /// <summary>
        /// 用户PK
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string UserGuid { get; set; }

        /// <summary>
        /// 角色PK
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string RoleGuid { get; set; }
    }
}
