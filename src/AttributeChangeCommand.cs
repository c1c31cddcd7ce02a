using Player;
using ProtoBuf;
using PureMVC.Interfaces;

/// <summary>
/// Push 117: new values of single attributes by Const.playerAttr id. Level and exp belong to the
/// main role, the rest to PlayerBasicInfoModel.
/// </summary>
public class AttributeChangeCommand : BaseCommand
{
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
		HPAttributeChange change = Serializer.Deserialize<HPAttributeChange>(packet.generateStream());
		RoleInfo mainRole = modelManager.GetModel<RoleModel>().mainRole;
		foreach (Attribute.Attr attr in change.attrs)
		{
			if (attr.attrId == (int)Const.playerAttr.LEVEL && mainRole != null)
			{
				mainRole.level = attr.attrValue;
			}
			else if (attr.attrId == (int)Const.playerAttr.EXP && mainRole != null)
			{
				mainRole.exp = attr.attrValue;
			}
			else
			{
				playerInfoModel.UpdateAttr(attr.attrId, attr.attrValue, false);
			}
		}
		modelManager.Dispach(ConsumCommand.ATTRIBUTE_REFRASH);
	}
}
