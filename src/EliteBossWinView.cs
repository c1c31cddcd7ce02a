/*
 * Win variant of the result popup: on show it reads the battle award from the "battleAward"
 * parameter and shows its experience and coin. It turns each equipment, treasure and item drop
 * into an award record, then adds one scaled award item per record to the grid.
 */
using UnityEngine;
using System.Collections.Generic;

public class EliteBossWinView : EliteBossResultView
{
  private UIGrid awardsGrid;
	private UILabel expLabel;
	private UILabel goldLabel;

  protected override void Awake()
  {
    // Base Awake runs first, so the buttons and title are wired before the award widgets are
    // looked up.
    base.Awake();
    Transform k = transform;
    awardsGrid = k.FindChild("middle_contant/rewards_list/item_list").GetComponent<UIGrid>();
		expLabel = k.FindChild("middle_contant/Up_content/explabel/Label").GetComponent<UILabel>();
		goldLabel = k.FindChild("middle_contant/Up_content/goldlabel/Label").GetComponent<UILabel>();
  }

	public override void show (Params param)
	{
		base.show (param);

		Battle.BattleAward award = param.Get("battleAward") as Battle.BattleAward;
		expLabel.text = award.exp.ToString();
		goldLabel.text = award.coin.ToString();

		// Equipment comes first, then treasure, then items, and the grid shows them in that order.
		List<EliteBossAwardVO> list = new List<EliteBossAwardVO>();

		foreach (Battle.DropAward.DetailEquip detailEquip in award.drop.detailEquip)
		{
			// Each record is made from three strings: a fixed type code, the item id and the
			// count. Equipment uses one code, and treasure and items share the other.
			string[] arr = new string[]{40000.ToString(), detailEquip.itemId.ToString(), detailEquip.count.ToString()};
			EliteBossAwardVO eliteBossAwardVO = new EliteBossAwardVO(arr);
			list.Add(eliteBossAwardVO);
		}

		foreach (Battle.DropAward.Treasure treasure in award.drop.treasure)
		{
			string[] arr = new string[]{30000.ToString(), treasure.itemId.ToString(), treasure.count.ToString()};
			EliteBossAwardVO eliteBossAwardVO = new EliteBossAwardVO(arr);
			list.Add(eliteBossAwardVO);
		}

		foreach (Battle.DropAward.Item item in award.drop.item)
		{
			string[] arr = new string[]{30000.ToString(), item.itemId.ToString(), item.itemCount.ToString()};
			EliteBossAwardVO eliteBossAwardVO = new EliteBossAwardVO(arr);
			list.Add(eliteBossAwardVO);
		}

		foreach (EliteBossAwardVO vo in list)
		{
			GameObject item = AssetManager.GetInstances().GetGameObject("UI/Battle/Elite Boss Award Item", false);
			item.transform.parent = awardsGrid.transform;
			item.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

			EliteBossAwardItem ebai = item.GetComponent<EliteBossAwardItem>();
			ebai.SetData(vo);
		}

		awardsGrid.Reposition();
	}
}
