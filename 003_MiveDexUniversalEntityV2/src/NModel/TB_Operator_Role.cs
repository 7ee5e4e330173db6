using System;
using ProtoBuf;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.NModel
{

	/// <summary>
	/// TB_Operator_Role数据实体类
	/// </summary>
	[Serializable]
	[ProtoBuf.ProtoContract(ImplicitFields=ImplicitFields.AllFields)]
	public class TB_Operator_Role : IIPlatformEntity
	{
		#region Model
		/// <summary>
		/// 操作员角色编号 
		/// </summary>
		public string Col_Nva_OperInfo_OperatorGUID { get; set; }
		/// <summary>
		/// 操作员角色用户编号 
		/// </summary>
		public string Col_Nva_Role_RoleGUID { get; set; }
		#endregion Model
	}
}
