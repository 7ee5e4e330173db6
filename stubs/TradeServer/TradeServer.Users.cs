// Part of the stand-in for the trading server (which cannot be had): registration of demo accounts
// and password change.
//   NetUserRegister (sent before any login, by the register window) -> accepted: MessageDataExpand
//   { Status = true, MessageCategory = Default, MessagePackageList = [ MessagePackage { TablesTypes =
//   UserInfo, TableAction = AddNew, Values = [ TB_UserInfo of the new account (Col_Nva_UserID = the id) ] } ] };
//   refused: MessageErrorExpand { MessageContent = the reason }. The new demo account gets RegisterBalance
//   and can log in at once with the id and password it was registered with.
//   NetUserModifyEntity -> MessageErrorExpand { MessageContent = "密码修改成功" or the reason it was
//   refused }: the password window closes when it has sent, and the main window shows the
//   MessageContent of a MessageErrorExpand in its status strip, the one place the client shows
//   a text from the server after login.
using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.Net;

namespace TradeServer
{
    public sealed partial class TradeServer
    {
        /// <summary>Money a registered demo account starts with.</summary>
        public const decimal RegisterBalance = 100000m;

        private void On(Session session, NetUserRegister register)
        {
            string id = (register.UserId ?? string.Empty).Trim();
            var account = new Account { Id = id, Password = register.UserPassWord, Name = string.IsNullOrWhiteSpace(register.UserName) ? id : register.UserName.Trim() };
            string error = id.Length == 0 || string.IsNullOrEmpty(account.Password) ? "登录帐号和密码不能为空" : null;
            lock (Settings.Accounts)
            {
                if (error == null && FindAccount(id) != null)
                {
                    error = "该帐号已被注册";
                }
                if (error == null)
                {
                    Settings.Accounts.Add(account);
                }
            }
            if (error != null)
            {
                session.Send(Error(error));
                return;
            }
            lock (account)
            {
                account.Move("注册入金", null, 0, 0, deposit: RegisterBalance);
            }
            Log("{0}: registered demo account {1}", session.RemoteAddress, id);
            session.Send(Data(MessagePackageGroup.Default, Package(TsNetDataTablesType.UserInfo, DataAction.AddNew, account.UserInfo())));
        }

        private void On(Session session, NetUserModifyEntity modify)
        {
            Account account = session.Account;
            string text = account == null || account.Guid != modify.UserGuid ? "用户未登录"
                : account.Password != modify.UserOldPassWord ? "原密码不正确，密码未修改"
                : string.IsNullOrEmpty(modify.UserNewPassWord) ? "新密码不能为空" : null;
            if (text == null)
            {
                account.Password = modify.UserNewPassWord;
                text = "密码修改成功";
            }
            session.Send(Error(text));
        }
    }
}
