/*
 * A closable result dialog. Awake binds the title, the text list and both buttons, and either
 * button destroys the whole panel object. SetContent looks up the scroll-view label on every call
 * instead of relying on a cached reference.
 */
using UnityEngine;

public class BattleResultPanel : KUIContent {
	
	private UILabel titleLabel;
	private UITextList textList;
	private UILabel textLabel;
	private UIButton okButton;
	private UIButton closeButton;
	// Use this for initialization
	void Awake () {
        // KUIContent's Awake runs before the child lookups.
        base.Awake();
		Transform trans = base.transform;
		titleLabel = trans.FindChild("Title/Label").GetComponent<UILabel>();
		textList = trans.FindChild("Text Background").GetComponent<UITextList>();
		okButton = trans.FindChild("Grid/OK Button").GetComponent<UIButton>();
		closeButton = trans.FindChild("Close Button").GetComponent<UIButton>();
		
		UIEventListener.Get(okButton.gameObject).onClick = OnOKButtnClick;
		UIEventListener.Get(closeButton.gameObject).onClick = OnCloseButtonClick;
	}
	
	public void SetTitle(string text)
	{
		titleLabel.text = text;
	}
	
	public void AddText(string text)
	{
		textList.Add(text);
	}
	
	public void SetContent(string text)
	{
		textLabel = base.transform.Find("Scroll View/Label").GetComponent<UILabel>();
		textLabel.text = text;
	}
	
	private void OnOKButtnClick(GameObject go)
	{
        Destroy(gameObject);
	}
	
	private void OnCloseButtonClick(GameObject go)
	{
        Destroy(gameObject);
	}
}
