/// <summary>
/// FightLogConfig ids of the buff lines in the battle log.
/// </summary>
public enum FightLogConfigType
{
	// The table's ids for these lines are unknown; 47 and 48 are ids that no literal use in the
	// code takes.
	FIGHT_LOG_GOOD_BUFF = 47,
	FIGHT_LOG_BAD_BUFF = 48
}
