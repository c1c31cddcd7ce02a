/*
 * Base for arena commands. It exposes ArenaModel and PlayerArenaInfoBarMediator, both looked up on
 * each access; the mediator is null if it is missing or of another type.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
//竞技场业务命令基类
public abstract class BaseArenaCommand : BaseCommand
{
    /// <value>The arena info bar mediator.</value>
    protected PlayerArenaInfoBarMediator arenaInfoBarMediator
    {
        get
        {
            return RetrieveMediator("PlayerArenaInfoBarMediator") as PlayerArenaInfoBarMediator;
        }
    }

    protected ArenaModel arenaModel
    {
        get
        {
            return modelManager.GetModel<ArenaModel>();
        }
    }
}
