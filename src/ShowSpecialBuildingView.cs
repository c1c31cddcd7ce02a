/*
 * Opens the SpecialBuilding pop-up through UIManager without passing parameters; the notification
 * body is ignored.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ShowSpecialBuildingView : BaseCommand
{
    public const string NAME = "ShowSpecialBuildingView";
    override public void Execute(INotification notification)
    {
        base.Execute(notification); 
        GameObject go = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.SpecialBuilding], false);
        UIManager.Instance.PopUI(go, null);
    }

}
