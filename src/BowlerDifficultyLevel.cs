/// <summary>
/// Four bowling difficulty levels, Easy to Hard, valued 0 to 3 in order.
/// </summary>
public enum BowlerDifficultyLevel
{
	Easy,
	MidEasy,
	Medium,
	Hard
}
