using System;

using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Serialized by protobuf-net with ImplicitFields.AllFields, so every private field below goes
    /// on the wire, numbered in alphabetical order of the field names. Adding, removing or renaming
    /// fields renumbers them and breaks data exchanged with older peers.
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class TB_OperatorInfo : IIPlatformEntity
    {
        /// <summary>
        /// The field names, not their order here, fix the implicit protobuf member numbers.
        /// </summary>
        private string _col_nva_operatorguid;

        private string _col_nva_operatorid;

        private string _col_nva_operatorpassword;

        private string _col_nva_operatorname;

        private string _col_nva_gender;

        private string _col_nva_idnumber;

        private string _col_nva_creatorid;

        /// <summary>
        /// Non-nullable, so an unset value serializes as DateTime.MinValue rather than being
        /// absent.
        /// </summary>
        private DateTime _col_dat_createtime;

        /// <summary>
        /// Plain int, so an operator not explicitly set has enable state 0.
        /// </summary>
        private int _col_int_operatorenable;

        /// <summary>
        /// Nullable, so a missing birth date stays null after a round trip instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _col_dat_operatorbirth;

        private string _col_nva_operatoraddress;

        private string _col_nva_mobile;

        private string _col_nva_tel;

        private string _col_nva_qq;

        private string _col_nva_updateid;

        private DateTime? _col_dat_updatetime;

        /// <summary>
        /// 操作员标识
        /// </summary>
		public string Col_Nva_OperatorGUID
        {
            set { _col_nva_operatorguid = value; }
            get { return _col_nva_operatorguid; }
        }

        /// <summary>
        /// 操作员编号
        /// </summary>
		public string Col_Nva_OperatorID
        {
            set { _col_nva_operatorid = value; }
            get { return _col_nva_operatorid; }
        }

        /// <summary>
        /// 操作员密码
        /// </summary>
		public string Col_Nva_OperatorPassword
        {
            set { _col_nva_operatorpassword = value; }
            get { return _col_nva_operatorpassword; }
        }

        /// <summary>
        /// 操作员姓名
        /// </summary>
		public string Col_Nva_OperatorName
        {
            set { _col_nva_operatorname = value; }
            get { return _col_nva_operatorname; }
        }

        /// <summary>
        /// 性别
        /// </summary>
		public string Col_Nva_Gender
        {
            set { _col_nva_gender = value; }
            get { return _col_nva_gender; }
        }

        /// <summary>
        /// 操作员证件号码
        /// </summary>
		public string Col_Nva_IDNumber
        {
            set { _col_nva_idnumber = value; }
            get { return _col_nva_idnumber; }
        }

        /// <summary>
        /// 操作员创建人
        /// </summary>
		public string Col_Nva_CreatorID
        {
            set { _col_nva_creatorid = value; }
            get { return _col_nva_creatorid; }
        }

        /// <summary>
        /// 操作员创建时间
        /// </summary>
		public DateTime Col_Dat_CreateTime
        {
            set { _col_dat_createtime = value; }
            get { return _col_dat_createtime; }
        }

        /// <summary>
        /// 操作员启动状态
        /// </summary>
		public int Col_Int_OperatorEnable
        {
            set { _col_int_operatorenable = value; }
            get { return _col_int_operatorenable; }
        }

        /// <summary>
        /// 操作员生日
        /// </summary>
		public DateTime? Col_Dat_OperatorBirth
        {
            set { _col_dat_operatorbirth = value; }
            get { return _col_dat_operatorbirth; }
        }

        /// <summary>
        /// 操作员地址
        /// </summary>
		public string Col_Nva_OperatorAddress
        {
            set { _col_nva_operatoraddress = value; }
            get { return _col_nva_operatoraddress; }
        }

        /// <summary>
        ///  移动电话
        /// </summary>
		public string Col_Nva_Mobile
        {
            set { _col_nva_mobile = value; }
            get { return _col_nva_mobile; }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
		public string Col_Nva_Tel
        {
            set { _col_nva_tel = value; }
            get { return _col_nva_tel; }
        }

        /// <summary>
        /// QQ
        /// </summary>
		public string Col_Nva_QQ
        {
            set { _col_nva_qq = value; }
            get { return _col_nva_qq; }
        }

        /// <summary>
        /// 更新人ID
        /// </summary>
		public string Col_Nva_UpdateID
        {
            set { _col_nva_updateid = value; }
            get { return _col_nva_updateid; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
		public DateTime? Col_Dat_UpdateTime
        {
            set { _col_dat_updatetime = value; }
            get { return _col_dat_updatetime; }
        }

    }//end TB_OperatorInfo
}
