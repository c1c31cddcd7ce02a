/*
 * One reward cell. Awake caches the name, count, icon and quality-frame children and hooks a
 * click; SetData then fills them from an EliteBossAwardVO. The quality frame holds one child per
 * colour: all are hidden and the one named by QUALITY_MAPPING is shown. Clicking adds a tooltip
 * anchored under the cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class EliteBossAwardItem : KUIContent {

	/// <summary>
	/// Only qualities 1–5 are mapped, and any other value throws KeyNotFoundException in
	/// ShowAwardQuality. Values must equal child names under equidps_kuang, "orenge" included.
	/// </summary>
	private static  Dictionary<int, string> QUALITY_MAPPING = new Dictionary<int, string>(){
		{1, "gray"}//白色
		,{2, "green"} //绿色
		,{3, "blue"} //蓝色
		,{4, "purple"} //紫色
		,{5,  "orenge" } }; //橙色

	private EliteBossAwardVO data;

	private UILabel nameLabel;
	private UILabel numLabel;
	private UISprite awardIcon;
	private GameObject qualityGameObj;

	public EliteBossAwardItem() {
	}

	void Awake() {
		Transform self = transform;
		nameLabel = self.FindChild ("Label").GetComponent<UILabel> ();
		numLabel = self.FindChild ("num").GetComponent<UILabel> ();
		awardIcon = self.FindChild("item_pic/item_icon").GetComponent<UISprite> ();
		qualityGameObj = self.FindChild ("equidps_kuang").gameObject;

		UIEventListener.Get (gameObject).onClick = OnIconClick;
	}

	public void SetData (EliteBossAwardVO vo) {
		data = vo;

		awardIcon.spriteName = BagItem.GetIconId (data.icon);
		nameLabel.text = data.name;
		numLabel.text = "x" + data.GetCount ();

		ShowAwardQuality (data.quality);
	}

	private void ShowAwardQuality (int quality) {
		foreach (Transform child in qualityGameObj.transform) {
			child.gameObject.SetActive(false);
		}
		qualityGameObj.transform.FindChild (QUALITY_MAPPING[quality]).gameObject.SetActive(true);
	}

 	private void OnIconClick (GameObject go) {
		ToolTip obj = ToolTipManager.GetInstance().AddToolTip(gameObject,data.GetId().ToString(),data.toolTipText);
		UIWidget widget = gameObject.GetComponent<UIWidget>();
		// Puts the tooltip 30 units less than the widget's height below the cell, e.g. height 100
		// gives y = -70.
		obj.transform.localPosition = new Vector3(0,-widget.height+30,0);
	}
}
