/*
 * Extends the arena row with a reward line and a challenge action. SetData runs the base drawing
 * and then lists the rank rewards. Clicking challenge sends a ChallengePlayer request and then
 * switches to the battle scene, and OnViewButtonClick asks for the rival's details.
 */
using UnityEngine;

/// <summary>
/// 竞技场挑战项
/// </summary>
public class ArenaChallengeItem : AbstractArenaItem
{
    private UIButton challengeButton;
    private UILabel awardsLabel;

    protected override void Awake()
    {
        base.Awake();
        Transform tfm = gameObject.transform;
        challengeButton = tfm.FindChild("Challenge Button").GetComponent<UIButton>();
        awardsLabel = tfm.FindChild("Awards Label").GetComponent<UILabel>();

        UIEventListener.Get(challengeButton.gameObject).onClick = OnChallengeButtonClick;
    }
    public override void SetData(Arena.ArenaItemInfo itemInfo)
    {
        base.SetData(itemInfo);
        ShowAwards();
    }

    private void ShowAwards()
    {
        if(data != null && awardsLabel != null)
        {
            awardsLabel.text = "[ff00ff]" + GetLangValue("@Reward") + "[-]";
            // rankAwardsStr holds comma-separated entries, each made of three parts joined by
            // underscores. The second part is parsed as a UserPropertyData id and the third is
            // printed as the count, e.g. s_1001_500 shows that property's name followed by *500.
            // An entry with fewer than three parts, or with a non-numeric id, throws.
            string[] awards = data.rankAwardsStr.Split(',');
            foreach (string award in awards)
            {
                string[] items = award.Split('_');
                //item[0]=="s"只考虑了奖励为银币的物品ID
                UserPropertyData userPro = dataManager.GetData<UserPropertyData>(System.Int32.Parse(items[1]));
                awardsLabel.text += " [00e4ff]" + userPro.name + "[-][ffd200]*" + items[2] + "[-]";
            }
        }
    }
    private void OnChallengeButtonClick(GameObject go)
    {
        Params data = new Params();
        data.Set("defendeRank", this.data.rank);
        // Players are sent with monsterId 0; ChallengePlayer unboxes both values with an (int)
        // cast, so they must be boxed ints.
        int monsterId = 0;
        if(this.data.identityType == (int)Common.RoleType.ROLE_TYPE_MONSTER)
        {
            monsterId = this.data.cfgItemId;
        }
        data.Set("monsterId", monsterId);
        SendNotification("ChallengePlayer", data);
        data = new Params();
        data.Set("ID", MainContain.SceneType.BattleId);
        SendNotification("MainContainMediator.CHANGE_SCENE", data);

    }
	/// <summary>
	/// 点击查看玩家/NPC信息
	/// </summary>
	/// <param name="go">Go.</param>
	public void OnViewButtonClick(GameObject go){
		Params data = new Params();
		if (this.data.identityType == (int)Common.RoleType.ROLE_TYPE_MONSTER) {
			data.Set ("ID", this.data.cfgItemId);
		} else {
			data.Set ("ID", this.data.playerId);
		}
		SendNotification ("SeeOtherPlayerInfo", data);
	}
}//end ArenaChallengeItem
