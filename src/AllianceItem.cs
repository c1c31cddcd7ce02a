/*
 * One alliance entry in a join list: showAlliance stores an AllianceRanking and fills name, member
 * count and level, and the join button wired in Awake sends operation request 9003 of type Join
 * for that alliance's id.
 */
using UnityEngine;
using Alliance;

public class AllianceItem : KUIContent
{
	private UILabel allianceName;
	private UILabel memSize;
	private UILabel level;
	private UIButton joinBtn;
	private AllianceRanking allianceItemInfo;
	// Use this for initialization~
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
		allianceName = transform.Find("txt/allianceName").GetComponent<UILabel>();
		memSize = transform.Find("txt/memSize").GetComponent<UILabel>();
		level = transform.Find("txt/level").GetComponent<UILabel>();
		joinBtn = transform.Find("txt/Sprite").GetComponent<UIButton>();
		UIEventListener.Get(joinBtn.gameObject).onClick = (GameObject go) =>{
			joinAlliance();
		};
	}
	
	/// <summary>
	/// Relies on showAlliance having run first, since the target id comes from the stored ranking.
	/// </summary>
	public void joinAlliance(){
		HPAllianceOperC allianceOperCPro = new HPAllianceOperC();
		allianceOperCPro.operType = (int)AllianceOperAttr.AllianceOperAttr_Join;
		allianceOperCPro.targetId = allianceItemInfo.id;
		PacketManager.getInstance().sendProto(9003,allianceOperCPro);
	}
	
	public void showAlliance(AllianceRanking allianceItemInfo)
	{
		this.allianceItemInfo = allianceItemInfo;
		allianceName.text = allianceItemInfo.name;
		// Shows current over maximum members, e.g. 12 and 30 give "12/30".
		memSize.text = allianceItemInfo.currnetPop + "/" + allianceItemInfo.maxPoj;
		level.text = allianceItemInfo.level.ToString();
	}
}
