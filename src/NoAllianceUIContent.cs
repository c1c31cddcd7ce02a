/*
 * Panel for a player with no alliance. It shows a paged list of joinable alliances plus create,
 * search and ranking actions. Awake builds a fixed pool of ten hidden rows. show subscribes to the
 * list and rank events and requests the current page. Page changes work by request and reply:
 * LastPage and NextPage only ask for a page, and onJoinListRefresh fills the rows, toggles the
 * paging buttons and stores the page the reply reports. A non-empty rank reply opens the ranking
 * popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoAllianceUIContent : KUIContent
{
    public GameObject AllianceItemProfab;
    private UIGrid allianceJoinGrid;
    private UILabel panelName;
    private UILabel pageNumLabel;
    public UIButton lastButton;
    public UIButton nextButton;
    /// <summary>
    /// Changed only by a list reply, so paging always counts from the last page actually received.
    /// </summary>
    private int curPage = 1;
    private List<AllianceItem> allianceJoinItems = new List<AllianceItem>();

    private void Start()
    {
    }

    private void Update()
    {
    }

    public override void Awake()
    {
        base.Awake();
        pageNumLabel = transform.Find("middle_contant/PageNum").GetComponent<UILabel>();
        allianceJoinGrid = transform.Find("middle_contant/AllianceList/Grid").GetComponent<UIGrid>();
        panelName = transform.Find("Head_buttons/Sprite/PanelName").GetComponent<UILabel>();
        // Ten rows are created once and reused for every page. The AllianceItem component is added
        // to each instantiated prefab.
        for (int i = 0; i < 10; i++)
        {
            GameObject itemObject = NGUITools.AddChild(allianceJoinGrid.gameObject, AllianceItemProfab);
            AllianceItem item = itemObject.AddComponent<AllianceItem>();
            item.gameObject.SetActive(false);
            allianceJoinItems.Add(item);
        }
    }

    private void hideAllJoinItems()
    {
        foreach (AllianceItem item in allianceJoinItems)
        {
            item.gameObject.SetActive(false);
        }
    }

    public override void show()
    {
        ModelManager.Instance.kDispatcher.AddEventListener(AllianceCommand.CAN_JOIN_LIST_REFERSH, new KEventDispatcher<string>.CallBack(onJoinListRefresh));
        ModelManager.Instance.kDispatcher.AddEventListener(AllianceCommand.JOIN_LIST_REFERSH, new KEventDispatcher<string>.CallBack(onRankingRefresh));
        ModelManager.Instance.kDispatcher.AddEventListener(AllianceCommand.RANK_LIST_REFERSH, new KEventDispatcher<string>.CallBack(onRankPanelShow));
        refreshAlliance();
    }

    public override void hide()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(AllianceCommand.CAN_JOIN_LIST_REFERSH, new KEventDispatcher<string>.CallBack(onJoinListRefresh));
        ModelManager.Instance.kDispatcher.RemoveEventListener(AllianceCommand.JOIN_LIST_REFERSH, new KEventDispatcher<string>.CallBack(onRankingRefresh));
        ModelManager.Instance.kDispatcher.RemoveEventListener(AllianceCommand.RANK_LIST_REFERSH, new KEventDispatcher<string>.CallBack(onRankPanelShow));
    }

    public void LastPage()
    {
        Alliance.HPAllianceJoinListC request = new Alliance.HPAllianceJoinListC();
        // curPage is not changed here. For example, on page 3 this requests page 2, and curPage
        // becomes 2 only when the reply is handled.
        request.reqPage = curPage - 1;
        PacketManager.getInstance().sendProto(9016, request);
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
    }

    public void NextPage()
    {
        Alliance.HPAllianceJoinListC request = new Alliance.HPAllianceJoinListC();
        request.reqPage = curPage + 1;
        PacketManager.getInstance().sendProto(9016, request);
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
    }

    public void refreshAlliance()
    {
        Alliance.HPAllianceJoinListC request = new Alliance.HPAllianceJoinListC();
        request.reqPage = curPage;
        PacketManager.getInstance().sendProto(9016, request);
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
    }

    public void createAlliance()
    {
        GameObject createView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceCreateview], false);
        UIManager.Instance.PopUI(createView, null);
    }

    public void searchAlliance()
    {
        GameObject searchView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceSearchView], false);
        UIManager.Instance.PopUI(searchView, null);
    }

    public void allianceBattle()
    {
    }

    public void allianceRank()
    {
        Alliance.HPAllianceRankingC request = new Alliance.HPAllianceRankingC();
        PacketManager.getInstance().sendProto(9018, request);
        LoadingMCManager.Instance.StartLoading(AllianceCommand.LOADING_NAME);
    }

    private void onJoinListRefresh(KBaseEvent<string, KEventArgs> args)
    {
        // All rows are hidden first, so rows from a previous, longer page do not stay visible.
        hideAllJoinItems();
        Alliance.HPAllianceJoinListS joinList = (Alliance.HPAllianceJoinListS)args.data.Get("refreshList");
        // An empty page returns after hiding the rows, so the buttons, page label and curPage keep
        // their previous values.
        if (joinList.rankings.Count == 0)
        {
            return;
        }
        int index = 0;
        foreach (Alliance.AllianceRanking ranking in joinList.rankings)
        {
            // Rows are filled in the order the reply lists them.
            AllianceItem item = allianceJoinItems[index];
            item.gameObject.SetActive(true);
            item.showAlliance(ranking);
            index++;
        }
        // For example, at page 1 of 4 the previous button is hidden and the next button shown. At
        // page 4 of 4 the next button is hidden.
        if (joinList.curPage <= 1)
        {
            GameUtil.UpdateActive2Object(lastButton.gameObject, false);
        }
        else
        {
            GameUtil.UpdateActive2Object(lastButton.gameObject, true);
        }
        if (joinList.curPage >= joinList.maxPage)
        {
            GameUtil.UpdateActive2Object(nextButton.gameObject, false);
        }
        else
        {
            GameUtil.UpdateActive2Object(nextButton.gameObject, true);
        }
        allianceJoinGrid.Reposition();
        curPage = joinList.curPage;
        pageNumLabel.text = joinList.curPage + "/" + joinList.maxPage;
    }

    private void onRankingRefresh(KBaseEvent<string, KEventArgs> args)
    {
    }

    private void onRankPanelShow(KBaseEvent<string, KEventArgs> args)
    {
        List<Alliance.AllianceRanking> rankList = (List<Alliance.AllianceRanking>)args.data.Get("rankList");
        // The ranking popup opens only when the reply holds at least one entry, and it receives
        // the list under the same key.
        if (rankList != null && rankList.Count > 0)
        {
            Params param = new Params();
            param.data["rankList"] = rankList;
            GameObject rankView = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceRankView], false);
            UIManager.Instance.PopUI(rankView, param);
        }
    }
}
