/*
 * Base class for the battle commands. It gives subclasses properties for the battle model, the
 * shared action parser, and the battle and map view mediators, and it looks each one up again on
 * every access instead of caching it.
 */
using PureMVC.Interfaces;

public abstract class BaseBattleCommand : BaseCommand
{   
    protected BaseBattleCommand() : base() {}

    protected BattleModel battleModel
    {
        get { return this.modelManager.GetModel<BattleModel>(); }
    }

    protected BattleActionParser battleActionParser
    {
        get { return BattleActionParser.GetInstance(); }
    }

    /// <summary>
    /// The as cast yields null on a type mismatch, so callers check the result for null.
    /// </summary>
    protected BattleViewMediator battleViewMediator
    {
        get { return this.RetrieveMediator("BattleViewMediator") as BattleViewMediator; }
    }

    protected MapViewMediator mapViewMediator
    {
        get { return this.RetrieveMediator("MapViewMediator") as MapViewMediator; }
    }
}
