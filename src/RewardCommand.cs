using Equip;
using Item;
using Player;
using ProtoBuf;
using PureMVC.Interfaces;
using Reward;

/// <summary>
/// Push 109: what the player was given. Each reward is shown as a notice; items, equipment and
/// roles are added to their models, and player attributes (reward type 10000, id a
/// Const.playerAttr) are added to PlayerBasicInfoModel.
/// </summary>
public class RewardCommand : BaseCommand
{
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
		HPPlayerReward reward = Serializer.Deserialize<HPPlayerReward>(packet.generateStream());
		foreach (RewardItem item in reward.rewards)
		{
			NoticeManager.Instance.pushNotice(item);
			if (item.itemType / 10000 == (int)Const.itemType.PLAYER_ATTR)
			{
				playerInfoModel.UpdateAttr(item.itemId, item.itemCount, true);
			}
		}
		ItemModel itemModel = modelManager.GetModel<ItemModel>();
		foreach (ItemInfo itemInfo in reward.itemInfos)
		{
			itemModel.addItemByAdd(itemInfo);
		}
		if (reward.equipInfos.Count > 0)
		{
			EquipModel equipModel = modelManager.GetModel<EquipModel>();
			foreach (EquipInfo equipInfo in reward.equipInfos)
			{
				equipModel.addEquip(equipInfo);
			}
			modelManager.Dispach(EquipModel.EQUIP_INFO_SYNC_M);
		}
		if (reward.roleInfos.Count > 0)
		{
			RoleModel roleModel = modelManager.GetModel<RoleModel>();
			foreach (RoleInfo roleInfo in reward.roleInfos)
			{
				roleModel.AddRoleInfo(roleInfo);
			}
			modelManager.Dispach(RoleModel.REFRESH_ROLE);
		}
		modelManager.Dispach(ConsumCommand.ATTRIBUTE_REFRASH);
	}
}
