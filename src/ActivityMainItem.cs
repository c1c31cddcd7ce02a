/*
 * Entry button in the activity list. It shows an activity's name and image, and on click passes
 * the entry to the target popup and closes the main panel.
 */
using UnityEngine;

public class ActivityMainItem : KUIContent 
{
	UILabel title;
	UISprite bg;
	private ActivityMainItemData data;
	private UIManager.PopName popName;
	private ActivityMainPanel mainPanel;
    // Use this for initialization
    void Awake()
    {
		
	
	}
	
	public void UpdateContent(ActivityMainItemData vo, UIManager.PopName name,ActivityMainPanel panel)
	{
		data = vo;
		mainPanel=panel;
		// Children are looked up here rather than in Awake, so UpdateContent must run before the
		// click handler.
		title = transform.FindChild("Label").GetComponent<UILabel>();
		bg=transform.GetComponent<UISprite>();
		title.text = "@" + data.name;
		ReplaceUILabel(title.transform);
		popName =name;
		bg.spriteName=data.image;
		transform.GetComponent<UIButton>().normalSprite=bg.spriteName;
	}
	
	public void OnClickByActivityUI()
	{
		Params item = new Params();
		// Target panels read "ActivityMaindata" from these params, as AccConsumePanel does.
		item.Set("ActivityMaindata",data);
		item.Set("mainPage",false);
		GameObject a = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[popName]);
		// Closing the main panel first also removes its list listener.
		mainPanel.OnClosed();
		UIManager.Instance.PopUI(a,item);
	}
}
