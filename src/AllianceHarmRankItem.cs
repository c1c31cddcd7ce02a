/*
 * One row of the damage ranking, showing rank, level, name, damage and percentage from an
 * AllianceHarm.
 */
using UnityEngine;
using Alliance;

public class AllianceHarmRankItem : BaseUIContent
{
	private UILabel IdLabel;
	private UILabel LevelLabel;
	private UILabel NameLabel;
	private UILabel HarmValue;
	private UILabel HarmPerc;
	private AllianceHarm allianceHarm;
	/// <summary>
	/// Whichever of Awake and updateData runs first only sets this flag; the second calls
	/// UpdateView, so labels are filled once both the label references and the data exist. With
	/// Awake first, updateData draws at once and each later call redraws.
	/// </summary>
	private bool IsUpdate = false;
	void Awake(){
		IdLabel =transform.Find("items/txt/IdLabel").GetComponent<UILabel>();
		LevelLabel =transform.Find("items/txt/LevelLabel").GetComponent<UILabel>();
		NameLabel =transform.Find("items/txt/NameLabel").GetComponent<UILabel>();
		HarmValue =transform.Find("items/txt/HarmValue").GetComponent<UILabel>();
		HarmPerc =transform.Find("items/txt/HarmPerc").GetComponent<UILabel>();
		if (!IsUpdate){
			IsUpdate = true;
		}else{
			UpdateView();
		}
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	public void UpdateView(){
		IdLabel.text = allianceHarm.sort.ToString();
		LevelLabel.text = allianceHarm.level.ToString();
		NameLabel.text = allianceHarm.name.ToString();
		HarmValue.text = allianceHarm.harmValue.ToString();
		// The percentage is printed as is with "%" appended, e.g. a value of 12 shows as "12%".
		HarmPerc.text = allianceHarm.harmPercent.ToString() + "%";
	}
	
	public void updateData(AllianceHarm allianceHarm){
		this.allianceHarm = allianceHarm;
		if (!IsUpdate){
			IsUpdate = true;
		}else{
			UpdateView();
		}
	}
}
