/*
 * Command that gets the challenge-log popup from AssetManager, using its path in
 * UIManager.POP_Path, and opens it. The popup's Awake then registers its mediator, which asks for
 * the mail list.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

//显示竞技场挑战记录
public class ShowArenaChallengeLogs : BaseArenaCommand
{
    public const string NAME = "ShowArenaChallengeLogs";

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        UnityEngine.GameObject arenaLogs = AssetManager.GetInstances().GetGameObject(UIManager.POP_Path[UIManager.PopName.ArenaChallengeLogsView]);

        UIManager.Instance.PopUI(arenaLogs);
    }
}
