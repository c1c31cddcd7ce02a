/*
 * Entry in the elite boss list. SetData shows the first boss's avatar and name, and shows the lock
 * icon when the map is locked. Clicking an unlocked entry instantiates the detail popup, shows it
 * through UIManager, passes it the same data and level, and centres it.
 */
using UnityEngine;

public class EliteBossItem : KUIContent {

	private UISprite lockedIcon;
	private EliteBossVO data;
	private int level;
	private UILabel nameLabel;
	private UITexture avatarImg;

	public EliteBossItem() {
	}

	void Awake() {
		Transform self = transform;
		nameLabel = self.FindChild ("boss_name").GetComponent<UILabel>();
		lockedIcon = self.FindChild ("boss_pic/Lock").GetComponent<UISprite>();
		avatarImg = self.FindChild ("boss_pic/boss_icon").GetComponent<UITexture>();

		UIEventListener.Get (gameObject).onClick = OnItemClick;
	}

	public void SetData (EliteBossVO vo, int level) {
		data = vo;
		this.level = level;

		// Null data leaves the cell untouched; otherwise bossList needs at least one entry, since
		// index 0 is read.
		if (data != null) {
			string imgPath = DataUtility.GetMonsterAvatarImgPath(data.bossList[0].id);
			
			Texture texture = AssetManager.GetInstances().GetAsset<Texture>(imgPath);
			
			avatarImg.mainTexture = texture;
			nameLabel.text = data.bossList[0].name;

			if (data.locked) {
				lockedIcon.gameObject.SetActive(true);
			} else {
				lockedIcon.gameObject.SetActive(false);
			}
		}
	}


	private void OnItemClick (GameObject go) {
		if (!data.locked) {
			// The popup prefab path is looked up by PopName in UIManager.POP_Path, and PopUI shows
			// the instance before its data is set.
			GameObject obj = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.EliteBossDetailView], false);
			UIManager.Instance.PopUI (obj, null);
			EliteBossDetailView cp = obj.GetComponent<EliteBossDetailView>();
			cp.SetData(data, level);
			obj.transform.localPosition = new Vector3(0,0,0);
		}
	}
}
