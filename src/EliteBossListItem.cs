/*
 * Row for one boss. SetData shows its name, level and avatar, the avatar loaded through
 * AssetManager, and lists its skill names, which are looked up from comma-separated ids.
 */
using UnityEngine;

public class EliteBossListItem : KUIContent {

	private UILabel nameLabel;
	private UILabel levelLabel;
	private UITexture avatarImg;
	private UILabel skillsLabel;

	public EliteBossListItem() {
	}

	void Awake() {
		Transform self = transform;
		nameLabel = self.FindChild ("boss_name").GetComponent<UILabel>();
		levelLabel = self.FindChild ("boss_LV").GetComponent<UILabel>();
		avatarImg = self.FindChild ("boss_pic/boss_icon").GetComponent<UITexture>();
		skillsLabel = self.FindChild ("Label").GetComponent<UILabel>();
	}

	public void SetData (monsterData data, int level) {
		if (data != null) {
			nameLabel.text = data.name;
			levelLabel.text = "Lv." + data.level.ToString();

			string imgPath = DataUtility.GetMonsterAvatarImgPath(data.id);
			
			Texture texture = AssetManager.GetInstances().GetAsset<Texture>(imgPath);

			avatarImg.mainTexture = texture;

			string skillsText = string.Empty;
			// Every piece must parse as an int, or int.Parse throws. For example, "101,102" gives
			// two lookups, while an empty skills string throws on its single empty piece. Ids with
			// no skillData are skipped.
			string[] skillids = data.skills.Split(new char[]{','});

			foreach (string skillId in skillids) {
				int skillIdInt = int.Parse(skillId);
				skillData skillData = dataManager.GetData<skillData> (skillIdInt);
				if (skillData != null) {
					skillsText += skillData.name + "\n";
				}
			}
			skillsLabel.text = skillsText;
		}
	}
}
