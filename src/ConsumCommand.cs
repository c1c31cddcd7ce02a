/*
 * Decodes the spend push into HPPlayerConsume and applies each entry to the player, item or
 * equipment model chosen by its type. The two flags collect which kinds of entry occurred, so the
 * item and equipment refresh notices go out at most once, after the whole list has been applied.
 * ATTRIBUTE_REFRASH is sent after every packet that decodes, even one whose list is empty.
 */
using ProtoBuf;
using PureMVC.Interfaces;
using Reward;

/// <summary>
/// Push 110: what the player spent. Each entry lowers a value (by Const.changeType), uses up items
/// or removes a piece of equipment; then the screens that show attributes refresh.
/// </summary>
public class ConsumCommand : BaseCommand
{
	public const string ATTRIBUTE_REFRASH = "ConsumCommand.ATTRIBUTE_REFRASH";

	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
		HPPlayerConsume consume = Serializer.Deserialize<HPPlayerConsume>(packet.generateStream());
		bool itemsUsed = false;
		bool equipsRemoved = false;
		// Entries whose type matches no case are skipped without error. For a matching attribute
		// entry, count is subtracted, so an entry with count 50 lowers that attribute by 50.
		foreach (ConsumeItem item in consume.consumeItems)
		{
			switch ((Const.changeType)item.type)
			{
			case Const.changeType.CHANGE_GOLD:
				playerInfoModel.UpdateAttr((int)Const.playerAttr.GOLD, -item.count, true);
				break;
			case Const.changeType.CHANGE_COIN:
				playerInfoModel.UpdateAttr((int)Const.playerAttr.COIN, -item.count, true);
				break;
			case Const.changeType.CHANGE_SMELT_VALUE:
				playerInfoModel.UpdateAttr((int)Const.playerAttr.SMELT_VALUE, -item.count, true);
				break;
			case Const.changeType.CHANGE_HONOR_VALUE:
				playerInfoModel.UpdateAttr((int)Const.playerAttr.HONOR_VALUE, -item.count, true);
				break;
			case Const.changeType.CHANGE_REPUTATION_VALUE:
				playerInfoModel.UpdateAttr((int)Const.playerAttr.REPUTATION_VALUE, -item.count, true);
				break;
			case Const.changeType.CHANGE_TOOLS:
				modelManager.GetModel<ItemModel>().consumeItem(item.itemId, item.count);
				itemsUsed = true;
				break;
			case Const.changeType.CHANGE_EQUIP:
				modelManager.GetModel<EquipModel>().removeEquip(item.id);
				equipsRemoved = true;
				break;
			}
		}
		// Refreshing here rather than inside the loop sends one notice for a packet that holds
		// several item entries.
		if (itemsUsed)
		{
			modelManager.Dispach(ItemModel.REFRESH_ITEM);
		}
		if (equipsRemoved)
		{
			modelManager.Dispach(EquipOprCommand.REMOVE_EQUIPS);
		}
		modelManager.Dispach(ATTRIBUTE_REFRASH);
	}
}
