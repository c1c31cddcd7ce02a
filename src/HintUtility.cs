/*
 * Controls a hint object that stays visible until each player has dismissed it once. The
 * PlayerPrefs entry under key stores the id of the player who last dismissed it. InitializeHint
 * compares that id with the current player's id to set visibility, and HideHint hides the object
 * and records the current id.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;


public sealed class HintUtility 
{
    public static void InitializeHint(GameObject hintObj, string key)
    {
        PlayerBasicInfoModel playerBasicInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        string hintPlayerId = PlayerPrefs.GetString(key);
        // The hint is shown for any stored id that differs from the current player's id.
        if (playerBasicInfoModel.getPlayerId().ToString() == hintPlayerId)
        {
            GameUtil.UpdateActive2Object(hintObj, false);
        }
        else
        {
            GameUtil.UpdateActive2Object(hintObj, true);
        }
    }

    public static void HideHint(GameObject hintObj, string key, bool showTip = false, string tipTitle = "", string tipText = "")
    {
        PlayerBasicInfoModel playerBasicInfoModel = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
        string hintPlayerId = PlayerPrefs.GetString(key);
        // Does nothing if this player has already dismissed the hint, so the optional tip panel
        // appears only on the first dismissal per player id.
        if (hintPlayerId != playerBasicInfoModel.getPlayerId().ToString())
        {
            GameUtil.UpdateActive2Object(hintObj, false);
            PlayerPrefs.SetString(key,
                playerBasicInfoModel.getPlayerId().ToString());
            if (showTip)
            {
                Params data = new Params();
                data.Set("title", tipTitle);
                data.Set("text", tipText);
                Facade.Instance.SendNotification("ShowTipPanel", data);
            }
        }
    }
}
