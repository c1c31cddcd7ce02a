/*
 * Handles incoming mail packets by opcode, updates the shared MailModel, and then announces the
 * change. The list packet inserts or updates each mail, then dispatches MAIL_REFRESH. The deletion
 * packets first remove the mails from the model and then dispatch MAIL_DELETE followed by
 * MAIL_REFRESH, so listeners such as MailUIContent and MainPage read the updated model. Opcodes
 * other than the three listed are ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Mail;

/// <summary>
/// Mail管理
/// </summary>
public class MailCommand : AbstractMailCommand
{
	public MailCommand():base()
	{}

    public override void Execute(INotification notification)
	{
		base.Execute(notification);

        Packet msg = notification.Body as Packet;
        MailModel model = ModelManager.Instance.GetModel<MailModel>();

        switch (msg.getOpcode())
        {
            case 13002:
                OPMailInfoRet ret = ProtoBuf.Serializer.Deserialize<OPMailInfoRet>(msg.generateStream());
                // addMailInfo replaces an entry with the same id, so receiving the list again
                // keeps one entry per mail.
                foreach (MailInfo info in ret.mails)
                {
                    model.addMailInfo(info);
                }
                ModelManager.Instance.kDispatcher.Dispach(MailModel.MAIL_REFRESH);
                // Besides the dispatcher event, a PureMVC notification is sent for any mediator or
                // command interested in list updates.
                SendNotification(MailNotifications.UPDATE_MAIL_LIST);
                break;
            case 13004:
                OPMailGetRet ret2 = ProtoBuf.Serializer.Deserialize<OPMailGetRet>(msg.generateStream());
                    model.removeMailById(ret2.id);
                    KEventArgs args = new KEventArgs();
                    // The "mailId" value is a List<int> even for a single mail, because
                    // MailUIContent.onMailDel casts it to List<int>.
                    args.data["mailId"] = new List<int>() { ret2.id };
                    ModelManager.Instance.kDispatcher.Dispach(MailModel.MAIL_DELETE, args);
                ModelManager.Instance.kDispatcher.Dispach(MailModel.MAIL_REFRESH);
                break;
            case 13010:
                OPMailFastGetRet ret3 = ProtoBuf.Serializer.Deserialize<OPMailFastGetRet>(msg.generateStream());
                    foreach (int mailId in ret3.id)
                    {
                        model.removeMailById(mailId);
                    }
                    KEventArgs args2 = new KEventArgs();
                    // The received id list is passed under the same key; the ids were already
                    // removed from the model above.
                    args2.data["mailId"] = ret3.id;
                    ModelManager.Instance.kDispatcher.Dispach(MailModel.MAIL_DELETE, args2);
                ModelManager.Instance.kDispatcher.Dispach(MailModel.MAIL_REFRESH);
                break;
        }
    }
}
# region 邮件管理 通知

public sealed class MailNotifications
{
    public const string UPDATE_MAIL_LIST = "UpdateMailList";
}

#endregion
