/*
 * Carries a menu id and name as required protobuf members 5 and 6. Deserialization builds it
 * without its constructor.
 */
using System;

using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{

    [Serializable]
    [ProtoContract(SkipConstructor = true)]
    public class TB_SysMenu : IIPlatformEntity
    {
        /// <summary>
        /// Peers must use the same numbers, 5 and 6. Numbers 1 to 4 are unused in this class.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public string Col_Nva_SysMenuId
        {
            get { return _Col_Nva_SysMenuId; }
            set { _Col_Nva_SysMenuId = value; }
        }

        [ProtoMember(6, IsRequired = true)]
        public string Col_Nva_MenuName
        {
            get { return _Col_Nva_MenuName; }
            set { _Col_Nva_MenuName = value; }
        }
        string _Col_Nva_MenuName;
        string _Col_Nva_SysMenuId;
    }
}
