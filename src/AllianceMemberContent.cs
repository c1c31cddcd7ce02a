/*
 * Member page of the player's alliance: shows the alliance level and current population and a grid
 * of AllianceMembersItem rows built from AllianceModel's member list and sorted by position. It
 * redraws on show and on each MEMBER_LIST_REFERSH event, which AllianceCommand dispatches after
 * storing the 9006 reply. Buttons open a quit confirmation and, for leaders only, the management
 * popup.
 */
using UnityEngine;
using Alliance;
using System.Collections.Generic;

public class AllianceMemberContent : KUIContent
{
	private UIGrid grid;
	private UILabel allianceLevelLabel;
	private UILabel allianceNumberLabel;
	public override void Awake(){
		base.Awake();
		grid = transform.Find("contents/Grid").GetComponent<UIGrid>();
		allianceLevelLabel = transform.Find("info/allianceLevelLabel").GetComponent<UILabel>();
		allianceNumberLabel = transform.Find("info/allianceNumberLabel").GetComponent<UILabel>();
		// Set once here, so every later Reposition orders rows with OnSort.
		grid.onCustomSort = OnSort;
	}

	/// <summary>
	/// Higher position values sort first: positions 3 and 1 give -1, which puts the row with 3
	/// above; equal positions return 0.
	/// </summary>
	private int OnSort(Transform x,Transform y){
		AllianceMembersItem item1 = x.GetComponent<AllianceMembersItem>();
		AllianceMembersItem item2 = y.GetComponent<AllianceMembersItem>();
		if (item1.GetPosition() > item2.GetPosition()){
			return -1;
		}else if (item1.GetPosition() < item2.GetPosition()){
			return 1;
		}
		return 0;
	}

	public override void show(){
		base.show();
		// Draws from whatever the model holds now, then listens for later member-list updates.
		UpdateView();
		
		ModelManager.Instance.AddModelListenner(AllianceCommand.MEMBER_LIST_REFERSH,OnRefrash);
	}

	private void OnRefrash(KBaseEvent<string, KEventArgs> args){
		UpdateView();
	}

	public override void hide(){
		ModelManager.Instance.RemoveModelListener(AllianceCommand.MEMBER_LIST_REFERSH,OnRefrash);
		base.hide();
	}
	
	public void UpdateView(){
		AllianceModel allianceModel = GetModel<AllianceModel>();
		HPAllianceInfoS myInfo = allianceModel.GetMyAllianceInfo();
		allianceLevelLabel.text = myInfo.level.ToString();
		allianceNumberLabel.text = myInfo.currentPop.ToString();
		List<AllianceMember> members = allianceModel.GetMembers();
		// The labels above are already set, so with no member list yet the page shows level and
		// population and leaves the old rows in place.
		if (members == null){
			return;
		}
		// Children are detached so childCount drops at once, since Destroy only removes them at
		// the end of the frame.
		while (grid.transform.childCount > 0) {
			Transform child = grid.transform.GetChild(0);
			child.parent = null;
			UnityEngine.Object.Destroy(child.gameObject);
		}
		foreach(AllianceMember member in members){
			GameObject allianceMemberItemPrefab = AssetManager.GetInstances().GetAsset<GameObject>("UI/Alliance/AllianceMemberItem");
			AllianceMembersItem membersItem = NGUITools.AddChild(grid.gameObject,allianceMemberItemPrefab).GetComponent<AllianceMembersItem>();
			membersItem.InitMember(member);
			// Each row's own button is hooked to its click handler, which picks between the
			// operation popup and a profile request.
			membersItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(membersItem.OnClickItem));
		}
		grid.Reposition();
	}
	
	void Update ()
	{
		
	}
	
	public void OnQuitAlliance(){
		Params confirmParam = new Params();
		confirmParam.Set("title", GetLangValue("@QuitGuild"));
		confirmParam.Set("text", GetLangValue("@GuildQuitConfirm"));
		// SendQuitAlliance runs only when the confirm panel's OK button is pressed.
		confirmParam.Set("onOKButtonClick", new TipPanel.OKButtoClickDelegate(SendQuitAlliance));
		SendNotification("ShowConfirmPanel", confirmParam);
	}
	
	/// <summary>
	/// Sends the exit request (9003) with the player's own member id, closes the popup, then sends
	/// an enter request (9020); AllianceCommand handles the 9021 reply and moves a player without
	/// an alliance to the no-alliance scene.
	/// </summary>
	private void SendQuitAlliance() {
		HPAllianceOperC allianceOperCPro = new HPAllianceOperC();
		allianceOperCPro.targetId = GetModel<AllianceModel>().MyMemberInfo.id;
		allianceOperCPro.operType = (int)AllianceOperAttr.AllianceOperAttr_Exit;
		PacketManager.getInstance().sendProto(9003,allianceOperCPro);
		ClosePop();

		HPAllianceEnterC allianceEnterPro = new HPAllianceEnterC();
		PacketManager.getInstance().sendProto(9020,allianceEnterPro);
	}
	
	public void AllianceBattle(){
		
	}
	
	public void AllianceManager(){
		// Same leader-only rule as the management page: other positions get a notice instead of
		// the popup.
		if (GetModel<AllianceModel>().MyMemberInfo.postion != (int)AlliancPosition.LEADER){
			List<string> tipList = new List<string>();
			tipList.Add(GetLangValue("@GuildOnlyLeaderCanDo"));
			NoticeManager.Instance.PushNoticeList(tipList);
		}else{
			GameObject manageViewPrefab = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AllianceManagerView]);
			UIManager.Instance.PopUI(manageViewPrefab);
		}
	}

	void OnMouseClick()
	{

	}

}
