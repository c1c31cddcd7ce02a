/*
 * Pop-up listing the previous camp war's results: the reputation and gold earned, plus one row per
 * multi-kill rank entry, all read from CampWarModel. It redraws each time it is enabled, and again
 * whenever its mediator relays LAST_CAMP_WAR_RANKING_INFO_SYNC. Closing unregisters that mediator
 * before closing the pop-up.
 */
using UnityEngine;

/// <summary>
/// 阵营战上次排名界面
/// </summary>
public class CampWarRankingView : KUIContent
{
    private const string RANKING_ITEM_PATH = "UI/CampWar/LastCampWarRankingItem";

    private CampWarModel campWarModel
    {
        get { return ModelManager.Instance.GetModel<CampWarModel>(); }
    }

    private UIButton closeButton;

    private UILabel reputationLabel;

    private UILabel coinLabel;

    private UIScrollView rankScrollView;

    private UIGrid rankGrid;

    public override void Awake()
    {
        base.Awake();

        Transform trans = transform;
        
        closeButton = trans.FindChild("PanelBackground/Title/CloseButton").GetComponent<UIButton>();

        reputationLabel = trans.FindChild("PanelBackground/Bottom/SWLabel").GetComponent<UILabel>();
        coinLabel = trans.FindChild("PanelBackground/Bottom/GoldLabel").GetComponent<UILabel>();

        rankScrollView = trans.FindChild("PanelBackground/Content").GetComponent<UIScrollView>();
        rankGrid = trans.FindChild("PanelBackground/Content/Grid").GetComponent<UIGrid>();

        UIEventListener.Get(closeButton.gameObject).onClick = OnCloseButtonClick;

        // The mediator hands push 21009 (LAST_CAMP_WAR_RANKING_INFO_SYNC) to the open view.
        mediator = new CampWarRankingViewMediator(this);
        RegisterMediator(mediator);
    }

    private void OnEnable()
    {
        SyncLastCampWarRankingInfo();
    }

    public void SyncLastCampWarRankingInfo()
    {
        // Each localized string is filled with the value as its single parameter.
        reputationLabel.text = GetLangValueByParams("@CampWarRankLastRep", new string[] { campWarModel.lastReputation.ToString() });
        coinLabel.text = GetLangValueByParams("@CampWarRankLastCoin", new string[] { campWarModel.lastGold.ToString() });

        // Old rows are destroyed first so repeated syncs do not stack duplicate rows.
        ClearList();
        if (campWarModel.rankInfo != null)
        {
            foreach (var item in campWarModel.rankInfo)
            {
                var go = AssetManager.GetInstances().GetGameObject(RANKING_ITEM_PATH, false);
                // Setting the parent keeps the row's world scale, so the local scale is reset to
                // one to match the grid.
                go.transform.parent = rankGrid.transform;
                go.transform.localScale = Vector3.one;
                var rankItem = go.GetComponent<LastCampWarRankingItem>();
                rankItem.SetData(item);
            }
        }
        // Destroy takes effect only at the end of the frame, so the grid is repositioned after a
        // short delay, once the old rows are gone and the new ones are in place.
        Invoke("UpdateList", 0.1f);
    }

    private void UpdateList()
    {
        rankGrid.Reposition();
        // ResetPosition moves the scroll view back to its start after the content has changed.
        rankScrollView.ResetPosition();
    }

    public void ClearList()
    {
        foreach (Transform child in rankGrid.transform)
        {
            Destroy(child.gameObject);
        }
    }

    #region 按钮事件

    private void OnCloseButtonClick(GameObject go)
    {
        // The pop-up is destroyed on closing, so its mediator goes first.
        RemoveMediator(mediator);
        ClosePop();
    }

    #endregion
}
