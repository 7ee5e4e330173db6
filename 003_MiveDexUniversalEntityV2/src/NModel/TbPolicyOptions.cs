/*
 * Holds a policy options record: nullable integer switches, delays, order limits and percentages,
 * plus a decimal range, named after login, opening, closing, bank transfers and order counts, and
 * keyed by a GUID. ImplicitFields.AllFields makes protobuf-net serialize every field, private ones
 * included, numbered by sorted field name. In that order _colintbankin takes tag 1 and
 * _colnvcpoloptionsguid, last of the 27 fields, takes tag 27. Renaming or adding a field therefore
 * shifts the tags. The constructor only sets the GUID, and the properties just pass values
 * through.
 */
using ProtoBuf;
using System;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// SkipConstructor skips the constructor and every field initializer on deserialization, so the
    /// GUID and all the option values come only from the stream.
    /// </summary>
    [global::System.Serializable]
    [ProtoContract(SkipConstructor = true, ImplicitFields = global::ProtoBuf.ImplicitFields.AllFields)]
    public sealed class TbPolicyOptions : global::MiveDex.UniversalEntityV2.IIPlatformEntity, global::MiveDex.UniversalV2.IPlatformBase
    {
        /// <summary>
        /// Each instance created with new gets a fresh GUID formatted with "N", which is 32
        /// hexadecimal digits with no hyphens or braces. Deserialized instances bypass this, so the
        /// stored key survives a round trip.
        /// </summary>
        public TbPolicyOptions()
        {
            this._colnvcpoloptionsguid = System.Guid.NewGuid().ToString("N");
        }

        #region Property Defintion

        private string _colnvcpoloptionsguid;

        private string _colnvatbpolicyoptname;

        /// <summary>
        /// The defaults of 1 or 0 apply only to objects created with new. Protobuf-net writes
        /// nothing for a null value, and with initializers skipped the reader then gets null rather
        /// than this default.
        /// </summary>
        private int? _colintisallowlogin = 1;

        private int? _colintdelayopenbidposodrsecond = 0;

        private int? _colintdelayopenaskposodrsecond = 0;

        private int? _colintdelayclosebidcloseodrsecond = 0;

        private int? _colintdelaycloseaskcloseodrsecond = 0;

        private int? _colintisopenposodrbid = 1;

        private int? _colintisopenposodrask = 1;

        private int? _colintistradeonlimit = 1;

        private int? _colintisclosodrbid = 1;

        private int? _colintisclosodrask = 1;

        private int? _colintbankin = 1;

        private int? _colintbankout = 1;

        /// <summary>
        /// An int switch is followed by two decimal bounds. Nothing in this class checks that FromA
        /// is not above ToB, and both start at 0.
        /// </summary>
        private int? _colintforptfmaxprofit = 0;

        /// <summary>
        /// The bounds are decimal?, so fractional values such as 0.5 fit.
        /// </summary>
        private decimal? _colintforptfmaxprofitfroma = 0;

        private decimal? _colintforptfmaxprofittob = 0;

        private int? _colintissymbolrandomopenbid = 0;

        private int? _colintissymbolrandomopenask = 0;

        private int? _colintissymbolrandomclosebid = 0;

        private int? _colintissymbolrandomcloseask = 0;

        private int? _colintopenandclosediffoftime = 0;

        /// <summary>
        /// The counts default to 0, and this class gives 0 no special meaning, so what 0 allows is
        /// up to the reader.
        /// </summary>
        private int? _colintlimitodrsum = 0;

        private int? _colintposodrsum = 0;

        private int? _colintplatformallodrsum = 0;

        /// <summary>
        /// The percentages are plain int?, and no range such as 0 to 100 is enforced here.
        /// </summary>
        private int? _colinttradingopenposodrsuccesspercentage = 0;

        private int? _colinttradingcloseposodrsuccesspercentage = 0;

        #endregion

        [Key2]
        public string ColNvcPolOptionsGuid
        {
            get { return this._colnvcpoloptionsguid; }
            set { this._colnvcpoloptionsguid = value; }
        }

        /// <summary>
        /// Each property returns and stores its field directly, so the nullable values pass through
        /// unchanged, null included.
        /// </summary>
        public int? ColIntIsAllowLogin
        {
            get { return this._colintisallowlogin; }
            set { this._colintisallowlogin = value; }
        }

        public int? ColIntDelayOpenBidPosOdrSecond
        {
            get { return this._colintdelayopenbidposodrsecond; }
            set { this._colintdelayopenbidposodrsecond = value; }
        }

        public int? ColIntDelayOpenAskPosOdrSecond
        {
            get { return this._colintdelayopenaskposodrsecond; }
            set { this._colintdelayopenaskposodrsecond = value; }
        }

        public int? ColIntDelayCloseBidCloseOdrSecond
        {
            get { return this._colintdelayclosebidcloseodrsecond; }
            set { this._colintdelayclosebidcloseodrsecond = value; }
        }

        public int? ColIntDelayCloseAskCloseOdrSecond
        {
            get { return this._colintdelaycloseaskcloseodrsecond; }
            set { this._colintdelaycloseaskcloseodrsecond = value; }
        }

        public int? ColIntIsOpenPosOdrBid
        {
            get { return this._colintisopenposodrbid; }
            set { this._colintisopenposodrbid = value; }
        }

        public int? ColIntIsOpenPosOdrAsk
        {
            get { return this._colintisopenposodrask; }
            set { this._colintisopenposodrask = value; }
        }

        public int? ColIntIsTradeOnLimit
        {
            get { return this._colintistradeonlimit; }
            set { this._colintistradeonlimit = value; }
        }

        public int? ColIntIsClosOdrBid
        {
            get { return this._colintisclosodrbid; }
            set { this._colintisclosodrbid = value; }
        }

        public int? ColIntIsClosOdrAsk
        {
            get { return this._colintisclosodrask; }
            set { this._colintisclosodrask = value; }
        }

        public int? ColIntBankIn
        {
            get { return this._colintbankin; }
            set { this._colintbankin = value; }
        }

        public int? ColIntBankOut
        {
            get { return this._colintbankout; }
            set { this._colintbankout = value; }
        }

        public int? ColIntForPtfMaxProfit
        {
            get { return this._colintforptfmaxprofit; }
            set { this._colintforptfmaxprofit = value; }
        }

        public decimal? ColIntForPtfMaxProfitFromA
        {
            get { return this._colintforptfmaxprofitfroma; }
            set { this._colintforptfmaxprofitfroma = value; }
        }

        public decimal? ColIntForPtfMaxProfitToB
        {
            get { return this._colintforptfmaxprofittob; }
            set { this._colintforptfmaxprofittob = value; }
        }

        public int? ColIntIsSymbolRandomOpenBid
        {
            get { return this._colintissymbolrandomopenbid; }
            set { this._colintissymbolrandomopenbid = value; }
        }

        public int? ColIntIsSymbolRandomOpenAsk
        {
            get { return this._colintissymbolrandomopenask; }
            set { this._colintissymbolrandomopenask = value; }
        }

        public int? ColIntIsSymbolRandomCloseBid
        {
            get { return this._colintissymbolrandomclosebid; }
            set { this._colintissymbolrandomclosebid = value; }
        }

        public int? ColIntIsSymbolRandomCloseAsk
        {
            get { return this._colintissymbolrandomcloseask; }
            set { this._colintissymbolrandomcloseask = value; }
        }

        public int? ColIntOpenAndCloseDiffOfTime
        {
            get { return this._colintopenandclosediffoftime; }
            set { this._colintopenandclosediffoftime = value; }
        }

        public int? ColIntLimitOdrSum
        {
            get { return this._colintlimitodrsum; }
            set { this._colintlimitodrsum = value; }
        }

        public int? ColIntPosOdrSum
        {
            get { return this._colintposodrsum; }
            set { this._colintposodrsum = value; }
        }

        public int? ColIntPlatformAllOdrSum
        {
            get { return this._colintplatformallodrsum; }
            set { this._colintplatformallodrsum = value; }
        }

        public int? ColIntTradingOpenPosOdrSuccessPercentage
        {
            get { return this._colinttradingopenposodrsuccesspercentage; }
            set { this._colinttradingopenposodrsuccesspercentage = value; }
        }

        public int? ColIntTradingClosePosOdrSuccessPercentage
        {
            get { return this._colinttradingcloseposodrsuccesspercentage; }
            set { this._colinttradingcloseposodrsuccesspercentage = value; }
        }

        /// <summary>
        /// This property is declared last, but its tag follows its field name,
        /// _colnvatbpolicyoptname. That name sorts just before the GUID field, so it takes tag 26.
        /// </summary>
        public string ColNvaTbPolicyOptName
        {
            get { return this._colnvatbpolicyoptname; }
            set { this._colnvatbpolicyoptname = value; }
        }
    }
}
