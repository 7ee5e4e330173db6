using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2.Net
{
    /// <summary>
    /// UseProtoMembersOnly does not switch off ImplicitFields, but both public members are
    /// tagged, so only these two are sent.
    /// </summary>
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true, ImplicitFields = ImplicitFields.AllPublic)]
    [Serializable()]
    public sealed class NetRequestForceRefreshData: MiveDex.UniversalV2.IPlatformBase
    {
        private string _mRefreshClientKey;
        /// <summary>
        /// 刷新
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string RefreshClientKey { get { return _mRefreshClientKey; } set { _mRefreshClientKey = value; } }

        private string _mUserGuid;
        /// <summary>
        /// Both fields are strings, so a null one is simply not written by protobuf-net.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string UserGuid { get { return _mUserGuid; } set { _mUserGuid = value; } }
    }
}
