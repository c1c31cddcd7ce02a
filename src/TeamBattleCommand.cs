using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// Handler for the team battle module (15); the client has no team screen, so it reads nothing.
/// </summary>
public class TeamBattleCommand : MacroCommand
{
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
	}
}
