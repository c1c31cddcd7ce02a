using Item;
using Player;
using PlayerTitle;
using ProtoBuf;
using PureMVC.Interfaces;

/// <summary>
/// The player data pushes: 102 player info, 103 roles, 104 items, 121 titles, 123 rings and 124
/// elite maps, each stored in its model and announced; the map of 102 titles the battle screen.
/// </summary>
public class PlayerInfoSyncCommn : BaseCommand
{
	/// <summary>
	/// Started by screens that wait for a role push (103).
	/// </summary>
	public static string LOADING_NAME = "PlayerInfoSyncCommn";

	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		Packet packet = notification.Body as Packet;
		RoleModel roleModel = modelManager.GetModel<RoleModel>();
		switch (packet.getOpcode())
		{
		case 102:
			PlayerInfo info = Serializer.Deserialize<PlayerInfo>(packet.generateStream());
			playerInfoModel.PlayerInfoData = info;
			SendNotification("UpdateUserInfo", info);
			SendNotification(BattleNotifications.UPDATE_MAP_LIST, playerInfoModel.MapList);
			BattleViewMediator battle = RetrieveMediator(BattleViewMediator.NAME) as BattleViewMediator;
			mapData map = dataManager.GetData<mapData>(info.curMapId);
			if (battle != null && map != null)
			{
				battle.ShowMapName(map.name);
			}
			modelManager.Dispach(ConsumCommand.ATTRIBUTE_REFRASH);
			break;
		case 103:
			HPRoleInfoSync roles = Serializer.Deserialize<HPRoleInfoSync>(packet.generateStream());
			roleModel.RoleInfos = roles.roleInfos;
			modelManager.Dispach(RoleModel.REFRESH_ROLE);
			LoadingMCManager.Instance.EndLoading(LOADING_NAME);
			break;
		case 104:
			HPItemInfoSync items = Serializer.Deserialize<HPItemInfoSync>(packet.generateStream());
			ItemModel itemModel = modelManager.GetModel<ItemModel>();
			foreach (ItemInfo item in items.itemInfos)
			{
				itemModel.addItemByReplace(item);
				// A count of 0 means the item is used up.
				itemModel.refresh(item);
			}
			modelManager.Dispach(ItemModel.ITEM_INFO_SYNC_M);
			break;
		case 121:
			HPTitleSync titles = Serializer.Deserialize<HPTitleSync>(packet.generateStream());
			playerInfoModel.TitleList = titles.titleIds;
			playerInfoModel.SelectedTitle = titles.selectedTitle;
			modelManager.Dispach("PLAYERTITLE_SYN_M");
			break;
		case 123:
			HPRoleRingInfoSync rings = Serializer.Deserialize<HPRoleRingInfoSync>(packet.generateStream());
			roleModel.roleRingInfos = rings.ringInfos;
			modelManager.Dispach(RoleModel.REFRESH_RING);
			break;
		case 124:
			HPEliteMapInfoSync maps = Serializer.Deserialize<HPEliteMapInfoSync>(packet.generateStream());
			EliteModel eliteModel = modelManager.GetModel<EliteModel>();
			// The unlocked bosses depend on the main role's profession, so without a main role
			// the records are only kept.
			if (roleModel.mainRole != null)
			{
				eliteModel.SetMapInfos(maps.mapInfos, roleModel.GetMainRoleLevel(), roleModel.GetMainRoleProf());
			}
			else
			{
				eliteModel.addMapInfo(maps.mapInfos);
			}
			break;
		}
	}
}
