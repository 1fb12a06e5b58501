/// <summary>
/// Names three backgrounds; as a plain enum their values run from 0 to 2.
/// </summary>
public enum BackgroundsEnum
{
	Background01,
	Background02,
	Background03
}
