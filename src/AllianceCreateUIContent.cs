/*
 * Popup for creating an alliance: the create handler checks the main role's level, then sends
 * request 9001 with the typed name and closes the popup without waiting for a reply.
 */
using UnityEngine;
using Alliance;

public class AllianceCreateUIContent : KUIContent {
	private UIInput allianceName;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	private void Awake()
	{
		base.Awake();
		allianceName = transform.Find("txt/allianceName").GetComponent<UIInput>();
	}
	
	public void onCreatebtn(){
		RoleModel roleModel = GetModel<RoleModel>();
		// Level 17 or lower is refused with a notice whose parameter is "18"; level 18 passes.
		if (roleModel.mainRole.level < 18){
			NoticeManager.Instance.pushNotice(GetLangValueByParams("@GuildCreateLevel",new string[]{"18"}));
			return;
		}
		HPAllianceCreateC allianceCreatePro = new HPAllianceCreateC();
		allianceCreatePro.name = allianceName.text;
		PacketManager.getInstance().sendProto(9001,allianceCreatePro);
		ClosePop();
	}
}
