/*
 * One entry of the map list. SetMapData shows the map's sprite, name and level, marks it selected
 * when it is the current map or new when it is the next unpassed map, and picks the challenge or
 * sweep button from VIP level and the sweep hook. Clicks on the challenge button dispatch an event
 * that MapView handles, while sweep and background clicks send notifications directly. A guide
 * callback can be attached; it runs once on the next challenge that has fights left.
 */
using UnityEngine;

public class MapItem : BaseUIContent
{
  private UISprite backgroundImage;
  private UILabel fightingLabel;
  private UIButton challengeBossButton;
  private UIButton sweepBossButton;
  private UISprite background;
  private UIButton backgroundButton;
  private UILabel nameLabel;
  private UILabel levelsLabel;
  private mapData data;
  private bool isNewMap;
  /// <summary>
  /// Guide callback set by AddSweepBossDelegate and cleared after it runs.
  /// </summary>
  private EventDelegate callback;

  public mapData Data
  {
    get { return data; }
  }

  /// <summary>
  /// Returns 0 when no player model is registered.
  /// </summary>
  private int VipLevel
  {
    get
    {
      PlayerBasicInfoModel playerBasicInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
      if (playerBasicInfoModel != null)
      {
        return playerBasicInfoModel.getVipLevel();
      }
      return 0;
    }
  }

  private void Awake()
  {
    Transform t = transform;
    backgroundImage = t.GetComponent<UISprite>();
    fightingLabel = t.FindChild("Fighting Label").GetComponent<UILabel>();
    challengeBossButton = t.FindChild("Challenge Boss Button").GetComponent<UIButton>();
    sweepBossButton = t.FindChild("Sweep Boss Button").GetComponent<UIButton>();
    background = t.FindChild("Background").GetComponent<UISprite>();
    backgroundButton = t.FindChild("Background").GetComponent<UIButton>();
    nameLabel = background.transform.FindChild("Name Label").GetComponent<UILabel>();
    levelsLabel = background.transform.FindChild("Levels Label").GetComponent<UILabel>();

    HideSweepBossButton();

    fightingLabel.gameObject.SetActive(false);
  }

  public void SetSelected(bool value)
  {
    string source = "img_236";
    bool value2 = false;

    if (value)
    {
      source = "img_236a";
      value2 = true;
    }

    backgroundImage.spriteName = source;
    fightingLabel.gameObject.SetActive(value2);
		// The text is set even when the label ends up hidden.
		fightingLabel.text = GetLangValue("@BattleInTheMap");
  }

  public void SetNewMap()
  {
    // An active label means SetSelected's in-map text is showing, so a map that is both current
    // and new keeps that text.
    if (!fightingLabel.gameObject.activeSelf)
    {
      fightingLabel.gameObject.SetActive(true);
      fightingLabel.text = GetLangValue("@NewMap");
    }
  }

  public void SetMapData(mapData data, int currentMapId, int newMapId)
  {
    // Null data keeps the stored map, which ShowSelected relies on to refresh selection only. The
    // first call must pass non-null data.
    if (data != null)
    {
      this.data = data;
      // The id is padded to two digits: id 7 gives "map_007" and id 12 gives "map_012".
      background.spriteName = "map_0" + (data.id < 10 ? "0" + data.id : data.id.ToString());
      backgroundButton.normalSprite = background.spriteName;
      nameLabel.text = data.name;
      levelsLabel.text = "怪物等级 LV" + data.level;
    }

    SetSelected(this.data.id == currentMapId);

    if (this.data.id == newMapId)
    {
      isNewMap = true;
      SetNewMap();
    }
    else
    {
      isNewMap = false;
    }

    // VIP players with the hook on get a challenge button on the new map and a sweep button on the
    // others.
    if (VipLevel >= 1 && this.GetModel<BattleModel>().SweepBossHook)
    {
      if (this.data.id == newMapId)
      {
        challengeBossButton.gameObject.SetActive(true);
      }
      else
      {
        sweepBossButton.gameObject.SetActive(true);
      }
    }
    else
    {
      challengeBossButton.gameObject.SetActive(true);
      sweepBossButton.gameObject.SetActive(false);
    }
  }

  public void SetSweepBossBtnStatus(bool hook)
  {
    if (hook)
    {
      if (isNewMap)
      {
        challengeBossButton.gameObject.SetActive(true);
      }
      else
      {
        sweepBossButton.gameObject.SetActive(true);
      }
    }
    else
    {
      challengeBossButton.gameObject.SetActive(true);
      sweepBossButton.gameObject.SetActive(false);
    }
  }
  
  public void ShowSweepBossButton()
  {
    sweepBossButton.gameObject.SetActive(true);
  }

  public void HideSweepBossButton()
  {
    sweepBossButton.gameObject.SetActive(false);
  }

  public void OnChallengeBossButtonClick()
  {
    // The guide callback runs only if a fight is left. The event below is dispatched either way,
    // and MapView checks the count again.
    if (0 < ModelManager.Instance.GetModel<PlayerBasicInfoModel>().BossFightTimes && callback != null)
    {
      callback.Execute();
      RemoveSweepBossDelegate(callback);
    }

    KEventArgs args = new KEventArgs();
    args.data["battleType"] = Battle.battleType.BATTLE_PVE_BOSS;
    args.data["battleArgs"] = data.id;
    ModelManager.Instance.kDispatcher.Dispach(MapView.OnChallengeBoss, args);
  }

  public void OnSweepBossButtonClick()
  {
    Params param = new Params();
    param.Set("mapId", data.id);
    SendNotification("SweepBoss", param);
  }
 
  public void OnBackgroundClick()
  {
    Params param = new Params();
    param.Set("battleType", 1);
    param.Set("battleArgs", data.id);
    SendNotification("RequestBattle", param);
  }
  
  public void AddSweepBossDelegate(EventDelegate callback)
  {
		GameUtil.UpdateActive2Object (transform.Find("Challenge Boss Button/Hand").gameObject, true);
    this.callback = callback;
  }
  
  public void RemoveSweepBossDelegate(EventDelegate callback)
  {
    // Clears whatever callback is stored, whatever argument is passed, and hides the hand marker.
    this.callback = null;
		GameUtil.UpdateActive2Object (transform.Find("Challenge Boss Button/Hand").gameObject, false);
  }
}
