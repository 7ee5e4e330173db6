using System;
using System.Runtime.Serialization.Formatters.Binary;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 交收订单
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true, ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
    public class Odr_DeliveryOrder : IIPlatformEntity, IPlatformBase
    {
        /// <summary>
        /// With ImplicitFields.AllPublic tags are assigned in alphabetical order of the public
        /// property names, so renaming, adding or removing a public property can change the wire
        /// numbers; moving one in the file does not.
        /// </summary>
        public string ColNvaDeliveryGuid { get; set; }

        public string ColNvaDeliveryNumber { get; set; }

        public string ColNvaCommodityName { get; set; }

        public string ColNvaCommodityGuid { get; set; }

        public decimal? ColFloQuantity { get; set; }

        public string ColNvaTypeOfTradeName { get; set; }

        public int? ColIntTypeOfTrade { get; set; }

        public decimal? ColFloHoldPositionPrice { get; set; }

        public decimal? ColFloDeliveryPrice { get; set; }

        public decimal? ColFloDeliveryAmount { get; set; }

        public DateTime? ColDatHoldPositionTime { get; set; }

        public DateTime? ColDatDeliveryTime { get; set; }

        public decimal? ColFloOpenCommission { get; set; }

        public decimal? ColFloDeliveryCommission { get; set; }

        /// <summary>
        /// The initializer does not run on deserialization because SkipConstructor is true; a
        /// received order keeps 0 only if the wire value sets it, otherwise the field stays null.
        /// </summary>
        private decimal? _colfloovernightinterest = 0.0M;
        public decimal? ColFloOvernightInterest
        {
            get { return _colfloovernightinterest; }
            set { _colfloovernightinterest = value; }
        }

        public string ColNvaUserGuid { get; set; }

        public string ColNvaUserIpAddress { get; set; }
    }
}
