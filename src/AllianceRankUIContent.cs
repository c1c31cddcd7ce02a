using UnityEngine;
using System.Collections.Generic;
using Alliance;

public class AllianceRankUIContent : KUIContent
{
	public GameObject AllianceItemProfab;
	private UIGrid allianceRankGrid;
	
	private List<AllianceRankItem> allianceRankItems = new List<AllianceRankItem>();
	// Use this for initialization
	
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public override void Awake()
	{
		base.Awake();
		allianceRankGrid= transform.Find("contents/Grid").GetComponent<UIGrid>();
		// Pool of exactly 10 rows, so a ranking list longer than 10 overruns the index.
		for(int i=0;i<10;i++){
			GameObject go=NGUITools.AddChild(allianceRankGrid.gameObject,AllianceItemProfab) as GameObject;
			AllianceRankItem item = go.AddComponent<AllianceRankItem>();
			// Rows stay hidden until filled by show.
			item.gameObject.SetActive(false);
			allianceRankItems.Add(item);
		}
	}
	
	private void hideAllRankItems(){
		foreach(AllianceRankItem item in allianceRankItems){
			item.gameObject.SetActive(false);
		}
	}
	
	public override void show(Params param){
		base.show(param);
		List<AllianceRanking> rankList = (List<AllianceRanking>)param.data["rankList"];
		// Earlier rows are hidden first; an empty list then returns early.
		hideAllRankItems();
		if (rankList.Count == 0){
			return;
		}
		int index = 0;
		// Earlier rows beyond the new count stay hidden.
		foreach(AllianceRanking ranking in rankList){
			AllianceRankItem allianceRankItem = allianceRankItems[index];
			allianceRankItem.gameObject.SetActive(true);
			allianceRankItem.updateItem(ranking);
			index += 1;
		}
		allianceRankGrid.Reposition();
	}
}
