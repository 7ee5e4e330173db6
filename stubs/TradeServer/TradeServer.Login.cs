// Part of the stand-in for the trading server (which cannot be had): login. A wrong password or an
// unknown user gets one UserLoginCheck segment; a good one gets the login packages, each numbered
// (PackagePage = count, PackagePageIndex = its index), the login record last, and is recorded in the
// account's login history.
using System;
using System.Collections.Generic;
using System.Linq;
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;
using MiveDex.UniversalEntityV2.NModel;

namespace TradeServer
{
    public sealed partial class TradeServer
    {
        /// <summary>UserLoginCheck.Status for an unknown user id (an id in the client's UI\error-zhcn.xml).</summary>
        public const int StatusUnknownUser = 1001;
        /// <summary>UserLoginCheck.Status for a wrong password.</summary>
        public const int StatusWrongPassword = 1002;

        /// <summary>Hook: adds the account's tables (orders, deliveries, ...) sent at login before the login record.</summary>
        partial void AddLoginTables(Session session, Account account, List<KeyValuePair<TsNetDataTablesType, IList<IIPlatformEntity>>> tables);

        private void On(Session session, UserEntitySegment login)
        {
            Account account = FindAccount(login.UserId);
            if (account == null || account.Password != login.UserPwd)
            {
                var check = account == null
                    ? new UserLoginCheck { Status = StatusUnknownUser, Message = "用户不存在" }
                    : new UserLoginCheck { Status = StatusWrongPassword, Message = "密码错误" };
                SendLogin(session, new[] { Table(TsNetDataTablesType.UserLoginCheck, check) });
                Log("{0}: login of {1} refused: {2}", session.RemoteAddress, login.UserId, check.Message);
                return;
            }
            session.ClientGuid = login.ClientGuid;
            AddHistory(session, account, 1);
            var tables = new List<KeyValuePair<TsNetDataTablesType, IList<IIPlatformEntity>>>();
            AddLoginTables(session, account, tables);
            // the default goods' candles for the chart's first tab (Mn), which the client takes from its cache
            tables.Add(Table(TsNetDataTablesType.ExchngCandle_MultipleHistory, Settings.Goods[0].Candles(CandleKind.Mn, MaxCandles).ToArray()));
            lock (account.LoginHistory)
            {
                tables.Add(Table(TsNetDataTablesType.UserLoginAndExitHistory, account.LoginHistory.ToArray()));
            }
            tables.Add(Table(TsNetDataTablesType.ClientUtilityEntityNetTran, Record(account)));
            SendLogin(session, tables);
            // only now: quotes and other pushes start after the login record
            session.Account = account;
            Log("{0}: {1} logged in", session.RemoteAddress, account.Id);
        }

        private static KeyValuePair<TsNetDataTablesType, IList<IIPlatformEntity>> Table(TsNetDataTablesType type, params IIPlatformEntity[] items)
        {
            return new KeyValuePair<TsNetDataTablesType, IList<IIPlatformEntity>>(type, items.ToList());
        }

        /// <summary>Sends the non-empty tables as segments numbered so that the client knows the last one.</summary>
        private static void SendLogin(Session session, IList<KeyValuePair<TsNetDataTablesType, IList<IIPlatformEntity>>> tables)
        {
            var filled = tables.Where(t => t.Value.Count > 0).ToList();
            for (int i = 0; i < filled.Count; i++)
            {
                foreach (IMessageNet segment in DataSegment.FromList(filled[i].Value, filled[i].Key, filled.Count, i, MessagePackageGroup.CategoryUserLogin))
                {
                    session.Send(segment);
                }
            }
        }

        /// <summary>Records a login (1) or an exit (2) in the session's account's history.</summary>
        private void AddHistory(Session session, int handleType)
        {
            AddHistory(session, session.Account, handleType);
        }

        private static void AddHistory(Session session, Account account, int handleType)
        {
            lock (account.LoginHistory)
            {
                account.LoginHistory.Add(new TB_UserLoginAndExitHistory
                {
                    Col_Nva_UserGuid = account.Guid,
                    Col_Dat_UserHandleTime = DateTime.Now,
                    Col_Nva_UserHandleIp = session.RemoteAddress,
                    Col_Nva_UserHandleMac = string.Empty,
                    Col_Nva_UserPCInfo = string.Empty,
                    Col_Int_HandleType = handleType,
                    Col_Nva_UserClientLoginGuid = session.ClientGuid
                });
            }
        }

        /// <summary>The login record: user, account, goods with their current quotes and config, system config, policy, notices, time trend.</summary>
        private ClientUtilityEntityNetTran Record(Account account)
        {
            Goods first = Settings.Goods[0];
            var record = new ClientUtilityEntityNetTran
            {
                UserInfo = account.UserInfo(),
                UserAccountInfo = account.AccountInfo(),
                SystemConfig = new TbSystemConfig
                {
                    Id = 1,
                    ColNvaPlatformName = Settings.PlatformName,
                    ColNvaOpenTime = Settings.OpenTime,
                    ColNvaCloseTime = Settings.OpenTime,
                    ColIntPlatformIsOpen = 1,
                    ColIntDefaultGoodsId = first.Id,
                    // OnQuote liquidates an account whose net value falls below its occupied margin
                    ColIntForcedClosePercentage = 100,
                    PointOfCurrency = 2
                },
                PolicyOptions = new TbPolicyOptions
                {
                    ColNvcPolOptionsGuid = Account.StableGuid("policy"),
                    ColNvaTbPolicyOptName = "默认",
                    ColIntIsAllowLogin = 1,
                    ColIntIsOpenPosOdrBid = 1,
                    ColIntIsOpenPosOdrAsk = 1,
                    ColIntIsTradeOnLimit = 1,
                    ColIntIsClosOdrBid = 1,
                    ColIntIsClosOdrAsk = 1,
                    ColIntDelayOpenBidPosOdrSecond = 0,
                    ColIntDelayOpenAskPosOdrSecond = 0,
                    ColIntDelayCloseBidCloseOdrSecond = 0,
                    ColIntDelayCloseAskCloseOdrSecond = 0
                },
                TimeTrendEntity = first.TimeTrend()
            };
            for (int i = 0; i < Settings.Goods.Count; i++)
            {
                Goods goods = Settings.Goods[i];
                // the client lists the highest index first
                record.CommodityInfoList.Add(goods.CommodityInfo(Settings.Goods.Count - i));
                record.ImmediatelyExpand.Add(goods.Last);
                record.TbGoodsConfigList.Add(goods.GoodsConfig());
            }
            for (int i = 0; i < Settings.Notices.Count; i++)
            {
                record.Notice.Add(new Tb_Notice
                {
                    CoNvaNoticeGuid = Account.StableGuid("notice:" + i),
                    ColNvaTitle = Settings.Notices[i].Title,
                    ColNvaContent = Settings.Notices[i].Content,
                    ColDtPublicTime = DateTime.Today,
                    ColDtExpiredToTime = DateTime.Today.AddYears(1),
                    ColIntStatus = 1,
                    ColIntNoticeType = 1
                });
            }
            return record;
        }
    }
}
