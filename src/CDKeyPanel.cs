/*
 * Code redemption popup whose input starts filled with the localized prompt text. OnOK treats
 * unchanged prompt text as no input and shows a notice. Otherwise it passes the text to
 * SDKUtility.invitecard, closes the popup, and dispatches UpdataNewPlayWelfItem.
 */
using UnityEngine;

public class CDKeyPanel : KUIContent {
	
	UIInput cdkeyInput;
	
	// Use this for initialization
	void Awake () {
		cdkeyInput=transform.Find("Panel/txt/CDkey").GetComponent<UIInput>();
		cdkeyInput.value = DataManager.Instance.parseLanSymbol("@InputCDKey");
		IteraterUILabel(transform);
	}
	
	public override void show ()
	{
		base.show ();
		// The prompt is reset on every show so a previous entry is not displayed again.
		cdkeyInput.value = DataManager.Instance.parseLanSymbol("@InputCDKey");
	}
	
	
	public void OnOK()
	{
		if(DataManager.Instance.parseLanSymbol("@InputCDKey") == cdkeyInput.value)
		{
		    NoticeManager.Instance.PushNoticeList(new System.Collections.Generic.List<string>(){DataManager.Instance.parseLanSymbol("@PleaseEnterCDKFirst")});	
		    return;
		}
		SDKUtility.Instance.invitecard(cdkeyInput.value);
		UIManager.Instance.HidePop(gameObject);
		ModelManager.Instance.kDispatcher.Dispach("UpdataNewPlayWelfItem");
	}
	
	public void OnClosed()
	{
		UIManager.Instance.HidePop(gameObject);
	}
}
