// Stand-in for the game's servers: mail and chat. Each account keeps its mails (a new role gets the
// starter mails); a reward mail's content is a reward list "type_id_count,..." that claiming gives.
// Chat lines go to the accounts online as push 101; a personal line (chat type 4) pops up as push
// 6004 on the others.
using System.Collections.Generic;
using Mail;
using Status;

namespace GameServer
{
    sealed partial class Game
    {
        partial void MailRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 13001: handled = true; if (Ready(opcode, true)) Send(13002, Mails(account)); break;
                case 13003: handled = true; if (Ready(opcode, true)) MailGet(Read<OPMailGet>(body)); break;
                case 13009: handled = true; if (Ready(opcode, true)) MailFastGet(Read<OPMailFastGet>(body)); break;
            }
        }

        partial void ChatRequests(int opcode, byte[] body, ref bool handled)
        {
            switch (opcode)
            {
                case 200: handled = true; if (Ready(opcode, true)) SendChat(Read<Chat.HPSendChat>(body)); break;
            }
        }

        // The starter mails of a new role (Data.KitMails).
        void StarterMails(Account acc)
        {
            foreach (object[] m in Data.KitMails)
            {
                MailInfo mail = new MailInfo { id = server.NextId(), mailId = (int)m[0], type = (MailType)m[1], title = (string)m[2], content = (string)m[3] };
                mail.@params.Add(string.Format((string)m[4], acc.Player.name));
                acc.Mails.Add(mail);
            }
        }

        // 13001: every mail of the account; also pushed at login for the main page's badge.
        static OPMailInfoRet Mails(Account acc)
        {
            OPMailInfoRet ret = new OPMailInfoRet();
            ret.mails.AddRange(acc.Mails);
            return ret;
        }

        // 13003: claims a reward mail (push 109 with what it gave) or deletes any other; 13004
        // either way.
        void MailGet(OPMailGet req)
        {
            MailInfo mail = account.Mails.Find(m => m.id == req.id);
            if (mail == null)
            {
                Error(13003, error.MAIL_NOT_FOUND);
                return;
            }
            if (mail.type == MailType.Reward) Send(109, GiveAll(account, mail.content));
            account.Mails.Remove(mail);
            Send(13004, new OPMailGetRet { id = mail.id });
        }

        // 13009: getType 1 claims every reward mail, 2 deletes every other mail (a reward mail
        // waits to be claimed); 13010 lists the mails gone.
        void MailFastGet(OPMailFastGet req)
        {
            OPMailFastGetRet ret = new OPMailFastGetRet();
            List<string> rewards = new List<string>();
            foreach (MailInfo mail in account.Mails)
            {
                if ((mail.type == MailType.Reward) != (req.getType == 1)) continue;
                if (mail.type == MailType.Reward) rewards.Add(mail.content);
                ret.id.Add(mail.id);
            }
            account.Mails.RemoveAll(m => ret.id.Contains(m.id));
            if (rewards.Count > 0) Send(109, GiveAll(account, string.Join(",", rewards)));
            Send(13010, ret);
        }

        // 200: a world line goes to every account online, an alliance line to its members online
        // (refused without an alliance), a personal one to the others as the private-talk push.
        void SendChat(Chat.HPSendChat req)
        {
            Chat.HPChatMsg msg = new Chat.HPChatMsg { type = req.chatType, name = account.Player.name, area = account.LastArea.ToString(), chatMsg = req.chatMsg };
            switch ((Const.chatType)req.chatType)
            {
                case Const.chatType.CHAT_WORLD:
                    server.Broadcast(101, new Chat.HPPushChat { chatMsg = { msg } });
                    break;
                case Const.chatType.CHAT_PERSONAL:
                    foreach (Account other in server.Accounts.Values)
                    {
                        if (other != account && other.Connection != null) other.Connection.Send((int)Protocol.CommandRole.HP_CODE_ROLE_TALK_M, msg);
                    }
                    break;
                case Const.chatType.CHAT_ALLIANCE:
                    if (account.Guild == null)
                    {
                        Error(200, error.ALLIANCE_NO_JOIN);
                        break;
                    }
                    foreach (Account member in account.Guild.Members)
                    {
                        if (member.Connection != null) member.Connection.Send(101, new Chat.HPPushChat { chatMsg = { msg } });
                    }
                    break;
                default:
                    Error(200, error.PARAMS_INVALID);
                    break;
            }
        }
    }

    sealed partial class Account
    {
        public readonly List<MailInfo> Mails = new List<MailInfo>();
    }

    static partial class Data
    {
        // The starter mails: MailIdConfig id (0: none, the title is the text), mail type, title,
        // rewards, the param ({0}: the role's name).
        public static readonly object[][] KitMails =
        {
            new object[] { 0, MailType.Normal, "The servers rest on Monday from 6 to 7.", "", "" },
            new object[] { 2, MailType.Reward, "Welcome", "10000_1001_50,30000_60001_5", "{0}" },
            new object[] { 1, MailType.Reward, "System reward", "10000_1002_2000", "the opening of the server" },
        };

        // What an invite code gives the player who enters it (by mail).
        public const string InviteeReward = "10000_1001_20,30000_60001_2";
    }
}
