/*
 * One row of the alliance ranking, showing rank, id, level, name and handName from an
 * AllianceRanking.
 */
using UnityEngine;
using Alliance;

public class AllianceRankItem : MonoBehaviour
{
	private UILabel rankIndex;
	private UILabel allianceId;
	private UILabel allianceLevel;
	private UILabel allianceName;
	private UILabel allianceCaption;
	private AllianceRanking allianceRanking;
	/// <summary>
	/// Whichever of Awake and updateItem runs first only sets this flag, and the second one calls
	/// UpdateView. For example, with Awake and then updateItem, the first sets the flag and the
	/// second draws. Every later updateItem redraws.
	/// </summary>
	private bool IsUpdate = false;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void Awake(){
		rankIndex = transform.Find("items/txt/rankIndex").GetComponent<UILabel>();
		allianceId = transform.Find("items/txt/allianceId").GetComponent<UILabel>();
		allianceLevel =transform.Find("items/txt/allianceLevel").GetComponent<UILabel>();
		allianceName =transform.Find("items/txt/allianceName").GetComponent<UILabel>();
		allianceCaption =transform.Find("items/txt/allianceCaption").GetComponent<UILabel>();
		if (!IsUpdate){
			IsUpdate = true;
		}else{
			UpdateView();
		}
	}
	
	public void UpdateView(){
		rankIndex.text = allianceRanking.sort.ToString();
		allianceId.text = allianceRanking.id.ToString();
		allianceLevel.text = allianceRanking.level.ToString();
		allianceName.text = allianceRanking.name;
		allianceCaption.text = allianceRanking.handName;
	}
	public void updateItem(AllianceRanking allianceRanking){
		this.allianceRanking = allianceRanking;
		if (!IsUpdate){
			IsUpdate = true;
		}else{
			UpdateView();
		}
	}
}
