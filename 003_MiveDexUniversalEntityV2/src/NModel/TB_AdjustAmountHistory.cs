using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// AllFields on auto-properties serializes their compiler-generated backing fields, numbered
    /// alphabetically. Renaming a property therefore renumbers it on the wire. No SkipConstructor
    /// here, so the constructor runs on deserialization.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Serializable]
    public class TB_AdjustAmountHistory : IIPlatformEntity
    {
        /// <summary>
        /// PK
        /// </summary>
        [Key2]
        public string Col_Nva_AdjustGuid { set; get; }

        /// <summary>
        /// 调整数量
        /// </summary>
        public Decimal Col_Dec_AdjustAmount { set; get; }

        /// <summary>
        /// 调整类型；0-客户调整完入金额度 1-客户调整完出金额度；2-代理调整客户入金额度，3-代理调整出金额度
        /// </summary>
        public int Col_Nva_AdjustDirection { set; get; }

        /// <summary>
        /// 操作人IP地址生成人IP
        /// </summary>
        public string Col_Nva_CreateIp { set; get; }

        /// <summary>
        /// 操作人MAC地址生成人MAC
        /// </summary>
        public string Col_Nva_CreateMac { set; get; }

        /// <summary>
        /// 发起人GUID取操作人RoleID用户的操作人编码(1、下级给上级划转则是下级操作，代理给客户划转则是代理操作)
        /// </summary>
        public string Col_Nva_CreatorUserGuid { set; get; }

        /// <summary>
        /// 创建时间操作时间
        /// </summary>
        public DateTime Col_Dat_CreateTime { set; get; }

        /// <summary>
        /// 调整账户GUID
        /// </summary>
        public string Col_Nva_AdjustUserGuid { set; get; }

        /// <summary>
        /// 发起人ID 
        /// </summary>
        public string Col_Nva_CreatorUserID { set; get; }

        /// <summary>
        /// 调整账户平台编号账户名
        /// </summary>
        public string Col_Nva_AdjustUserName { set; get; }

        /// <summary>
        /// 交易账户ID
        /// </summary>
        public string Col_Nva_AccountID { set; get; }

        /// <summary>
        /// 发起人账户名
        /// </summary>
        public string Col_Nva_CreatorUserName { set; get; }

        /// <summary>
        /// 调整账户平台编号ID
        /// </summary>
        public string Col_Nva_AdjustUserID { set; get; }
    }
}
