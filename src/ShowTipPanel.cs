/*
 * Opens the tip pop-up, then applies any title, text, OK-click handler and hide-button flag found
 * in the notification's Params. Subclasses override PopUpPanel to open another panel type, and the
 * rest of Execute then configures it.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ShowTipPanel : BaseCommand
{
    public const string NAME = "ShowTipPanel";

    /// <summary>
    /// Set by PopUpPanel before the Params are applied; subclasses cast it to their own panel type.
    /// </summary>
    protected object panel;

    override public void Execute(INotification notification)
    {
        base.Execute(notification);
        PopUpPanel();
        if (notification.Body != null)
        {
            Params param = notification.Body as Params;
            string title = param.Get("title") as string;
            string text = param.Get("text") as string;
            object onOKButtonClick = param.Get("onOKButtonClick");
            if (title != null)
                (panel as TipPanel).SetTitle(title);
            if (text != null)
                (panel as TipPanel).SetContent(text);
            if (onOKButtonClick != null)
                (panel as TipPanel).onOKButtonClick = onOKButtonClick as TipPanel.OKButtoClickDelegate;
            // Only the presence of "hideButton" counts; any non-null value hides the button.
            if(param.Get("hideButton")!=null) //隐藏tip里的button
            {
                (panel as TipPanel).HideButton();
            }

        }
	}
	protected virtual void PopUpPanel()
	{
	    GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.TipPanel], false);
        UIManager.Instance.PopUI(go, null);
        panel = go.GetComponent<TipPanel>();
	}
	}
