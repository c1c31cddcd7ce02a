/*
 * Connects PureMVC notifications to MapView. It builds map items from the player model's map list
 * at construction, again on each ShowView and on UpdateMapList, each time marking the current map
 * as selected and the map after the last passed one as new. Player info and state updates are
 * handed to the view. Fight count updates are written to the model before the view's label is
 * refreshed.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;

public class MapViewMediator : BaseMediator
{
	public new const string NAME = "MapViewMediator";
	private List<mapData> mapList;
	
	private MapView mapView
	{
		get { return m_viewComponent as MapView; }
	}
	
	private PlayerBasicInfoModel playerBasicInfoModel
	{
		get { return ModelManager.Instance.GetModel<PlayerBasicInfoModel>(); }
	}
	
	public MapViewMediator(object view) : base(NAME, view)
	{
		if (playerBasicInfoModel.MapList != null)
		{
			AddMaps(playerBasicInfoModel.MapList);
		}
	}
	
	public void AddMaps(List<mapData> list)
	{
		if (list != null)
		{
			mapList = list;
			// The new map is the passed id plus one, so with map 5 passed, map 6 is flagged new.
			mapView.AddMapItems(list, playerBasicInfoModel.getCurMapId(), playerBasicInfoModel.getPassMapId() + 1);
		}
	}
	
	public void ShowView()
	{
		if (playerBasicInfoModel.MapList != null)
		{
			AddMaps(playerBasicInfoModel.MapList);
		}
		mapView.ShowSelected(playerBasicInfoModel.getCurMapId(), playerBasicInfoModel.getPassMapId() + 1);
		mapView.Show();
	}
	
	public void HideView()
	{
		mapView.Hide();
	}
	
	public override IList<string> ListNotificationInterests()
	{
		IList<string> result = new List<string>();
		result.Add("UpdateUserInfo");
		result.Add("UpdateUserStateInfo");
		result.Add("UpdateChallengeBossTimes");
		result.Add("UpdateMapList");
		return result;
	}
	
	public override void HandleNotification(INotification notification)
	{
		switch (notification.Name)
		{
		case "UpdateUserInfo":
			UpdateUserInfo(notification.Body as Player.PlayerInfo);
			break;
		case "UpdateUserStateInfo":
			UpdateUserStateInfo(notification.Body as Player.HPPlayerStateSync);
			break;
		case "UpdateChallengeBossTimes":
			// The body must be a boxed int, or the cast throws.
			UpdateChallengeBossTimes((int)notification.Body);
			break;
		case "UpdateMapList":
			AddMaps(notification.Body as List<mapData>);
			break;
		}
	}
	
	private void UpdateUserInfo(Player.PlayerInfo info)
	{
		mapView.SetPlayerInfo(info);
	}
	
	private void UpdateUserStateInfo(Player.HPPlayerStateSync stateInfo)
	{
		mapView.SetPlayerStateInfo(stateInfo);
	}
	
	private void UpdateChallengeBossTimes(int times)
	{
		// MapItem and MapView check this model count before a challenge.
		ModelManager.Instance.GetModel<PlayerBasicInfoModel>().BossFightTimes = times;
		mapView.ShowTimes(times);
	}
}
