/// <summary>
/// Values go into the fielder animator's "Action", where 0 is idle.
/// </summary>
public enum FielderActions
{
	Distraction = 1,
	FrontCatch,
	GroundStop,
	JumpCatch,
	JumpUpCatch,
	LegStop,
	LookBack,
	OneBounceCatch,
	Rejoice,
	SideCatch
}
