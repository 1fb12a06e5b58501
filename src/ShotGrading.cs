/// <summary>
/// Five timing grades, Bad (0) to Perfect (4); the Match builder caps its table entries at Perfect.
/// </summary>
public enum ShotGrading
{
	Bad,
	MixBadOk,
	Ok,
	MixOkPerfect,
	Perfect
}
