/*
 * String names used as notification keys for battle content, chat view, boss challenge, map and
 * elite view messages. Senders and listeners match on the string value, so the value, not the
 * constant's name, must stay the same on both sides.
 */
using UnityEngine;
public sealed class BattleNotifications
{
    public const string UPDATE_CHALLENGE_BOSS_TIMES = "UpdateChallengeBossTimes";
    
	/* 显示战斗 */
	public const string SHOW_BATTLE_CONTENT = "SHOW_BATTLE_CONTENT";
	
	/* 隐藏战斗 */
	public const string HIDE_BATTLE_CONTENT = "HIDE_BATTLE_CONTENT";
    
    public const string SHOW_CHAT_VIEW = "ShowChatView";
    
    public const string HIDE_CHAT_VIEW = "HideChatView";

    /// <summary>
    /// RequestBattleResponse sends this with a boss or map name string as the body.
    /// </summary>
    public const string CHALLENGE_BOSS = "ChallengeBoss";

    public const string UPDATE_MAP_LIST = "UpdateMapList";

    public const string START_BATTLE = "StartBattle";

    public const string SHOW_MAP = "ShowMap";

    /// <summary>
    /// RequestBattle sends this right after it sends its battle request.
    /// </summary>
    public const string HIDE_MAP = "HideMap";

    public const string SHOW_ELIETE_VIEW = "ShowEliteViw";

    public const string HIDE_ELIETE_VIEW = "HideEliteView";

    public const string UPDATE_ELITE_FIGHT_TIMES = "UpdateEliteFightTimes";

}
