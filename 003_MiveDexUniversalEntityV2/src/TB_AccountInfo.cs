/*
 * Carries one trading account's balance figures together with a stored hash and salt, as
 * properties with no logic. The contract uses AllPublic, so the public properties rather than the
 * private fields are serialized. Their implicit tags follow alphabetical order of property name,
 * so renaming a property can move its tag.
 */
using System;
using MiveDex.UniversalV2;
using ProtoBuf;

namespace MiveDex.UniversalEntityV2
{
    [ProtoContract(UseProtoMembersOnly=false, ImplicitFields=ImplicitFields.AllPublic, SkipConstructor = true)]
    [Serializable]
    public sealed class TB_AccountInfo:IIPlatformEntity
    {
        private string _col_nva_accountid;

        /// <summary>
        /// 交易账户ID
        /// </summary>
        public string Col_Nva_AccountID 
        {
            get { return _col_nva_accountid; }
            set { _col_nva_accountid = value; }
        }
        private string _col_nva_userinfo_userguid;
        /// <summary>
        /// 用户GUID
        /// </summary>
        public string Col_Nva_UserInfo_UserGUID 
        {
            get { return _col_nva_userinfo_userguid; }
            set { _col_nva_userinfo_userguid = value; }
        }
        /// <summary>
        /// The 0.00M initializers give new instances a zero with two decimal places;
        /// SkipConstructor skips them on deserialization, where an absent value leaves a plain
        /// decimal zero.
        /// </summary>
        private decimal _col_dec_amountofmoney=0.00M;
        /// <summary>
        /// 账户余额
        /// </summary>
        public decimal Col_Dec_AmountOfMoney 
        {
            get { return _col_dec_amountofmoney; }
            set { _col_dec_amountofmoney = value; }
        }
        private decimal _col_dec_occupiedcapital=0.00M;
        /// <summary>
        /// 已占用保证金
        /// </summary>
        public decimal Col_Dec_OccupiedCapital 
        {
            get { return _col_dec_occupiedcapital; }
            set { _col_dec_occupiedcapital = value; }
        }
        private decimal _col_dec_frozencapital=0.00M;
        /// <summary>
        /// 冻结资金
        /// </summary>
        public decimal Col_Dec_FrozenCapital 
        {
            get { return _col_dec_frozencapital; }
            set { _col_dec_frozencapital = value; }
        }
        /// <summary>
        /// Nothing in this class computes or checks the hash, so setting the balance or the other
        /// amounts leaves this value untouched.
        /// </summary>
        private string _col_nva_hashvalue;
        /// <summary>
        /// 散列值（账户余额+salf）
        /// </summary>
        public string Col_Nva_HashValue 
        {
            get { return _col_nva_hashvalue; }
            set { _col_nva_hashvalue = value; }
        }
        private string _col_nva_salt;
        /// <summary>
        /// 密钥
        /// </summary>
        public string Col_Nva_Salt 
        {
            get { return _col_nva_salt; }
            set { _col_nva_salt = value; }
        }
    }
}
