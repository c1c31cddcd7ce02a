/*
 * Loads the battle result panel prefab, parents it under the first UIRoot and fills it from an
 * optional Params body. Title and text are each applied only when present and are read by the keys
 * "title" and "text", so a missing key leaves that part of the panel untouched.
 */
using UnityEngine;
using PureMVC.Interfaces;

public class ShowBattleResult : BaseBattleCommand
{
	public const string NAME = "ShowBattleResult";
	
	private const string PANEL_PATH = "UI/Battle/Battle Result Panel";
	
	public ShowBattleResult() : base()
	{
	}
	
	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		
		GameObject panelResource = this.assetManager.GetGameObject(PANEL_PATH, true);
		
		UIRoot root = UIRoot.list[0];
		
		// In Unity, reparenting keeps the world scale and so changes localScale, which is why it
		// is reset to one right after.
		panelResource.transform.parent = root.transform;
		panelResource.transform.localScale = Vector3.one;
		
		BattleResultPanel panel = panelResource.GetComponent<BattleResultPanel>();
		
		if (notification.Body != null)
		{
			Params pms = notification.Body as Params;

            string title = pms.Get("title") as string;
            string text = pms.Get("text") as string;
            if (title != null)
            {
                panel.SetTitle(title);
            }
			if (text != null)
			{
				panel.AddText(text);
			}	
		}
	}
}
