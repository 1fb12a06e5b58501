/// <summary>
/// Values go into the batsman animator's "Action", where 0 is idle.
/// </summary>
public enum BatsmanShots
{
	Entry = 1,
	CoverDrive,
	Hook,
	OnDrive,
	SquareCut,
	StraightDrive,
	Defense
}
