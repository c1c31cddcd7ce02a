/*
 * Reads the chosen role item id and role name from the notification's Params body, puts them into
 * an HPRoleCreate message and sends it to the server as opcode 6002.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Player;
using ProtoBuf;



public class CreateRoleCommand : MacroCommand {

    public const string NAME = "CreateRoleCommand";

	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Params binpDic = notification.Body as Params;
		HPRoleCreate send = new HPRoleCreate();
		send.roleItemId = (int)binpDic.Get("roleItemId");
		send.roleName = binpDic.Get("roleName") as string;
		PacketManager.getInstance().sendProto(6002, send);
		
	}

}
