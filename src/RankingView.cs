/*
 * Ranking screen with three profession tabs, a scrolling list of entries and an info bar for the
 * local player. Start finds the widgets by path, wires up the tab buttons, registers a
 * RankingViewMediator and requests tab 1. Each tab click sends an opcode 18001 request with
 * profType 1, 2 or 3. The replies arrive through the mediator in UpdateRank and UpdateRankList,
 * which rebuild the info bar and the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RankingView : KUIContent
{
    private const string ITEM_PATH = "UI/Ranking/Rank List Item";

    private GameObject classOneButton;

    private GameObject classTwoButton;

    private GameObject classThreeButton;

    private UIScrollView rankingScrollView;

    private UIGrid rankingGrid;

    private UISprite avatarImage;

    private UILabel nameLabel;

    private UILabel rankLabel;

    private UILabel fightingLabel;

    private void Awake()
    {
        base.Awake();
    }

    private void Start()
    {
        // In debug mode, Startup is sent through the facade before the mediator is registered.
        if (InitCommand.debug)
        {
            ApplicationFacade.GetInstance().SendNotification("Startup");
        }
        Transform transform = base.transform;
        this.classOneButton = transform.FindChild("Tab Buttons/Grid/Button A").gameObject;
        this.classTwoButton = transform.FindChild("Tab Buttons/Grid/Button B").gameObject;
        this.classThreeButton = transform.FindChild("Tab Buttons/Grid/Button C").gameObject;
        this.rankingScrollView = transform.FindChild("List Background/Scroll View").GetComponent<UIScrollView>();
        this.rankingGrid = transform.FindChild("List Background/Scroll View/Grid").GetComponent<UIGrid>();
        this.avatarImage = transform.FindChild("Player Info Bar/Avatar Background/Avatar").GetComponent<UISprite>();
        this.nameLabel = transform.FindChild("Player Info Bar/Labels Background/Name Label").GetComponent<UILabel>();
        this.rankLabel = transform.FindChild("Player Info Bar/Labels Background/Rank Label").GetComponent<UILabel>();
        this.fightingLabel = transform.FindChild("Player Info Bar/Labels Background/Fighting Label").GetComponent<UILabel>();
        UIEventListener.Get(this.classOneButton).onClick = new UIEventListener.VoidDelegate(this.OnClassOneButtonClick);
        UIEventListener.Get(this.classTwoButton).onClick = new UIEventListener.VoidDelegate(this.OnClassTwoButtonClick);
        UIEventListener.Get(this.classThreeButton).onClick = new UIEventListener.VoidDelegate(this.OnClassThreeButtonClick);
        // The mediator is registered before RequestRankList so the list and rank notifications
        // have a receiver when the reply arrives.
        this.proxy = new RankingViewMediator(this);
        this.RegisterMediator(this.proxy, true);
        this.RequestRankList(1);
    }

    public void UpdatePlayerArenaInfo(Arena.ArenaItemInfo itemInfo)
    {
        if (itemInfo == null)
        {
            return;
        }
        PlayerTitleData data = DataManager.Instance.GetData<PlayerTitleData>(itemInfo.titleId);
        // The name line reads "Lv.<level> <name>" followed by the title in light cyan, or nothing
        // if no title row is found.
        string text = "Lv." + itemInfo.level + " " + itemInfo.name + "  [D7FFFF]" + ((data != null) ? data.name.ToString() : string.Empty);
        this.nameLabel.text = text;
        string text2 = "[00e4ff]战力：[ffd200]" + itemInfo.fightValue;
        this.fightingLabel.text = text2;
    }

    public void UpdateRank(int rank)
    {
        string text = "[00e4ff]" + this.GetLangValue("@Ranking") + "[ffd200]";
        Player.RoleInfo mainRole = base.GetModel<RoleModel>().mainRole;
        PlayerBasicInfoModel model = base.GetModel<PlayerBasicInfoModel>();
        PlayerTitleData data = DataManager.Instance.GetData<PlayerTitleData>(model.SelectedTitle);
        // The info bar is built from the main role and the selected title, not from the ranking
        // reply; only the rank number comes from the caller.
        string text2 = "Lv." + mainRole.level + " " + mainRole.name + "  [D7FFFF]" + ((data != null) ? data.name.ToString() : string.Empty);
        this.nameLabel.text = text2;
        this.avatarImage.spriteName = "hero_00" + mainRole.itemId;
        string text3 = "[00e4ff]" + this.GetLangValue("@Fighting") + "[ffd200]" + mainRole.fight;
        this.fightingLabel.text = text3;
        // A rank of 0 is shown as "--".
        if (rank != 0)
        {
            text += rank;
        }
        else
        {
            text += "--";
        }
        this.rankLabel.text = text;
    }

    public void UpdateRankList(List<ProfRank.RankItemInfo> list)
    {
        // Old entries are removed before the new list is built, so repeated tab clicks don't stack
        // items.
        this.ClearItems();
        foreach (ProfRank.RankItemInfo current in list)
        {
            // One item is instantiated per entry from ITEM_PATH, parented under the grid at unit
            // scale.
            GameObject gameObject = AssetManager.GetInstances().GetGameObject("UI/Ranking/Rank List Item", false);
            gameObject.transform.parent = this.rankingGrid.transform;
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            RankingListItem component = gameObject.GetComponent<RankingListItem>();
            component.SetData(current);
        }
        this.rankingGrid.Reposition();
        // The scroll reset runs 0.1 s after Reposition. Invoke finds the method by name, so
        // renaming ResetScrollPosition would stop the reset.
        base.Invoke("ResetScrollPosition", 0.1f);
    }

    private void ResetScrollPosition()
    {
        this.rankingScrollView.ResetPosition();
    }

    private void ClearItems()
    {
        // Destroy takes effect only at the end of the frame, so DetachChildren removes the
        // children now, keeping them out of the Reposition that follows.
        foreach (Transform transform in this.rankingGrid.transform)
        {
            UnityEngine.Object.Destroy(transform.gameObject);
        }
        this.rankingGrid.transform.DetachChildren();
    }

    private void OnClassOneButtonClick(GameObject go)
    {
        this.RequestRankList(1);
    }

    private void OnClassTwoButtonClick(GameObject go)
    {
        this.RequestRankList(2);
    }

    private void OnClassThreeButtonClick(GameObject go)
    {
        this.RequestRankList(3);
    }

    /// <summary>
    /// This override is empty and doesn't call base.hide().
    /// </summary>
    public override void hide()
    {
    }

    /// <summary>
    /// The tab id is sent as profType; Start relies on the default value of 1.
    /// </summary>
    private void RequestRankList(int typeId = 1)
    {
        ProfRank.HPProfRankingList hPProfRankingList = new ProfRank.HPProfRankingList();
        hPProfRankingList.profType = typeId;
        this.packetManager.sendProto(18001, hPProfRankingList);
    }
}
