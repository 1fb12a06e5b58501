/// <summary>
/// Type1 is the 5-over, 5-wicket team; Type2 the 6-over, 4-wicket team.
/// </summary>
public enum TeamTypeEnum
{
	Type1,
	Type2
}
