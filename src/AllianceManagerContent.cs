/*
 * Alliance management page that shows the join condition and announcement of the player's
 * alliance. It redraws on show and on each REFRESH_ALLIANCE_VIEW event until hide removes the
 * listener. The setup and edit buttons open the limit and announcement editor popups only for a
 * member whose position is LEADER, and anyone else gets a notice.
 */
using UnityEngine;
using Alliance;
using System.Collections.Generic;

public class AllianceManagerContent : KUIContent
{
	private UILabel LimitLabel;
	private UILabel AnnoucementLabel;
	public override void Awake(){
		base.Awake();
		LimitLabel = transform.Find("LimitInfo/LimitLabel").GetComponent<UILabel>();
		AnnoucementLabel = transform.Find("AnnoucementInfo/AnnoucementLabel").GetComponent<UILabel>();
	}
	
	public override void show(){
		ModelManager.Instance.AddModelListenner(AllianceCommand.REFRESH_ALLIANCE_VIEW,OnRefrash);
		UpdateView();
	}
	
	public override void hide(){
		base.hide();
		ModelManager.Instance.RemoveModelListener(AllianceCommand.REFRESH_ALLIANCE_VIEW,OnRefrash);
	}
	
	private void OnRefrash(KBaseEvent<string, KEventArgs> args){
		UpdateView();
	}
	
	private void UpdateView(){
		// Reads the info that AllianceCommand stores for opcode 9002; it must be non-null here,
		// since its fields are read without a check.
		HPAllianceInfoS myAllianceInfo = GetModel<AllianceModel>().GetMyAllianceInfo();
		// The battle limit is the only parameter of the localized "@GuildJoinCondition" text.
		LimitLabel.text = GetLangValueByParams("@GuildJoinCondition",
		                                       new string[]{myAllianceInfo.battleLimit.ToString()});
		AnnoucementLabel.text = myAllianceInfo.annoucement;
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	public void OnSetup(){
		// The check uses MyMemberInfo from the 9021 reply; any position other than LEADER gets the
		// notice list instead of the popup.
		if (GetModel<AllianceModel>().MyMemberInfo.postion != (int)AlliancPosition.LEADER){
			List<string> tipList = new List<string>();
			tipList.Add(GetLangValue("@GuildOnlyLeaderCanDo"));
			NoticeManager.Instance.PushNoticeList(tipList);
		}else{
			GameObject limitViewPrefab = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.LimitView]);
			UIManager.Instance.PopUI(limitViewPrefab);
		}
	}
	
	public void OnEdit(){
		if (GetModel<AllianceModel>().MyMemberInfo.postion != (int)AlliancPosition.LEADER){
			List<string> tipList = new List<string>();
			tipList.Add(GetLangValue("@GuildOnlyLeaderCanDo"));
			NoticeManager.Instance.PushNoticeList(tipList);
		}else{
			GameObject annEditViewPrefab = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.AnnouncementEditView]);
			UIManager.Instance.PopUI(annEditViewPrefab);
		}
	}
}
