/*
 * Handles a create-role response by running only the base MacroCommand execution; the notification
 * body is not read.
 */
using ProtoBuf;
using PureMVC.Interfaces;
using PureMVC.Patterns;


public class CreateRoleResponseCommand : MacroCommand
{

    public const string NAME = "CreateRoleCommand";
    public override void Execute(INotification notification)
    {
        base.Execute(notification);
    }

	 
}
