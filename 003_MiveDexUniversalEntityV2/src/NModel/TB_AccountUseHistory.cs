using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 账户使用流水
    /// </summary>
    [ProtoContract(UseProtoMembersOnly = false, ImplicitFields = ImplicitFields.AllFields)]
    [Serializable]
    public class TB_AccountUseHistory : IIPlatformEntity
    {
        /// <summary>
        /// [FK][PK][NOT NULL] 交易账户ID
        /// </summary>
        public string Col_Nva_AccountInfo_AccountID { get; set; }

        /// <summary>
        /// [FK] 用户GUID
        /// </summary>
        [Key2]
        public string Col_Nva_AccountInfo_UserGUID { get; set; }

        /// <summary>
        /// [DEFAULT=0.00] 账户余额
        /// </summary>
        public Decimal Col_Dec_AccountInfo_AmountOfMoney { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime Col_Dat_OperateTime { get; set; }

        /// <summary>
        /// [NOT NULL] 资金操作类型（0-入金 1-出金 2-冻结 3-解冻 4-订单 5-奖励 6-调整客户余额 7-盈利 8-亏损 9-充值 10-资金计划 11-存货生息 12-第三方钱包）
        /// </summary>
        public int Col_Int_OperateType { get; set; }

        /// <summary>
        /// 转账GUID（资金操作类型0-入金 1-出金 3-解冻 5-奖励 6-调整客户余额 9-充值）
        /// </summary>
        public string Col_Nva_SourceGuid { get; set; }

        /// <summary>
        /// 散列值
        /// </summary>
        public string Col_Nva_HashValue { get; set; }

        /// <summary>
        /// [NOT NULL] 资金流向（1-账户余额增加 2-账户余额减少）
        /// </summary>
        public int Col_Int_DirOfType { get; set; }

        /// <summary>
        /// [NOT NULL] 资金流水变更金额
        /// </summary>
        public Decimal Col_Dec_Amount { get; set; }

        /// <summary>
        /// [NOT NULL] 盐
        /// </summary>
        public string Col_Nva_Salt { get; set; }

        /// <summary>
        /// 已占用
        /// </summary>
        public decimal Col_Dec_OccupiedCapital { get; set; }

        /// <summary>
        /// 冻结资金
        /// </summary>
        public decimal Col_Dec_FrozenCapital { get; set; }

        /// <summary>
        /// 来源描述
        /// </summary>
        public string Col_Nva_SourceDescription { get; set; }
    }
}
