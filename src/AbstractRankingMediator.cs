/// <summary>
/// Abstract base class for ranking mediators; it passes the mediator name and view straight to
/// BaseMediator, and RankingViewMediator extends it.
/// </summary>
public abstract class AbstractRankingMediator : BaseMediator
{
    public AbstractRankingMediator(string name, object view) : base(name, view)
    {
    }
}
