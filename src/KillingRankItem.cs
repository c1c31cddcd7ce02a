/*
 * Fills one multi-kill ranking row from a MultiKillRankInfo: rank, player name, kill count
 * followed by a localized suffix, and a role icon chosen by roleItemId.
 */
using System.Collections.Generic;
using UnityEngine;
using CampWar;

public class KillingRankItem : KUIContent
{
	/// <summary>
	/// Ids 1 and 4, 2 and 5, and 3 and 6 share a sprite; any other roleItemId has no entry.
	/// </summary>
	static Dictionary<int, string> iconMapping = new Dictionary<int, string> {
		{ 1, "img_08" },
		{ 2, "img_07" },
		{ 3, "img_09" },

		{ 4, "img_08" },
		{ 5, "img_07" },
		{ 6, "img_09" },
	};

	private MultiKillRankInfo rankInfo;
	private UILabel rankLabel;
	private UISprite icon;
	private UILabel nameLabel;
	private UILabel countLabel;

	public override void Awake ()
	{
		base.Awake ();
		var myTransform = this.transform;

		rankLabel = myTransform.FindChild ("RankIcon/Label").GetComponent<UILabel> ();
		icon = myTransform.FindChild ("Icon").GetComponent<UISprite> ();
		nameLabel = myTransform.FindChild ("NameLabel").GetComponent<UILabel> ();
		countLabel = myTransform.FindChild ("CountLabel").GetComponent<UILabel> ();
	}

	public void SetData (MultiKillRankInfo rankInfo)
	{
		if (null != rankInfo) {
			this.rankInfo = rankInfo;
			rankLabel.text = rankInfo.rank.ToString ();
			nameLabel.text = rankInfo.playerName.ToString ();
			countLabel.text = rankInfo.multiKillQty.ToString () + GetLangValue ("@Kill");
			// Runs last, so an id absent from iconMapping throws KeyNotFoundException after the
			// three labels are already set.
			icon.spriteName = iconMapping [rankInfo.roleItemId];
		}
	}
}
