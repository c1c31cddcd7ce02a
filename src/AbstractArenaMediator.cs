/*
 * Base for arena mediators: it passes the name and view to BaseMediator and gives subclasses the
 * ArenaModel, fetched from modelManager on every access.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
/// <summary>
/// 竞技场中介类
/// </summary>
public abstract class AbstractArenaMediator : BaseMediator
{
    public AbstractArenaMediator(string name, object view)
        : base(name, view)
    {
    }
    protected ArenaModel arenaModel
    {
        get
        {
            return modelManager.GetModel<ArenaModel>();
        }
    }
}//end AbstractArenaMediator
