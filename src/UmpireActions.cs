/// <summary>
/// Values go into the umpire animator's "Action", where 0 is idle; Umpire cheers for 1 and 2.
/// </summary>
public enum UmpireActions
{
	Four = 1,
	Six = 2,
	Wide,
	NoBall,
	Out
}
