/// <summary>
/// Holds string constants that name arena notifications. They cover player and opponent info
/// updates, rank list updates (including one from a cache), exchange list updates, and showing or
/// hiding log view items.
/// </summary>
public sealed class ArenaNotifications
{
    public const string UPDATE_PLAYER_ARENA_INFO                    = "UpdatePlayerArenaInfo";
    public const string UPDATE_OPPONENTS_ARENA_INFOS                = "UpdateOpponentsArenaInfos";
    public const string UPDATE_RANK_LIST                            = "UpdateRankList";
    public const string UPDATE_RANK_LIST_FROM_CACHE                 = "UpdateRankListFromCache";
    public const string UPDATE_EXCHANGE_LIST                        = "UpdateExchangeList";
    public const string SHOW_ARENA_LOG_VIEW_ITEMS                   = "ShowArenaLogViewItems";
    public const string HIDE_ARENA_LOG_VIEW_ITEMS                   = "HideArenaLogViewItems";
}
