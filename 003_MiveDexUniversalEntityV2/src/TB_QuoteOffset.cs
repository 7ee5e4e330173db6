using System;
using ProtoBuf;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{

	/// <summary>
	/// TB_QuoteOffset数据实体类
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract(ImplicitFields=ImplicitFields.AllFields)]
	public class TB_QuoteOffset : IIPlatformEntity
	{
		#region Model
		/// <summary>
		/// ImplicitFields.AllFields numbers these three fields 1 to 3 in alphabetical order of their
		/// names (_col_float_offset, _col_int_goodsid, _col_nva_user_userguid). Keep the names to
		/// stay wire compatible.
		/// </summary>
		private int _col_int_goodsid;
		/// <summary>
		/// Despite the Float in the name, this is decimal, so offsets keep exact decimal precision.
		/// </summary>
		private decimal _col_float_offset;
		private string _col_nva_user_userguid;
		/// <summary>
		/// 商品id 
		/// </summary>
		public int Col_Int_GoodsID
		{
			set{ _col_int_goodsid=value;}
			get{return _col_int_goodsid;}
		}
		/// <summary>
		/// 系统偏移 
		/// </summary>
		public decimal Col_Float_Offset
		{
			set{ _col_float_offset=value;}
			get{return _col_float_offset;}
		}
		/// <summary>
		/// 用户guid 
		/// </summary>
		public string Col_Nva_User_UserGUID
		{
			set{ _col_nva_user_userguid=value;}
			get{return _col_nva_user_userguid;}
		}
		#endregion Model

	}
}
