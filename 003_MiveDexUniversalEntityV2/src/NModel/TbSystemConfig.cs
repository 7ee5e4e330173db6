/*
 * Holds one set of platform-wide settings as plain get/set properties over private fields, with no
 * logic of its own. The protobuf contract serializes every field, private ones included, and gives
 * each an implicit tag in alphabetical order of field name. Renaming or adding a field can
 * therefore shift the tags of the others and misread payloads written earlier. Because
 * SkipConstructor is set, deserialization does not run the field initializers, so the defaults
 * below reach only instances built with new.
 */
using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 系统参数配置
    /// </summary>
    [ProtoContract(UseProtoMembersOnly = true,ImplicitFields=ImplicitFields.AllFields, SkipConstructor = true)]
    [Serializable]
    public sealed class TbSystemConfig:IIPlatformEntity
    {
        /// <summary>
        /// Auto-numbered identifier; a plain int, so an unset instance reads 0 rather than null.
        /// </summary>
        private int _id;

        /// <summary>
        /// 自动编号
        /// </summary>
        public int Id 
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _colnvaplatformname;
        /// <summary>
        /// 平台名称
        /// </summary>
        public string ColNvaPlatformName 
        {
            get { return _colnvaplatformname; }
            set { _colnvaplatformname = value; }
        }
        /// <summary>
        /// This non-empty default applies only to instances built with new; a deserialized instance
        /// whose payload lacks this field keeps null.
        /// </summary>
        private string _colnvaservicephone="10086";
        /// <summary>
        /// 客服电话
        /// </summary>
        public string ColNvaServicePhone 
        {
            get { return _colnvaservicephone; }
            set { _colnvaservicephone = value; }
        }
        private string _colnvawebsite;
        /// <summary>
        /// 网站域名
        /// </summary>
        public string ColNvaWebSite 
        {
            get { return _colnvawebsite; }
            set { _colnvawebsite = value; }
        }
        /// <summary>
        /// Open and close times are kept as free strings; nothing here parses or checks them, so a
        /// malformed value is stored and serialized unchanged.
        /// </summary>
        private string _colnvaopentime;
        /// <summary>
        /// 开盘时间
        /// </summary>
        public string ColNvaOpenTime 
        {
            get { return _colnvaopentime; }
            set { _colnvaopentime = value; }
        }
        private string _colnvaclosetime;
        /// <summary>
        /// 闭盘时间
        /// </summary>
        public string ColNvaCloseTime 
        {
            get { return _colnvaclosetime; }
            set { _colnvaclosetime = value; }
        }
        /// <summary>
        /// Nullable with a default of 70: new instances read 70, but null is still possible when
        /// set explicitly or when a deserialized payload omits the field, so readers must handle
        /// null.
        /// </summary>
        private Nullable<int> _colintforcedclosepercentage=70;
        /// <summary>
        /// 强行平仓百分比
        /// </summary>
        public Nullable<int> ColIntForcedClosePercentage 
        {
            get { return _colintforcedclosepercentage; }
            set { _colintforcedclosepercentage = value; }
        }
        private string _colnvaposodrovernightinteresttime;
        /// <summary>
        /// 订单过夜利息时间
        /// </summary>
        public string ColNvaPosOdrOvernightInterestTime 
        {
            get { return _colnvaposodrovernightinteresttime; }
            set { _colnvaposodrovernightinteresttime = value; }
        }
        private string _colnvaposodrsettlementtime;
        /// <summary>
        /// 订单系统集中清算时间
        /// </summary>
        public string ColNvaPosOdrSettlementTime 
        {
            get { return _colnvaposodrsettlementtime; }
            set { _colnvaposodrsettlementtime = value; }
        }
        private string _colnvainterestondeposittime;
        /// <summary>
        /// 存款生息时间
        /// </summary>
        public string ColNvaInterestOnDepositTime 
        {
            get { return _colnvainterestondeposittime; }
            set { _colnvainterestondeposittime = value; }
        }
        /// <summary>
        /// The default is a decimal literal, so 0.00001M is held exactly with no binary rounding;
        /// like the other initializers it is skipped on deserialization.
        /// </summary>
        private Nullable<decimal> _colflointerestondeposit=0.00001M;
        /// <summary>
        /// 存款利率
        /// </summary>
        public Nullable<decimal> ColFloInterestOnDeposit 
        {
            get { return _colflointerestondeposit; }
            set { _colflointerestondeposit = value; }
        }
        private Nullable<int> _colintplatformisopen;
        /// <summary>
        /// 平台是否开启交易（（0-未开启 1-开启））
        /// </summary>
        public Nullable<int> ColIntPlatformIsOpen 
        {
            get { return _colintplatformisopen; }
            set { _colintplatformisopen = value; }
        }
        /// <summary>
        /// A switch stored as a nullable int that starts at 0 on new instances; the setter accepts
        /// any int, not only 0 or 1.
        /// </summary>
        private Nullable<int> _colintisopeninterestondeposit=0;
        /// <summary>
        /// 存款是否开启生息（（0-未开启 1-开启））
        /// </summary>
        public Nullable<int> ColIntIsOpenInterestOnDeposit 
        {
            get { return _colintisopeninterestondeposit; }
            set { _colintisopeninterestondeposit = value; }
        }
        /// <summary>
        /// Typed as string although its description lists the codes 0 and 1, so comparisons against
        /// it must use text such as "0" rather than the int 0.
        /// </summary>
        private string _clientplatform;
        /// <summary>
        /// 根据商品设定值区分前台交易平台（（0-指定商品交易平台 1-非指定商品交易平台））
        /// </summary>
        public string ClientPlatform 
        {
            get { return _clientplatform; }
            set { _clientplatform = value; }
        }
        private Nullable<int> _colintdefaultgoodsid;
        /// <summary>
        /// 默认商品ID
        /// </summary>
        public Nullable<int> ColIntDefaultGoodsId 
        {
            get { return _colintdefaultgoodsid; }
            set { _colintdefaultgoodsid = value; }
        }
        /// <summary>
        /// Decimal-place count, 2 on new instances; like the other nullable settings it may be null
        /// after deserialization.
        /// </summary>
        private Nullable<int> _pointofcurrency=2;
        /// <summary>
        /// 小数位数
        /// </summary>
        public Nullable<int> PointOfCurrency 
        {
            get { return _pointofcurrency; }
            set { _pointofcurrency = value; }
        }
    }
}
