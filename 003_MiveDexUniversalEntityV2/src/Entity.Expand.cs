/*
 * Defines three protobuf-net messages: a price quote with symbol, time, ask and message id, a
 * subclass that adds a nullable bid, and a small message with a message id and signal strength.
 * The first two skip their constructors when deserialized, so their defaults apply only to objects
 * built with new, while InfoExtend runs its constructor on both paths.
 */
namespace MiveDex.UniversalEntityV2
{
    using MiveDex.UniversalV2;
    using System;
    using System.Runtime.CompilerServices;
    using ProtoBuf;

    [ProtoContract(SkipConstructor=true), Serializable]
    public class ImmediatelyPriceExpand : IMessageNet, IPlatformBase
    {
        private int _symbolId;
        private decimal _ask;
        private string _mMessageid;
        private DateTime _time;

        /// <summary>
        /// New instances get ask 0, an AskTime of 1970-01-01 00:00 (0x7b2 is 1970) with Kind
        /// Unspecified, and SymbolId 100. Because SkipConstructor=true, a decoded message missing
        /// tag 1 has SymbolId 0, not 100.
        /// </summary>
        public ImmediatelyPriceExpand()
        {
            this._ask = 0.00M;
            this._time = new DateTime();
            this._time = new DateTime(0x7b2, 1, 1, 0, 0, 0, 0);
            this._symbolId = 100;
        }

        [ProtoMember(1, IsRequired=true)]
        public int SymbolId
        {
            get
            {
                return this._symbolId;
            }
            set
            {
                this._symbolId = value;
            }
        }

        [ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default)]
        public DateTime AskTime
        {
            get
            {
                return this._time;
            }
            set
            {
                this._time = value;
            }
        }

        [ProtoMember(3, IsRequired=true)]
        public decimal Ask
        {
            get
            {
                return this._ask;
            }
            set
            {
                this._ask = value;
            }
        }

        [ProtoMember(4, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageid;
            }
            set
            {
                this._mMessageid = value;
            }
        }
    }

    [ProtoContract(SkipConstructor=true), Serializable]
    public class ImPriceExpandExt : ImmediatelyPriceExpand
    {
        /// <summary>
        /// A null Bid has no value to write, so a reader sees null. Tag 10 keeps clear of the base
        /// tags 1 to 4.
        /// </summary>
        private decimal? _bid;

        [ProtoMember(10, IsRequired=true)]
        public decimal? Bid
        {
            get
            {
                return this._bid;
            }
            set
            {
                this._bid = value;
            }
        }
    }

    [ProtoContract(SkipConstructor=false, UseProtoMembersOnly=true, Name="InfoExtend"), Serializable]
    public sealed class InfoExtend : IMessageNet, IPlatformBase
    {
        private string _mMessageId;
        private int _mSignalStrength;

        /// <summary>
        /// SkipConstructor=false makes this run on deserialization too, so every instance starts
        /// with a fresh 32-hex-digit GUID ("N" format, no hyphens), which a received tag 1 then
        /// replaces.
        /// </summary>
        public InfoExtend()
        {
            this._mMessageId = Guid.NewGuid().ToString("N");
            this._mSignalStrength = 0;
        }

        [ProtoMember(1, IsRequired=true)]
        public string MessageId
        {
            get
            {
                return this._mMessageId;
            }
            set
            {
                this._mMessageId = value;
            }
        }

        [ProtoMember(2, IsRequired=true)]
        public int SignalStrength
        {
            get
            {
                return this._mSignalStrength;
            }
            set
            {
                this._mSignalStrength = value;
            }
        }
    }
}
