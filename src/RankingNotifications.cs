/// <summary>
/// Notification names for ranking updates; RankingDataSync and RankingViewMediator use the same
/// strings as literals.
/// </summary>
public sealed class RankingNotifications
{
    public const string UPDATE_PLAYER_RANK = "UpdatePlayerRank";

    public const string UPDATE_RANK_LIST = "UpdateRankList";

    public RankingNotifications()
    {
    }
}
