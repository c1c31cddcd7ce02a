/*
 * A popup with two tabs: a contribution ranking filled from a server reply, and a rank reward
 * table built from local config. show raises the panel depth, registers ShowRankInfo, starts
 * loading, sends the ranking request, rebuilds the reward grid and switches to the ranking tab.
 * ShowRankInfo stores the player's own rank and total exp, fills the own-contribution label and
 * the ranking rows, then ends loading. ShowRank and ShowReward switch between the two content
 * roots by toggling which one is active. OnClosed removes the listener and hides the panel.
 */
using UnityEngine;
using Activity;
using System.Collections.Generic;

public class ContributionRankPanel : KUIContent
{
    public const string NAME = "ContributionRankGet";
    UIGrid grid,rewardgrid;
    public GameObject item,rewardItem;

    UILabel myContriValue;

    int selfRank;
    int selfexp;

    List<ExpeditionArmoryRankItem> ranklist;

    Transform contentRank, contentReward;

    public ContributionRankPanel() 
    {
    }
	
	void Awake ()
	{
        contentRank = transform.Find("contentRank");
        contentReward = transform.Find("contentReward");
        // Both roots start active; show then hides the reward root through ShowRank.
        contentRank.gameObject.SetActive(true);
        contentReward.gameObject.SetActive(true);

        grid = transform.Find("contentRank/Scroll View/Grid").GetComponent<UIGrid>();
        rewardgrid = transform.Find("contentReward/Scroll View/Grid").GetComponent<UIGrid>();

        myContriValue = transform.Find("contentRank/MyContribution/Value").GetComponent<UILabel>();
        myContriValue.text = string.Empty;
    }

    public override void show()
    {
        base.show();
        // Depth goes up by one on every show, so each reopening raises it further.
        transform.GetComponent<UIPanel>().depth++;
        IteraterUILabel(transform);
        // Keeps both scroll views one step above this panel's depth.
        grid.transform.parent.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;
        rewardgrid.transform.parent.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;

        ModelManager.Instance.kDispatcher.AddEventListener(NAME, ShowRankInfo);
        LoadingMCManager.Instance.StartLoading(NAME);
        HPExpeditionArmoryRanking info = new HPExpeditionArmoryRanking();
        // The request carries no fields, and its reply arrives as the NAME event handled by
        // ShowRankInfo.
        PacketManager.getInstance().sendProto(NetCmdExt.NetCmd.HP_EXPEDITIONARMORYRANKINGC, info);

        // The reward table comes from local config and needs no reply. It is rebuilt on every
        // show.
        ClearGrid(rewardgrid);
        AddRewardInfo();
        // The ranking tab is the one shown first, even before the reply comes back.
        ShowRank();
    }

    public void ShowRankInfo(KBaseEvent<string, KEventArgs> args)
    {
        selfRank = int.Parse(args.data.Get("selfRank").ToString());
        selfexp = int.Parse(args.data.Get("selfTotalExp").ToString());
        ranklist = args.data.Get("list") as List<ExpeditionArmoryRankItem>;

        myContriValue.text = selfexp.ToString();
        
        // Rebuilds the ranking rows from the list just received, replacing any earlier ones.
        AddRankInfo();
        LoadingMCManager.Instance.EndLoading(NAME);
    }

    public void AddRankInfo()
    {
        ClearGrid(grid);

        foreach (ExpeditionArmoryRankItem info in ranklist)
        {
            GameObject obj = NGUITools.AddChild(grid.gameObject, item);
            // Rows are named by player id, not by rank.
            obj.name = info.playerId.ToString();

            obj.transform.Find("rank").GetComponent<UILabel>().text = info.rank.ToString();
            obj.transform.Find("name").GetComponent<UILabel>().text = info.name.ToString();
            obj.transform.Find("value").GetComponent<UILabel>().text = info.exp.ToString();
        }
        grid.Reposition();
    }

    public void AddRewardInfo()
    {
        // Every config entry becomes one reward row, in the order the dictionary enumerates them.
        Dictionary<int, BaseData> dic = DataManager.Instance.GetAllData<ExpeditionRankRewardData>();
        foreach (KeyValuePair<int, BaseData> kvp in dic)
        {
            ExpeditionRankRewardData data = kvp.Value as ExpeditionRankRewardData;
            GameObject obj = NGUITools.AddChild(rewardgrid.gameObject, rewardItem);
            string title = string.Empty;
            // A single-rank bracket shows one number: rankT 1 and rankB 1 give "1", while rankT 4
            // and rankB 10 give "4~10".
            if (data.rankT == data.rankB)
            {
                title = data.rankT.ToString();
            }
            else
            {
                title = data.rankT.ToString() + "~" + data.rankB.ToString();
            }

            // Each bracket's rewardId selects the ActivityRewardData whose reward list the row
            // displays.
            ActivityRewardData rewardData = DataManager.Instance.GetData<ActivityRewardData>(data.rewardId);

            obj.GetComponent<VipWelfareItem>().UpdateContent(rewardData.rewards, title);
            obj.name = data.id.ToString();
        }

        rewardgrid.Reposition();
    }

    public void ShowRank()
    {
        contentRank.gameObject.SetActive(true);
        contentReward.gameObject.SetActive(false);
    }

    public void ShowReward()
    {
        contentRank.gameObject.SetActive(false);
        contentReward.gameObject.SetActive(true);
    }

    public void OnClosed()
    {
        ModelManager.Instance.kDispatcher.RemoveEventListener(NAME, ShowRankInfo);
        UIManager.Instance.HidePop(this.gameObject, true);
    }

    void ClearGrid(UIGrid grid)
    {
        while (grid.transform.childCount > 0)
        {
            Transform t = grid.transform.GetChild(0);
            // Destroy is deferred to the end of the frame, so detaching first is what makes
            // childCount fall and lets the loop end.
            t.parent = null;
            GameObject.Destroy(t.gameObject);
        }
    }
}
