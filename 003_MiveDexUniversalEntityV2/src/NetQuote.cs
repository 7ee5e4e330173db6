/*
 * Carries one price quote: a symbol id, the ask time and the ask price, under protobuf tags 1 to
 * 3.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2
{
    [ProtoContract(SkipConstructor = true)]
    [Serializable()]
    public sealed class NetQuote :IIPlatformEntity
    {
        private int _symbolId = default(int);
        [ProtoMember(1, IsRequired = true)]
        public int SymbolId
        {
            get { return _symbolId; }
            set { _symbolId = value; }
        }

        private DateTime _askTime = default(DateTime);
        /// <summary>
        /// DataFormat.Default keeps protobuf-net's standard DateTime encoding. The explicit default
        /// initializers change nothing, because deserialization skips them and the values are zero
        /// anyway.
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
        public DateTime AskTime
        {
            get { return _askTime; }
            set { _askTime = value; }
        }

        private decimal _ask = default(decimal);
        [ProtoMember(3, IsRequired = true)]
        public decimal Ask
        {
            get { return _ask; }
            set { _ask = value; }
        }

        
    }
}
