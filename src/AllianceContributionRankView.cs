/*
 * Shows the alliance damage ranking: show subscribes to REFRESH_HARM_SORT and sends request 9007,
 * and the reply, which AllianceCommand dispatches for opcode 9008, reaches onHamrSort. That
 * handler rebuilds the grid with one AllianceHarmRankItem per entry and fills the player's own
 * damage and rank labels from the entry whose name matches the main role. hide removes the
 * listener.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Alliance;

public class AllianceContributionRankView : KUIContent
{
	private UIGrid grid;
	private UILabel myHarmLabel;
	private UILabel myRankLabel;
	public override void Awake()
	{
		base.Awake();
		grid = transform.Find("contents/Grid").GetComponent<UIGrid>();
		myRankLabel = transform.Find("info/myRankLabel").GetComponent<UILabel>();
		myHarmLabel = transform.Find("info/myHarmLabel").GetComponent<UILabel>();
	}
	
	
	public override void show()
	{
		base.show();
		ModelManager.Instance.AddModelListenner(AllianceCommand.REFRESH_HARM_SORT,onHamrSort);
		packetManager.sendProto(9007,new Alliance.HPAllianceHarmSortC());
	}
	
	public override void hide()
	{
		base.hide();
		ModelManager.Instance.RemoveModelListener(AllianceCommand.REFRESH_HARM_SORT,onHamrSort);
	}
	
	private void onHamrSort(KBaseEvent<string,KEventArgs> args){
		List<AllianceHarm> harmSorts = (List<AllianceHarm>)args.data.Get("harmSort");
		// Each child is detached before Destroy, which Unity defers to the end of the frame;
		// without detaching, childCount would not drop and the loop would not end.
		while (grid.transform.childCount > 0) {
			Transform child = grid.transform.GetChild(0);
			child.parent = null;
			UnityEngine.Object.Destroy(child.gameObject);
		}
		AllianceHarm mehHarm = null;
		foreach(AllianceHarm harmSort in harmSorts){
			GameObject allianceHarmRankItemPrefab = AssetManager.GetInstances().GetAsset<GameObject>("UI/Alliance/AllianceHarmRankItem");
			AllianceHarmRankItem harmRankItem = NGUITools.AddChild(grid.gameObject,allianceHarmRankItemPrefab).GetComponent<AllianceHarmRankItem>();
			harmRankItem.updateData(harmSort);
			if (harmSort.name == GetModel<RoleModel>().mainRole.name){
				mehHarm = harmSort;
			}
		}
		// If no entry matches the player's name, both labels keep their previous text.
		if (mehHarm != null){
			myHarmLabel.text = mehHarm.harmValue.ToString();
			myRankLabel.text = mehHarm.sort.ToString();
		}
		grid.Reposition();
	}
	
	
	void Start ()
	{	
	}
	
	void Update ()
	{
		
	}
}
