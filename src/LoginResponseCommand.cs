/*
 * Handles the login reply. It decodes HPLoginRet, sets the cool-time timestamp from it, stores the
 * reply in PlayerBasicInfoModel and hides the login panel if it is open.
 */
using System.IO;
using Login;
using ProtoBuf;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Shop;



public class LoginResponseCommand : MacroCommand {

	/// <summary>
	/// Has the same NAME value as LoginCommand: the loading LoginUIContent.Login starts.
	/// </summary>
	public const string NAME = "LoginCommand";

    public override void Execute(INotification notification)
    {
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
		Stream stream = packet.generateStream();
		HPLoginRet hploginRet = Serializer.Deserialize<HPLoginRet>(stream);
		CoolTimeManager.Instance.timestamp = hploginRet.timeStamp;
        PlayerBasicInfoModel playerBasicInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
		playerBasicInfoModel.LoginRet = hploginRet;
		if (UIManager.Instance != null && UIManager.Instance.OwnPanel(UIManager.UIType.Login))
		{
			UIManager.Instance.HidePanel(UIManager.UIType.Login,true);
		}
		// A roleItemId of 0 opens role creation; any other value opens the loading panel.
		if (hploginRet.roleItemId == 0)
		{
			UIManager.Instance.ShowPanel(UIManager.UIType.CreateRoleContent);
		}
		else
		{
			UIManager.Instance.ShowPanel(UIManager.UIType.Loading);
		}
		// Any nonzero vipShopOpen turns the VIP shop on.
		ShopModel.vipOpen = hploginRet.vipShopOpen != 0;
		LoadingMCManager.Instance.EndLoading(NAME);
        
    }
}
