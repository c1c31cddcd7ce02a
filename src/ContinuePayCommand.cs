/*
 * A PureMVC macro command whose Execute runs the base steps and then casts the notification body
 * to a Packet.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using ProtoBuf;


public class ContinuePayCommand:MacroCommand
{
	
	public ContinuePayCommand()
	{
	
	}

	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
	}


}
