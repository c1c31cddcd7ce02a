using UnityEngine;

/// <summary>
/// 挂在战斗的特效上用来控制特效的播放和销毁
/// </summary>
public class BattleVFX : MonoBehaviour {
	
	private UI2DSpriteAnimation animation;
	// Use this for initialization
	void Start () {
		animation = transform.GetComponent<UI2DSpriteAnimation>();
	}
	
	// Update is called once per frame
	void Update () {
		// Disables rather than destroys the object, so it can be played again.
		if (animation && !animation.isPlaying)
		{
			gameObject.SetActive(false);
		}
	}
}
