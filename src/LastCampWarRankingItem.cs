/*
 * Shows one ranking row from a MultiKillRankInfo, writing rank, player name, multi-kill count and
 * reputation into Label1 to Label4.
 */
using UnityEngine;

using CampWar;

public class LastCampWarRankingItem : BaseUIContent
{
	private UILabel label1;
	private UILabel label2;
	private UILabel label3;
	private UILabel label4;

	private void Awake ()
	{
		var myTransform = transform;
		label1 = myTransform.FindChild ("Label1").GetComponent<UILabel> ();
		label2 = myTransform.FindChild ("Label2").GetComponent<UILabel> ();
		label3 = myTransform.FindChild ("Label3").GetComponent<UILabel> ();
		label4 = myTransform.FindChild ("Label4").GetComponent<UILabel> ();
	}

	public void SetData (MultiKillRankInfo info)
	{
		// A null info leaves the labels holding whatever text they had before.
		if (null != info) {
			label1.text = info.rank.ToString ();
			label2.text = info.playerName.ToString ();
			label3.text = info.multiKillQty.ToString ();
			label4.text = info.reputation.ToString ();
		}
	}
}
