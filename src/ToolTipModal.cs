/*
 * Wires the child Modal button so that clicking it removes every open tooltip through
 * ToolTipManager.
 */
using UnityEngine;

public class ToolTipModal : MonoBehaviour {
	
	private UIButton modal;
	void Start () {
		modal = transform.FindChild ("Modal").GetComponent<UIButton>();
		UIEventListener.Get(modal.gameObject).onClick =  OnModalClick;
	}

	void OnModalClick (GameObject go) {
		ToolTipManager.GetInstance().RemmoveAllToolTips();
	}
}
