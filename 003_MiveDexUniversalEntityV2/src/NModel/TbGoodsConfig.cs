/*
 * Holds the configuration for one commodity: its identifier and name, the day's opening price and
 * the previous close with their times, the latest quote, and several symbol settings. Each public
 * property carries an explicit ProtoMember number from 1 to 19 marked required, so wire tags do
 * not depend on names or on declaration order. SkipConstructor means a deserialized instance never
 * runs the field initializers, so those defaults apply only to objects created with new.
 */
using ProtoBuf;
using System;
namespace MiveDex.UniversalEntityV2.NModel
{
    [global::System.Serializable]
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true, ImplicitFields = global::ProtoBuf.ImplicitFields.AllPublic)]
    public sealed class TbGoodsConfig : global::MiveDex.UniversalEntityV2. IIPlatformEntity, global::MiveDex.UniversalV2.IPlatformBase
	{
		#region Property Defintion
		private int _goodsid;
		private string _goodsname;
		private decimal _daycurrentlyopenprice;
		private DateTime _daycurrentlyopentime;
		private decimal _yesterdaycloseprice;
		private DateTime _yesterdayclosetime;
		/// <summary>
		/// The latest price and time are nullable, and null means none is set.
		/// </summary>
		private decimal? _latestsymbolprice;
		private DateTime? _latestsymboltime;
		/// <summary>
		/// These initializers give new instances 0, 2, 80 and 1 for the change, distance, glitch
		/// stop and exchange rate fields. A deserialized instance instead holds whatever the stream
		/// carried, because the initializers are skipped.
		/// </summary>
		private decimal? _colflosymbolincreasedecrease = 0m;
		private decimal? _pointofdistance = 2m;
		private decimal? _glitchstoppoint = 80m;
		private string _colnvasymbolname;
		private decimal? _colfloexchangeratevalue = 1m;
		/// <summary>
		/// The formula is stored as text, and this class neither parses nor evaluates it.
		/// </summary>
		private string _colformula;
		/// <summary>
		/// These four nullable ints have no initializer, so they start as null both on new
		/// instances and on deserialized ones that lack them.
		/// </summary>
		private int? _colNavDiffExpireTimeOfSymbol;
		private int? _colIntIsOpenDiffExpireTimeOfSymbol;
		private int? _conIntExpireCountOfSymbol;
		private int? _conIntIsOpenExpireCountOfSymbol;
		#endregion


        [Key2]
		[ProtoMember(1, IsRequired = true)]
		public int GoodsId
		{
			get{ return this._goodsid; }
			set{ this._goodsid=value;}
		}

		[ProtoMember(2, IsRequired = true)]
		public string GoodsName
		{
			get{ return this._goodsname; }
			set{ this._goodsname=value;}
		}

        [DataColumn(Enabled = false)]
		[ProtoMember(3, IsRequired = true)]
		public decimal DayCurrentlyOpenPrice
		{
			get{ return this._daycurrentlyopenprice; }
			set{ this._daycurrentlyopenprice=value;}
		}

		[ProtoMember(4, IsRequired = true)]
        [DataColumn(Enabled = false)]
        public DateTime DayCurrentlyOpenTime
		{
			get{ return this._daycurrentlyopentime; }
			set{ this._daycurrentlyopentime=value;}
		}

        [DataColumn(Enabled = false)]
		[ProtoMember(5, IsRequired = true)]
		public decimal YesterdayClosePrice
		{
			get{ return this._yesterdaycloseprice; }
			set{ this._yesterdaycloseprice=value;}
		}

		[ProtoMember(6, IsRequired = true)]
        [DataColumn(Enabled = false)]
        public DateTime YesterdayCloseTime
		{
			get{ return this._yesterdayclosetime; }
			set{ this._yesterdayclosetime=value;}
		}

		[ProtoMember(7, IsRequired = true)]
        [DataColumn(Enabled = false)]
        public decimal? LatestSymbolPrice
		{
			get{ return this._latestsymbolprice; }
			set{ this._latestsymbolprice=value;}
		}

        [DataColumn(Enabled = false)]
		[ProtoMember(8, IsRequired = true)]
        public DateTime? LatestSymbolTime
		{
			get{ return this._latestsymboltime; }
			set{ this._latestsymboltime=value;}
		}

		[ProtoMember(9, IsRequired = true)]
		public decimal? ColFloSymbolIncreaseDecrease
		{
			get{ return this._colflosymbolincreasedecrease; }
			set{ this._colflosymbolincreasedecrease=value;}
		}

		[ProtoMember(10, IsRequired = true)]
		public decimal? PointOfDistance
		{
			get{ return this._pointofdistance; }
			set{ this._pointofdistance=value;}
		}

		[ProtoMember(11, IsRequired = true)]
		public decimal? GlitchStopPoint
		{
			get{ return this._glitchstoppoint; }
			set{ this._glitchstoppoint=value;}
		}

		[ProtoMember(12, IsRequired = true)]
		public string ColNvaSymbolName
		{
			get{ return this._colnvasymbolname; }
			set{ this._colnvasymbolname=value;}
		}

		[ProtoMember(13, IsRequired = true)]
		public decimal? ColFloExchangeRateValue
		{
			get{ return this._colfloexchangeratevalue; }
			set{ this._colfloexchangeratevalue=value;}
		}

		[ProtoMember(14, IsRequired = true)]
		public string ColFormula
		{
			get{ return this._colformula; }
			set{ this._colformula=value;}
		}

		[ProtoMember(15, IsRequired = true)]
		public int? ColNavDiffExpireTimeOfSymbol
		{
			get{ return this._colNavDiffExpireTimeOfSymbol; }
			set{ this._colNavDiffExpireTimeOfSymbol=value;}
		}

		[ProtoMember(16, IsRequired = true)]
		public int? ColIntIsOpenDiffExpireTimeOfSymbol
		{
			get{ return this._colIntIsOpenDiffExpireTimeOfSymbol; }
			set{ this._colIntIsOpenDiffExpireTimeOfSymbol=value;}
		}

		[ProtoMember(17, IsRequired = true)]
		public int? ConIntExpireCountOfSymbol
		{
			get{ return this._conIntExpireCountOfSymbol; }
			set{ this._conIntExpireCountOfSymbol=value;}
		}

		[ProtoMember(18, IsRequired = true)]
		public int? ConIntIsOpenExpireCountOfSymbol
		{
			get{ return this._conIntIsOpenExpireCountOfSymbol; }
			set{ this._conIntIsOpenExpireCountOfSymbol=value;}
		}

        /// <summary>
        /// This property was declared after the others with tag 19. Its backing field sits outside
        /// the region, has no initializer and so starts at 0. A new member needs a tag number not
        /// yet used here, and changing an existing number breaks data written with the old one.
        /// </summary>
        [ProtoMember(19, IsRequired = true)]
        public int PointOfQuantities
        {
            get { return this._mPointOfQuantities; }
            set { this._mPointOfQuantities = value; }
        }
        private int _mPointOfQuantities;
	}
}
