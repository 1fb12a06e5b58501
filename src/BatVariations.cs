/// <summary>
/// Order matches the bat sprites and "Bat1Status".."Bat6Status".
/// </summary>
public enum BatVariations
{
	WoodenPlank,
	DhobiBat,
	MetalPipe,
	PlasticToy,
	RookieBat,
	SuperBat
}
