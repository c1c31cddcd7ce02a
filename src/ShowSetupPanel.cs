/*
 * Opens the HookSetting pop-up through UIManager without passing any parameters.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ShowSetupPanel : BaseCommand
{
    public const string NAME = "ShowSetupPanel";

    override public void Execute(INotification notification)
    {
        base.Execute(notification);
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.HookSetting], false);
        UIManager.Instance.PopUI(go, null);
    }
    
}
