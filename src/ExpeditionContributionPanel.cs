/*
 * Lists every ContributionMaterialData row in a grid, numbered from 1 in dictionary enumeration
 * order. On close it sends request 81401 with version 1 before hiding.
 */
using UnityEngine;
using System.Collections.Generic;
using Activity;

public class ExpeditionContributionPanel : KUIContent
{
	private UIGrid grid;
	public GameObject item;

	private Dictionary<int,BaseData> datas;

	void Awake()
	{
		grid = transform.Find("Scroll View/Grid").GetComponent<UIGrid>();
	}

	public override void show()
	{
        base.show();
		transform.GetComponent<UIPanel>().depth++;
		datas = DataManager.Instance.GetAllData<ContributionMaterialData>();
        IteraterUILabel(transform);
		// The scroll view's panel is drawn one depth above this panel, so the rows render on top.
		grid.transform.parent.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;
		ShowContributionMaterial();
	}

    //豪侠贡献材料显示
	public void ShowContributionMaterial()
	{

		// i is the row's display number; the object is named by the data id.
		int i = 1;
		foreach(KeyValuePair<int,BaseData> kp in datas)
		{
			ContributionMaterialData data =kp.Value as ContributionMaterialData;
			GameObject obj = NGUITools.AddChild(grid.gameObject,item);
			obj.GetComponent<ContributionItem>().UpdateContributionItem(data,i);
			obj.name = data.id.ToString();
			i ++;
		}
		grid.Reposition();
	}

	public void OnClosed()
	{

		HPExpeditionArmoryInfo info = new HPExpeditionArmoryInfo();
		info.version = 1;

		PacketManager.getInstance().sendProto(81401, info);

		UIManager.Instance.HidePop(gameObject,true);
    }
}
