/// <summary>
/// Eight modes: two arcade, three tournament cups and three gully, valued 0 to 7.
/// </summary>
public enum ModesEnum
{
	ArcadeMode1,
	ArcadeMode2,
	TournamentCup1,
	TournamentCup2,
	TournamentCup3,
	Gully1,
	Gully2,
	Gully3
}
