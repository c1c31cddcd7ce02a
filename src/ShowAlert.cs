/*
 * Shows a short alert when the notification carries Params with a "text" string. The Alert prefab
 * is loaded, attached under the first NGUI UIRoot and shown with that text; without a body or
 * text, nothing is shown.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns; 
public class ShowAlert : BaseCommand
{
    public const string NAME = "ShowAlert";

    private const string ALERT_PATH = "UI/Alert";

    override public void Execute(INotification notification)
    {
        base.Execute(notification);
        if (notification.Body != null)
        {
            Params param = notification.Body as Params;
            string content = param.Get("text") as string;
            if (content != null)
            {
                GameObject gameObject = assetManager.GetGameObject(ALERT_PATH, true);
                UIRoot root = UIRoot.list[0];
                // Changing a Transform's parent keeps its world scale, so the local scale is reset
                // to one to match the UI root.
                gameObject.transform.parent = root.transform;
                gameObject.transform.localScale = Vector3.one;
                Alert alert = gameObject.GetComponent<Alert>();
                alert.Show(content, 1);
            }
        }
    }
}
