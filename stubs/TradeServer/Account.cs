// Part of the stand-in for the trading server (which cannot be had): one user account, seeded from the
// settings and kept in memory. Partial so that the order, report and password handlers can add state.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using MiveDex.UniversalEntityV2;

namespace TradeServer
{
    public sealed partial class Account
    {
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Password { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public decimal Balance { get; set; }
        /// <summary>A real-money account (else demo).</summary>
        [XmlAttribute] public bool Real { get; set; }

        /// <summary>User GUID, derived from the id so that it survives a restart.</summary>
        [XmlIgnore]
        public string Guid
        {
            get { return StableGuid("user:" + Id); }
        }

        /// <summary>Margin held by open positions and frozen by pending limit orders.</summary>
        [XmlIgnore] public decimal Occupied { get; set; }
        [XmlIgnore] public decimal Frozen { get; set; }

        [XmlIgnore]
        public List<TB_UserLoginAndExitHistory> LoginHistory { get; } = new List<TB_UserLoginAndExitHistory>();

        public TB_UserInfo UserInfo()
        {
            return new TB_UserInfo
            {
                Col_Nva_UserGUID = Guid,
                Col_Nva_UserID = Id,
                Col_Nva_UserName = Name ?? Id,
                Col_Nva_CreatorID = "TradeServer",
                Col_Dat_CreateTime = DateTime.Today,
                Col_Int_UserEnable = 1,
                Col_Nva_GroupID = Real ? "real" : "demo",
                Col_Dec_UserOpenCommission = 0,
                Col_Dec_UserCloseCommission = 0,
                Col_Dec_UserOvernightInterest = 0
            };
        }

        public TB_AccountInfo AccountInfo()
        {
            return new TB_AccountInfo
            {
                Col_Nva_AccountID = StableGuid("account:" + Id),
                Col_Nva_UserInfo_UserGUID = Guid,
                Col_Dec_AmountOfMoney = Balance,
                Col_Dec_OccupiedCapital = Occupied,
                Col_Dec_FrozenCapital = Frozen
            };
        }

        public static string StableGuid(string text)
        {
            using (var md5 = MD5.Create())
            {
                return new System.Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).ToString("N");
            }
        }
    }
}
