/*
 * Shows a new-player activity panel. show stores the activity data, runs IteraterUILabel over its
 * labels and raises the scroll panel one depth above this panel. OnClosed hides it and reopens the
 * activity main page.
 */
using UnityEngine;

public class NewPlayerActPanel : KUIContent
{	
	private UIGrid grid;
	
	public GameObject item;

	private ActivityMainItemData data;

	void Awake()
	{
		grid = transform.Find("contents/Scroll View/Grid").GetComponent<UIGrid>();
	}
	
	public override void show(Params param)
	{
		base.show();
		
		data = param.Get("ActivityMaindata") as ActivityMainItemData;
		IteraterUILabel(transform);
		grid.transform.parent.GetComponent<UIPanel>().depth = this.transform.GetComponent<UIPanel>().depth + 1;
	}
	
	public void OnClosed()
	{
		UIManager.Instance.HidePop(gameObject,true);
		GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ActivityMain], false);
		UIManager.Instance.PopUI(go, null);
	}
}
