using PureMVC.Interfaces;

/// <summary>
/// Push 108: the server has sent all the player's data. The model is marked ready and the loading
/// screen gives way to the main menu.
/// </summary>
public class UserInfoAssmebliCommand : BaseCommand
{
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		playerInfoModel.IsInit = true;
		modelManager.Dispach("UserInfoAssmebli_M");
		if (UIManager.Instance.OwnPanel(UIManager.UIType.Loading))
		{
			UIManager.Instance.HidePanel(UIManager.UIType.Loading, true);
		}
		UIManager.Instance.ShowPanel(UIManager.UIType.MainMenu);
		SendNotification("LoginComplete");
	}
}
