/*
 * Command that sends an empty OPMailInfo request with opcode 13001; MailUIContent.show triggers it
 * by sending the NAME notification.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
    
     
public class GetMailList : AbstractMailCommand
{
	public new const string NAME="GetMailList";
	
		public override void Execute(INotification notification)
		{
			base.Execute(notification);
			Mail.OPMailInfo request = new Mail.OPMailInfo ();
			PacketManager.getInstance().sendProto(13001 , request);
		}
	
}
