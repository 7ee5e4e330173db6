/*
 * Defines three protobuf entities: a page of TB_UserInfo records with paging numbers, the user
 * record itself, and a per-user history record of handle time, IP, MAC, PC info and handle type.
 * The two record classes use UseProtoMembersOnly, so only properties marked ProtoMember go on the
 * wire and field names play no part. Their member numbers are the wire contract. Both also set
 * SkipConstructor, so protobuf-net builds them without running constructors or field initializers.
 * Every member is IsRequired, which makes protobuf-net write even default values such as 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Without SkipConstructor, protobuf-net runs the constructor when reading a page. Only the
    /// four ProtoMember properties are serialized.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public sealed class TB_UserInfoPage : IIPlatformEntity
    {
        /// <summary>
        /// The setter keeps the list reference it is given, so the caller and the page share one
        /// list.
        /// </summary>
        private IList<TB_UserInfo> _users;

        private int _pageIndex;

        private int _pageSize;

        private int _recordCount;

        [ProtoMember(1, IsRequired = true)]
        public IList<TB_UserInfo> Users
        {
            set { _users = value; }
            get { return _users; }
        }

        /// <summary>
        /// PageIndex, PageSize and RecordCount are stored as given. Nothing here checks them
        /// against each other or against Users.Count.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int PageIndex
        {
            set { _pageIndex = value; }
            get { return _pageIndex; }
        }

        [ProtoMember(3, IsRequired = true)]
        public int PageSize
        {
            set { _pageSize = value; }
            get { return _pageSize; }
        }

        [ProtoMember(4, IsRequired = true)]
        public int RecordCount
        {
            set { _recordCount = value; }
            get { return _recordCount; }
        }
    }

	/// <summary>
	/// TB_UserInfo数据实体类
	/// </summary>
	[Serializable]
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    public sealed class TB_UserInfo : IIPlatformEntity
    {

        #region Model
        /// <summary>
        /// With UseProtoMembersOnly these private names can change freely. Renumbering a
        /// ProtoMember breaks data exchanged with other peers.
        /// </summary>
        private string _colNvaUserguid;
        private string _colNvaUserid;
        private string _colNvaUserpassword;
        private string _colNvaUsername;
        private string _colNvaGender;
        private string _colNvaIdnumber;
        private DateTime? _colDatCreatetime;
        /// <summary>
        /// SkipConstructor means this initializer runs only for new TB_UserInfo(). An instance read
        /// by protobuf-net whose data lacks member 9 keeps null here, not 0. The same holds for the
        /// three zero-initialized decimals that follow.
        /// </summary>
        private int? _colIntUserenable = 0;
        private string _colNvaGroupid;
        private decimal? _colDecUseropencommission = 0;
        private decimal? _colDecUserclosecommission = 0;
        private decimal? _colDecUserovernightinterest = 0;
        private DateTime? _colDatUserbirth;
        private string _colNvaUseraddress;
        private string _colNvaMobilenumber;
        private string _colNvaTelphone;
        private string _colNvaOicq;
        private string _colNvaBankcardnumber;
        private string _colNvaBanktype;
        private string _colNvaBankname;
        private string _colUsersellsguid;
        private string _colNvaAgentguid;
        private string _colNvaHashvalue;

        /// <summary>
        /// Declared apart from the other fields, yet it backs member 1. Declaration order has no
        /// effect on the wire.
        /// </summary>
        string _mCol_Nva_CreatorID;

        /// <summary>
        /// Numbers 1 to 29 are in use, so a new member needs 30 or higher. No existing number may
        /// be reused for another meaning.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string Col_Nva_CreatorID
        {
            get { return _mCol_Nva_CreatorID; }
            set { _mCol_Nva_CreatorID = value; }
        }
        /// <summary>
        /// Key2 is this library's own key marker (Key2Attribute). The GUID acts as this entity's
        /// key for it.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        [Key2]
        public string Col_Nva_UserGUID
        {
            set { _colNvaUserguid = value; }
            get { return _colNvaUserguid; }
        }
        [ProtoMember(3, IsRequired = true)]
        public string Col_Nva_UserID
        {
            set { _colNvaUserid = value; }
            get { return _colNvaUserid; }
        }
        [ProtoMember(4, IsRequired = true)]
        public string Col_Nva_UserPassword
        {
            set { _colNvaUserpassword = value; }
            get { return _colNvaUserpassword; }
        }
        [ProtoMember(5, IsRequired = true)]
        public string Col_Nva_UserName
        {
            set { _colNvaUsername = value; }
            get { return _colNvaUsername; }
        }
        [ProtoMember(6, IsRequired = true)]
        public string Col_Nva_Gender
        {
            set { _colNvaGender = value; }
            get { return _colNvaGender; }
        }
        [ProtoMember(7, IsRequired = true)]
        public string Col_Nva_IDNumber
        {
            set { _colNvaIdnumber = value; }
            get { return _colNvaIdnumber; }
        }
        /// <summary>
        /// This is a nullable DateTime, while update time (member 28) and last login time (member
        /// 26) are strings. Converting between the two forms is left to callers.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public DateTime? Col_Dat_CreateTime
        {
            set { _colDatCreatetime = value; }
            get { return _colDatCreatetime; }
        }
        [ProtoMember(9, IsRequired = true)]
        public int? Col_Int_UserEnable
        {
            set { _colIntUserenable = value; }
            get { return _colIntUserenable; }
        }
        [ProtoMember(10, IsRequired = true)]
        public string Col_Nva_GroupID
        {
            set { _colNvaGroupid = value; }
            get { return _colNvaGroupid; }
        }
        [ProtoMember(11, IsRequired = true)]
        public decimal? Col_Dec_UserOpenCommission
        {
            set { _colDecUseropencommission = value; }
            get { return _colDecUseropencommission; }
        }
        [ProtoMember(12, IsRequired = true)]
        public decimal? Col_Dec_UserCloseCommission
        {
            set { _colDecUserclosecommission = value; }
            get { return _colDecUserclosecommission; }
        }
        [ProtoMember(13, IsRequired = true)]
        public decimal? Col_Dec_UserOvernightInterest
        {
            set { _colDecUserovernightinterest = value; }
            get { return _colDecUserovernightinterest; }
        }
        [ProtoMember(14, IsRequired = true)]
        public DateTime? Col_Dat_UserBirth
        {
            set { _colDatUserbirth = value; }
            get { return _colDatUserbirth; }
        }
        [ProtoMember(15, IsRequired = true)]
        public string Col_Nva_UserAddress
        {
            set { _colNvaUseraddress = value; }
            get { return _colNvaUseraddress; }
        }
        [ProtoMember(16, IsRequired = true)]
        public string Col_Nva_MobileNumber
        {
            set { _colNvaMobilenumber = value; }
            get { return _colNvaMobilenumber; }
        }
        [ProtoMember(17, IsRequired = true)]
        public string Col_Nva_TelPhone
        {
            set { _colNvaTelphone = value; }
            get { return _colNvaTelphone; }
        }
        [ProtoMember(18, IsRequired = true)]
        public string Col_Nva_OICQ
        {
            set { _colNvaOicq = value; }
            get { return _colNvaOicq; }
        }
        [ProtoMember(19, IsRequired = true)]
        public string Col_Nva_BankCardNumber
        {
            set { _colNvaBankcardnumber = value; }
            get { return _colNvaBankcardnumber; }
        }
        [ProtoMember(20, IsRequired = true)]
        public string Col_Nva_BankType
        {
            set { _colNvaBanktype = value; }
            get { return _colNvaBanktype; }
        }
        [ProtoMember(21, IsRequired = true)]
        public string Col_Nva_BankName
        {
            set { _colNvaBankname = value; }
            get { return _colNvaBankname; }
        }
        [ProtoMember(22, IsRequired = true)]
        public string Col_UserSellsGuId
        {
            set { _colUsersellsguid = value; }
            get { return _colUsersellsguid; }
        }
        [ProtoMember(23, IsRequired = true)]
        public string Col_Nva_AgentGuid
        {
            set { _colNvaAgentguid = value; }
            get { return _colNvaAgentguid; }
        }
        [ProtoMember(24, IsRequired = true)]
        public string Col_Nva_HashValue
        {
            set { _colNvaHashvalue = value; }
            get { return _colNvaHashvalue; }
        }

        private string _mColNavUserLastLoginIp;
        [ProtoMember(25, IsRequired = true)]
        public string ColNavUserLastLoginIp
        {
            get { return _mColNavUserLastLoginIp; }
            set { _mColNavUserLastLoginIp = value; }
        }

        private string _mColNavUserLastLoginTime;
        [ProtoMember(26, IsRequired = true)]
        public string ColNavUserLastLoginTime
        {
            get { return _mColNavUserLastLoginTime; }
            set { _mColNavUserLastLoginTime = value; }
        }

        string _mCol_Nva_UpdateID;
        [ProtoMember(27, IsRequired = true)]
        public string Col_Nva_UpdateID
        {
            get { return _mCol_Nva_UpdateID; }
            set { _mCol_Nva_UpdateID = value; }
        }

        string _mCol_Dat_UpdateTime;
        [ProtoMember(28, IsRequired = true)]
        public string Col_Dat_UpdateTime
        {
            get { return _mCol_Dat_UpdateTime; }
            set { _mCol_Dat_UpdateTime = value; }
        }

        string _mCol_Nva_Angency;
        [ProtoMember(29, IsRequired = true)]
        public string Col_Nva_Angency
        {
            get { return _mCol_Nva_Angency; }
            set { _mCol_Nva_Angency = value; }
        }
        
        #endregion Model

    }//end TB_UserInfo

	/// <summary>
	/// TB_UserLoginAndExitHistory数据实体类
	/// </summary>
	[Serializable]
    [ProtoContract(SkipConstructor = true, UseProtoMembersOnly = true)]
    public sealed class TB_UserLoginAndExitHistory : IIPlatformEntity
	{
        #region Model
        /// <summary>
        /// All seven fields are nullable or references with no initializers, so skipping the
        /// constructor leaves any absent member null.
        /// </summary>
        private string _colNvaUserguid;
        private DateTime? _colDatUserhandletime;
        private string _colNvaUserhandleip;
        private string _colNvaUserhandlemac;
        private string _colNvaUserpcinfo;
        private int? _colIntHandletype;
        private string _colNvaUserclientloginguid;
        
        /// <summary>
        /// Only this GUID string ties a history record to a TB_UserInfo. Nothing here checks that
        /// the user exists.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string Col_Nva_UserGuid
        {
            set { _colNvaUserguid = value; }
            get { return _colNvaUserguid; }
        }
        [ProtoMember(2, IsRequired = true)]
        public DateTime? Col_Dat_UserHandleTime
        {
            set { _colDatUserhandletime = value; }
            get { return _colDatUserhandletime; }
        }
        [ProtoMember(3, IsRequired = true)]
        public string Col_Nva_UserHandleIp
        {
            set { _colNvaUserhandleip = value; }
            get { return _colNvaUserhandleip; }
        }
        [ProtoMember(4, IsRequired = true)]
        public string Col_Nva_UserHandleMac
        {
            set { _colNvaUserhandlemac = value; }
            get { return _colNvaUserhandlemac; }
        }
        [ProtoMember(5, IsRequired = true)]
        public string Col_Nva_UserPCInfo
        {
            set { _colNvaUserpcinfo = value; }
            get { return _colNvaUserpcinfo; }
        }
        /// <summary>
        /// A nullable int. This class defines no set of handle-type codes.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public int? Col_Int_HandleType
        {
            set { _colIntHandletype = value; }
            get { return _colIntHandletype; }
        }
        [ProtoMember(7, IsRequired = true)]
        public string Col_Nva_UserClientLoginGuid
        {
            set { _colNvaUserclientloginguid = value; }
            get { return _colNvaUserclientloginguid; }
        }
        #endregion Model
	}
}
