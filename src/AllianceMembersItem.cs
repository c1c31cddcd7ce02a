/*
 * One member row: InitMember stores an AllianceMember and fills level, name, battle points,
 * localized position and contribution, and GetPosition exposes the position to the grid's sort. A
 * click does nothing on the player's own row; a leader gets the member operation popup with the
 * member under "PROTO_VO", and anyone else sends request 8011 for that player's info.
 */
using UnityEngine;
using Alliance;
using Snapshot;

public class AllianceMembersItem : BaseUIContent
{
	private UILabel LevelLabel;
	private UILabel NameLabel;
	private UILabel FightValueLabel;
	private UILabel PositionLabel;
	private UILabel ContributionLabel;
	private AllianceMember member;
	void Awake(){
		LevelLabel = transform.Find("items/txt/LevelLabel").GetComponent<UILabel>();
		NameLabel = transform.Find("items/txt/NameLabel").GetComponent<UILabel>();
		FightValueLabel = transform.Find("items/txt/FightValueLabel").GetComponent<UILabel>();
		PositionLabel = transform.Find("items/txt/PositionLabel").GetComponent<UILabel>();
		ContributionLabel = transform.Find("items/txt/ContributionLabel").GetComponent<UILabel>();
	}

	/// <summary>
	/// Valid only after InitMember has stored a member.
	/// </summary>
	public int GetPosition(){
		return member.postion;
	}

	public void InitMember(AllianceMember member){
		this.member = member;
		UpdateView();
	}

	private void UpdateView(){
		LevelLabel.text = member.level.ToString();
		NameLabel.text = member.name.ToString();
		FightValueLabel.text = member.battlePoint.ToString();
		// The language key is built from the number, e.g. position 2 looks up "@GuildPosition2".
		PositionLabel.text = GetLangValue("@GuildPosition" + member.postion);
		ContributionLabel.text = member.contribution.ToString();
	}

	public void OnClickItem(){
		// The player's own row is found by member id, not by name.
		if (member.id == GetModel<AllianceModel>().MyMemberInfo.id){
			return;
		}
		AllianceModel allianceModel = GetModel<AllianceModel>();
		if (allianceModel.MyMemberInfo.postion == (int)AlliancPosition.LEADER){
			GameObject manageItemViewPrefab = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.MemberOperationView]);
			Params @param = new Params();
			@param.Set("PROTO_VO", member);
			UIManager.Instance.PopUI(manageItemViewPrefab,@param);
		}else{
			HPSeeOtherPlayerInfo p = new HPSeeOtherPlayerInfo();
			p.playerId = member.id;
			PacketManager.getInstance().sendProto(8011, p);
		}
	}

	void Update ()
	{
		
	}
}
