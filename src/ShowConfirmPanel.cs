using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ShowConfirmPanel : ShowTipPanel
{
    public new const string NAME = "ShowConfirmPanel";

    /// <summary>
    /// Reuses ShowTipPanel's flow for title, text and OK handler, but opens ConfirmPanel instead
    /// and also accepts an "onCancelButtonClick" handler.
    /// </summary>
    override public void Execute(INotification notification)
    {
        // The base Execute calls the overridden PopUpPanel first, so panel already holds the
        // ConfirmPanel when the cancel handler is assigned below.
        base.Execute(notification);
        if (notification.Body != null)
        {
            Params param = notification.Body as Params;
            object onCancelButtonClick = param.Get("onCancelButtonClick");
            if (onCancelButtonClick != null)
                (panel as ConfirmPanel).onCancelButtonClick = onCancelButtonClick as ConfirmPanel.CancelButtonClickDelegate;
        }
    }
    protected override void PopUpPanel()
    {
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ConfirmPanel], false);
        UIManager.Instance.PopUI(go, null);
        panel = go.GetComponent<ConfirmPanel>();
    }
    }
