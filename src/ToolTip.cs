/*
 * Caches the child Label on Awake so SetText can replace the tooltip text directly.
 */
using UnityEngine;

public class ToolTip : MonoBehaviour {
	private UILabel textLabel;
	
	void Awake () {
		textLabel = transform.FindChild ("Label").GetComponent<UILabel>();
	}
	
	public void SetText(string text) {
		textLabel.text = text;
	}
}
