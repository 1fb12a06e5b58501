/// <summary>
/// Eight fielder standing positions, Pos01 to Pos08, in declared order.
/// </summary>
public enum fielderStandingPositions
{
	Pos01,
	Pos02,
	Pos03,
	Pos04,
	Pos05,
	Pos06,
	Pos07,
	Pos08
}
