/// <summary>
/// Order matches the ball sprites and "Ball1Status".."Ball5Status".
/// </summary>
public enum BallVariations
{
	OverUsedTennisBall,
	TwoPatternBall,
	SoftRubberBall,
	HardRubberBall,
	BestQualityCricketBall
}
