/// <summary>
/// Order matches MatchPlay.Stumps and "Stumps1Status".."Stumps4Status"; the default stumps come first.
/// </summary>
public enum StumpVariations
{
	DefaultStumps,
	Tyre,
	Brick,
	Carton
}
