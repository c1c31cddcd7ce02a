/*
 * Lists the recharge tiers passed in under the rechargeList key. It adds one LimitedrechargeItem
 * per entry with that entry's goods id and amount, then has the grid reposition.
 */
using UnityEngine;
using System.Collections.Generic;

using Activity;
//充值档位界面
public class LimitedrechargeListPanel : KUIContent
{
	public const string NAME = "LimitedrechargeListPanel";
	public GameObject rechargeItem;
	private UIGrid grid;
	
	void Awake()
	{
		base.Awake();
		grid = transform.Find("contents/Scroll View/Grid").GetComponent<UIGrid>();
	}
	
	public override void show(Params param)
	{
		base.show(param);
		List<ActivityRechargeItem> list = param.Get("rechargeList") as List<ActivityRechargeItem>;
		// Rows are added after any children the grid already holds; nothing is cleared first.
		foreach(ActivityRechargeItem temp in list)
		{
			
			GameObject go = NGUITools.AddChild(grid.gameObject,rechargeItem);
			go.transform.localScale = new Vector3(1f,1f,1f);
			go.GetComponent<LimitedrechargeItem>().initData(temp.goodsId,temp.num);
		}
		grid.repositionNow = true;

	}
	
	public void OnClosed()
	{
		UIManager.Instance.HidePop(gameObject, true);
	}
}
