using System;
using System.Runtime.Serialization.Formatters.Binary;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// Tags come from the alphabetical order of the public member names under
    /// ImplicitFields.AllPublic; renaming, adding or removing a property can change the wire
    /// format, reordering them does not.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true, ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    public class Odr_PositionOrderOvernightInterest : IIPlatformEntity, IPlatformBase
    {
        public string Col_Nva_PositionOrder_PositionOrderGUID { get; set; }

        public string Col_Nva_PositionOrder_PositionOrderNum { get; set; }

        public decimal Col_Dec_PositionOrder_OvernightInterest { get; set; }

        public string Col_Nva_PositionOrder_UserGUID { get; set; }

        public DateTime Col_Dat_OperateTime { get; set; }

        public string Col_Nva_HashValue { get; set; }

        /// <summary>
        /// Salt accompanies the hash value and must be kept together with it when the charge record
        /// is copied.
        /// </summary>
        public string Col_Nva_Salt { get; set; }
    }
}
