/// <summary>
/// Empty abstract base class for ranking commands; RankingDataSync derives from it and inherits
/// BaseCommand behaviour.
/// </summary>
public abstract class AbstractRankingCommand : BaseCommand
{
    protected AbstractRankingCommand()
    {
    }
}
