/*
 * Search popup: onSearchBtn checks the typed alliance id and sends it as find request 9023, and
 * the popup closes when a CAN_JOIN_LIST_REFERSH event arrives, which AllianceCommand dispatches
 * for opcode 9017. The listener is added in show and removed in hide.
 */
using UnityEngine;
using Alliance;
using System.Collections.Generic;

public class AllianceSearchUIContent : KUIContent {

	public UIInput allianceId;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public override void show(){
		base.show();
		ModelManager.Instance.AddModelListenner(AllianceCommand.CAN_JOIN_LIST_REFERSH,OnSearchSuccess);
	}
	
	public override void hide(){
		base.hide();
		ModelManager.Instance.RemoveModelListener(AllianceCommand.CAN_JOIN_LIST_REFERSH,OnSearchSuccess);
	}
	
	private void OnSearchSuccess(KBaseEvent<string, KEventArgs> args){
		ClosePop();
	}
	
	private void Awake()
	{
		base.Awake();
	}
	
	public void onSearchBtn(){ 
		// Empty input or the fixed prompt literal is refused with a notice, and nothing is sent.
		if("请输入公会ID"==allianceId.value||string.Empty==allianceId.value){
			NoticeManager.Instance.PushNoticeList(new List<string>(){"请输入公会ID！"});
			return;
		}
				
		HPAllianceFindC allianceFinC = new HPAllianceFindC();
		// Non-numeric or out-of-range input is rejected with a notice.
		int parsedId;
		if(!int.TryParse(allianceId.value, out parsedId)){
			NoticeManager.Instance.PushNoticeList(new List<string>(){"请输入公会ID！"});
			return;
		}
		// Only a value that parses as an int, e.g. "1024", reaches the request.
		allianceFinC.id = parsedId;
		PacketManager.getInstance().sendProto(9023,allianceFinC);
	}
}
