/*
 * Displays the player's camp war income and statistics. Awake binds the labels, wires the modal
 * and close button to hide the panel, then fills it once via UpdateInfo. Values come from
 * CampWarModel, the main role level in RoleModel, CampWarConstants.personalStats and a win-streak
 * data row keyed by the current streak.
 */
using UnityEngine;

public class PersonalCampWarInfoPanel : KUIContent
{
	private UIButton modal;
	private UIButton closeButton;
	private UILabel levelLabel;
	private UILabel basicRepLabel;
	private UILabel basicCoinLabel;
	private UILabel continuousRepLabel;
	private UILabel continuousCoinLabel;
	private UILabel highestLabel;
	private UILabel victoryLabel;
	private UILabel nowLabel;
	private UILabel failureLabel;
	private UILabel totalReputationLabel;
	private UILabel totalCoinsLabel;

	/// <summary>
	/// Both model properties fetch from ModelManager on each access instead of caching.
	/// </summary>
	private CampWarModel campWarModel{ get { return ModelManager.Instance.GetModel<CampWarModel>(); } }

	private RoleModel roleModel{ get { return ModelManager.Instance.GetModel<RoleModel>(); } }

	public override void Awake ()
	{
		base.Awake ();
		var myTransform = this.transform;

		modal = myTransform.FindChild ("Modal").GetComponent<UIButton> ();
		closeButton = myTransform.FindChild ("Title/CloseButton").GetComponent<UIButton> ();
		levelLabel = myTransform.FindChild ("Income/LV/LV_Value").GetComponent<UILabel> ();
		basicRepLabel = myTransform.FindChild ("Income/Prestige/Label").GetComponent<UILabel> ();
		basicCoinLabel = myTransform.FindChild ("Income/Gold/Label").GetComponent<UILabel> ();
		continuousRepLabel = myTransform.FindChild ("Income/Prestige_2/Label").GetComponent<UILabel> ();
		continuousCoinLabel = myTransform.FindChild ("Income/Gold_2/Label").GetComponent<UILabel> ();
		highestLabel = myTransform.FindChild ("Stat/High_skill/Value").GetComponent<UILabel> ();
		victoryLabel = myTransform.FindChild ("Stat/Win_count/Value").GetComponent<UILabel> ();
		nowLabel = myTransform.FindChild ("Stat/Now_skill/Value").GetComponent<UILabel> ();
		failureLabel = myTransform.FindChild ("Stat/Failure_skill/Value").GetComponent<UILabel> ();
		totalReputationLabel = myTransform.FindChild ("Stat/total_Prestige/Value").GetComponent<UILabel> ();
		totalCoinsLabel = myTransform.FindChild ("Stat/total_gold/Value").GetComponent<UILabel> ();

		UIEventListener.Get (modal.gameObject).onClick = OnModalClick;
		UIEventListener.Get (closeButton.gameObject).onClick = OnCloseButtonClick;

		// Called after all lookups because it writes into those labels; nothing else in this class
		// refreshes the panel.
		UpdateInfo ();
	}

	public void UpdateInfo ()
	{
		var curStreak = campWarModel.curWinStreak;
		// When GetData returns null for this streak, both continuous-income labels below show "--"
		// instead of values.
		var winStreakData = dataManager.GetData<campWarWinStreakData> (curStreak);

		// Every label write is guarded on its own, so a missing UILabel only leaves that value
		// blank while the rest still update.
		if (null != levelLabel) {
			levelLabel.text = roleModel.GetMainRoleLevel ().ToString ();
		}

		if (null != basicRepLabel) {
			basicRepLabel.text = CampWarConstants.personalStats ["basicRep"].ToString ();
		}

		if (null != basicCoinLabel) {
			// Basic coins scale linearly with level: a basicCoin of 10 at main role level 25 shows
			// 250.
			var coins = (int)CampWarConstants.personalStats ["basicCoin"] * roleModel.GetMainRoleLevel ();
			basicCoinLabel.text = coins.ToString ();
		}

		if (null != highestLabel) {
			highestLabel.text = campWarModel.maxWinStreak.ToString ();
		}

		if (null != victoryLabel) {
			victoryLabel.text = campWarModel.totalWin.ToString ();
		}

		if (null != nowLabel) {
			nowLabel.text = curStreak.ToString ();
		}

		if (null != failureLabel) {
			failureLabel.text = campWarModel.totalLose.ToString ();
		}

		if (null != totalReputationLabel) {
			totalReputationLabel.text = campWarModel.GetPersonalCampWarInfo ().totalReputation.ToString ();
		}

		if (null != totalCoinsLabel) {
			totalCoinsLabel.text = campWarModel.GetPersonalCampWarInfo ().totalCoins.ToString ();
		}

		if (null == winStreakData) {
			if (null != continuousRepLabel) {
				continuousRepLabel.text = "--";
			}

			if (null != continuousCoinLabel) {
				continuousCoinLabel.text = "--";
			}
		} else {
			if (null != continuousRepLabel) {
				var rep = winStreakData.winReputation;
				continuousRepLabel.text = rep.ToString ();
			}

			if (null != continuousCoinLabel) {
				// Streak coins use the same level scaling, so a winCoinsRatio of 5 at level 20
				// shows 100; the streak reputation above is shown unscaled.
				var coins = winStreakData.winCoinsRatio * roleModel.GetMainRoleLevel ();
				continuousCoinLabel.text = coins.ToString ();
			}
		}

	}

	#region handler

	/// <summary>
	/// Clicking the modal or the close button has the same effect: both hide the panel without
	/// refreshing any values.
	/// </summary>
	private void OnModalClick (GameObject go)
	{
		hide ();
	}

	private void OnCloseButtonClick (GameObject go)
	{
		hide ();
	}

	#endregion
}
