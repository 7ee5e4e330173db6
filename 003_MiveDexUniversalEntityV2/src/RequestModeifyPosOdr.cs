/*
 * Carries a request to change the stop-loss and take-profit levels of the order identified by
 * PosOdrGuid. It also holds the user GUID, the request time, client IP, action and two integer
 * type codes, under protobuf tags 1 to 10.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Because of SkipConstructor, a deserialized request holds the sender's ModifyTime, Action and
    /// ModifyOperType rather than the constructor values.
    /// </summary>
    [ProtoContract(SkipConstructor = true)]
    [Serializable()]
    public sealed class RequestModeifyPosOdr : IIPlatformEntity
    {
        private string _userGuid;

        [ProtoMember(1, IsRequired = true)]
        public string UserGuid
        {
            get { return _userGuid; }
            set { _userGuid = value; }
        }

        private string _posOdrGuid;

        [ProtoMember(2, IsRequired = true)]
        public string PosOdrGuid
        {
            get { return _posOdrGuid; }
            set { _posOdrGuid = value; }
        }

        /// <summary>
        /// Both stop prices are sent in every message, because IsRequired forces zero values onto
        /// the wire too.
        /// </summary>
        private Decimal _stopLossPrice;

        [ProtoMember(3, IsRequired = true)]
        public Decimal StopLossPrice
        {
            get { return _stopLossPrice; }
            set { _stopLossPrice = value; }
        }


        private Decimal _stopProfitPrice;

        [ProtoMember(4, IsRequired = true)]
        public Decimal StopProfitPrice
        {
            get { return _stopProfitPrice; }
            set { _stopProfitPrice = value; }
        }

        private DateTime _modifyTime;

        /// <summary>
        /// IsRequired makes protobuf-net write the time even when it is DateTime.MinValue.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public DateTime ModifyTime
        {
            get { return _modifyTime; }
            set { _modifyTime = value; }
        }
        private DataAction _action;

        [ProtoMember(6, IsRequired = true)]
        public DataAction Action
        {
            get { return _action; }
            set { _action = value; }
        }
        private string _clientIp;

        [ProtoMember(7, IsRequired = true)]
        public string ClientIp
        {
            get { return _clientIp; }
            set { _clientIp = value; }
        }

        private int _modifyOperType;

        [ProtoMember(8, IsRequired = true)]
        public int ModifyOperType
        {
            get { return _modifyOperType; }
            set { _modifyOperType = value; }
        }
        private int _odrTypeOfTrade;

        [ProtoMember(9, IsRequired = true)]
        public int OdrTypeOfTrade
        {
            get { return _odrTypeOfTrade; }
            set { _odrTypeOfTrade = value; }
        }

        private string _symbolMessageId;

        [ProtoMember(10, IsRequired = true)]
        public string SymbolMessageId
        {
            get { return _symbolMessageId; }
            set { _symbolMessageId = value; }
        }

        /// <summary>
        /// ModifyTime takes DateTime.Now, which is the local clock of the machine creating the
        /// object, with Kind Local. ModifyOperType 0 matches the int default.
        /// </summary>
        public RequestModeifyPosOdr() {
            Action = DataAction.Notify;
            ModifyOperType = 0;
            ModifyTime = System.DateTime.Now;
        }
    }
}
