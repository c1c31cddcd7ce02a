/*
 * Shows the words needed for an exchange, the reward tiers, and an exchange button on the tier the
 * player can claim. show reads the item id from the "itemInfo" parameter, builds one row per id in
 * wordIds plus eleven reward rows, and then localises the labels. GetReward sends an item-use
 * request for that id and closes the panel. UpdateNeedCollectItem rebuilds only the word rows.
 */
using UnityEngine;
using System.Collections.Generic;
using ItemOpr;

public class ExchangeWordPanel : KUIContent {

    private UITable table;
    private UIGrid grid;
    public GameObject item;
    public const string reward = "@ExchangeWordReward";
    //注意 改顺序 按数据表中顺序改
    private List<int> wordIds = new List<int>() { 10002,10003,10004,10005,10006,10007};
    private Transform collect;
    private Transform uncollect;
    private Transform exchBt;
	int itemid;
    void Awake()
    {
        collect = transform.Find("middle_contant/Up_star_Content/collect");
        uncollect = transform.Find("middle_contant/Up_star_Content/uncollect");
        table = transform.Find("middle_contant/Table").GetComponent<UITable>();
        grid = transform.Find("middle_contant/RoleAttribute/Grid").GetComponent<UIGrid>();
        // Sorts by the numeric object name, so "10" follows "9" rather than "1".
        grid.onCustomSort = CompareReward;
        exchBt = transform.Find("middle_contant/RoleAttribute/exchangeBt");
    }

    public override void show(Params param)
    {
        base.show(param);
		itemid = int.Parse(param.Get ("itemInfo").ToString ());
		// Raises the depth by one on every show.
		transform.GetComponent<UIPanel> ().depth++;
        AddNeedCollectItem();
        AddRewardItem();
        IteraterUILabel(transform);
    }


    public void UpdateNeedCollectItem(KBaseEvent<string, KEventArgs> args)
    {
        AddNeedCollectItem();
    }

    private void AddNeedCollectItem()
    {
        ClearTable(table);
        int haveTips = 0;
        foreach (int id in wordIds)
        {


            GameObject obj = NGUITools.AddChild(table.gameObject, item);
            // InitToolItem2 results are summed; any nonzero total selects the uncollect label
            // below.
            haveTips += obj.GetComponent<ActivityRewardItem>().InitToolItem2(id, 1);
            obj.name = id.ToString();

        }
        table.Reposition();
        if (haveTips > 0)
        {
            collect.gameObject.SetActive(false);
            uncollect.gameObject.SetActive(true);
        }
        else 
        { 
        collect.gameObject.SetActive(true);
        PlayerBasicInfoModel m = ModelManager.Instance.GetModel<PlayerBasicInfoModel>();
            // When every word is held, the collect label shows the player's collected-day count in
            // the localised text.
            collect.GetComponent<UILabel>().text = HTMLTextParser.FillParams( DataManager.Instance.parseLanSymbol("@WordExchangeExplain"), new string[]{m.GetWordExchangeHaveColTime().ToString()});

            uncollect.gameObject.SetActive(false);
        }
    }

    private void AddRewardItem()
    {
        // The existing first child is the template for row "1"; rows 2 to 11 are cloned from it
        // after its text is set.
        GameObject childOne = grid.transform.GetChild(0).gameObject;
        if (childOne == null)
        {
            return;
        }
        childOne.GetComponent<UILabel>().text = HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol("@ExchangeWordReward1"), new string[] { "1" });
        childOne.name = "1";
        for (int i = 2; i <=11; i++)
        {
            GameObject act = NGUITools.AddChild(grid.gameObject, childOne);
            act.GetComponent<UILabel>().text = HTMLTextParser.FillParams(DataManager.Instance.parseLanSymbol(reward + i.ToString()), new string[] { i.ToString() });
            act.name = i.ToString();
        }

        grid.Reposition();
        int day = ModelManager.Instance.GetModel<PlayerBasicInfoModel>().GetWordExchangeHaveColTime();
        SetExchangeButton(day);
    }

    /// <summary>
    /// Day 0 hides the button. Days above 19 use row 11; otherwise the row is day / 2 rounded up,
    /// so day 7 and day 8 both give row 4. The button is moved under that row at x 500.
    /// </summary>
    private void SetExchangeButton(int day)
    {
        if(day  == 0)
        {
            exchBt.gameObject.SetActive(false);
            return;
        }
        int mayGetReword  = 1;
        if( day>19)
        {
            mayGetReword = 11;
        }
        else if (day % 2 == 0)
        {
            mayGetReword = day / 2;
        }
        else
        {
            mayGetReword = (day + 1) / 2;
        }

        Transform newParent = grid.transform.Find(mayGetReword.ToString());
        exchBt.parent = newParent;
        exchBt.localPosition = new Vector3(500,0,0);
    }

    public void OnClosed()
    {
        UIManager.Instance.HidePop(gameObject, true);
    }

    void ClearTable(UITable grid)
    {
        while (grid.transform.childCount > 0)
        {
            Transform child = grid.transform.GetChild(0);
            child.parent = null;
            Destroy(child.gameObject);
        }
    }

    public int CompareReward(Transform a,Transform b)
    {
        // Row names must parse as integers, which holds for the names set in AddRewardItem.
        int ia = int.Parse(a.gameObject.name);
        int ib = int.Parse(b.gameObject.name);

        if (ia > ib)
        {
            return 1;
        }
        if (ia < ib)
        {
            return -1;
        }        
            return 0;
    }

	public void GetReward()
	{
		HPItemUse item = new HPItemUse ();
		item.itemId = itemid;
		item.itemCount = 1;
		// Sends request 3001 to use one unit of the item from show's "itemInfo", then closes.
		PacketManager.getInstance ().sendProto (3001, item);
		OnClosed ();
	}
}
