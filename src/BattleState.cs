/// <summary>
/// The stages BattleModel moves through for each battle.
/// </summary>
public enum BattleState
{
	BeforeBattleStart,
	RequestBattle,
	WaitingForBattle,
	InTheBattle,
	BattleEnd
}
